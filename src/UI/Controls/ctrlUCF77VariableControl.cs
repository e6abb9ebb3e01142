using SELBERO.BaseUI.GenericControl;

namespace SELBERO.PF.UC18GS.UI.Controls
{
	/// <summary>The pages' labelled editor of one variable (label, value, unit).</summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlUCF77VariableControl : BaseVariableControl
	{
	}
}
