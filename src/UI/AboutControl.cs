/*
 * Builds a display of three DTM values: information, version and build date. Each value gets one
 * labelled variable control without units, and the controls are stacked vertically. Binding to the
 * DTM happens only when Init is called.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using SELBERO.DTM.Dtm;
using SELBERO.PF.UC18GS.Dtm;
using SELBERO.PF.UC18GS.UI.Controls;

namespace SELBERO.PF.UC18GS.UI
{
	/// <summary>About (function 300): the DTM's information, version and build date.</summary>
	[ComVisible(true)]
	[ProgId(DtmConsts.CGUI_PROGID_ABOUT)]
	[Guid(DtmConsts.CGUI_CLASSID_ABOUT)]
	public class AboutControl : BaseDisplayControl
	{
		public AboutControl()
			: base(VAR.MenuAbout.ToString(), false)
		{
			Size = new Size(420, 110);
			int y = 8;
			// Each row sits 30 pixels below the one before it, so y runs 8, 38, 68. The last
			// 26-pixel row ends at 94, inside the 110-pixel height.
			foreach (VAR v in new VAR[] { VAR.VarDtmInformation, VAR.VarDtmVersion, VAR.VarDtmBuildDate })
			{
				ctrlUCF77VariableControl control = new ctrlUCF77VariableControl();
				control.VariableName = v.ToString();
				control.Text = "#" + v + "#";
				control.VariableControlType = enumVariableControlType.ValueOnly;
				control.WriteValueMode = enumWriteValueMode.ValueOnly;
				control.UnitsVisible = false;
				control.LabelWidth = 150;
				control.Location = new Point(8, y);
				control.Size = new Size(400, 26);
				Controls.Add(control);
				y += 30;
			}
		}

		public void Init(CWBaseDTM dtm) { Initialise(dtm); }
	}
}
