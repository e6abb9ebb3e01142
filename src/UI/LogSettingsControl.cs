/*
 * Builds a log settings form with thirteen editable variable rows and OK and Cancel buttons below
 * them, and sizes the form to fit. Init binds the controls and has the business object save the
 * current log settings. Either button closes the containing form after the click has been handled.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using SELBERO.DTM.Dtm;
using SELBERO.PF.UC18GS.Dtm;
using SELBERO.PF.UC18GS.UI.Controls;

namespace SELBERO.PF.UC18GS.UI
{
	/// <summary>Log settings (function 400): the log variables, OK (ButtonLogOK) and Cancel (ButtonLogCancel); both close the window.</summary>
	[ComVisible(true)]
	[ProgId(DtmConsts.CGUI_PROGID_LOGSETTINGS)]
	[Guid(DtmConsts.CGUI_CLASSID_LOGSETTINGS)]
	public class LogSettingsControl : BaseDisplayControl
	{
		public LogSettingsControl()
			: base(VAR.MenuLogSettings.ToString(), false)
		{
			VAR[] vars = { VAR.VarLogFilename, VAR.VarLogMode, VAR.VarLogTimeInterval, VAR.VarLogBefore, VAR.VarLogAfter, VAR.VarLogToleranceMode,
				VAR.VarLogToleranceValue, VAR.VarLogToleranceUnit, VAR.VarLogLimitMode, VAR.VarLogLimitValue, VAR.VarLogLimitTrigger, VAR.VarLogOutput1, VAR.VarLogOutput2 };
			int y = 8;
			foreach (VAR v in vars)
			{
				ctrlUCF77VariableControl control = new ctrlUCF77VariableControl();
				control.VariableName = v.ToString();
				control.Text = "#" + v + "#";
				control.WriteValueMode = enumWriteValueMode.Direct;
				control.LabelWidth = 180;
				control.Location = new Point(8, y);
				control.Size = new Size(460, 26);
				Controls.Add(control);
				y += 28;
			}
			// The rows end at y = 8 + 13 × 28 = 372. The buttons therefore sit at 378, end at 406,
			// and the control is 416 high.
			AddButton(VAR.ButtonLogOK, "#OK#", 260, y + 6);
			AddButton(VAR.ButtonLogCancel, "#Cancel#", 370, y + 6);
			Size = new Size(480, y + 44);
		}

		/// <summary>Binds the screen and keeps the log settings that Cancel restores, however the screen was opened.</summary>
		public void Init(CWBaseDTM dtm)
		{
			Initialise(dtm);
			((DtmBo)dtm.BOModule).SaveLogSettings();
		}

		private void AddButton(VAR var, string text, int x, int y)
		{
			BaseButton button = new BaseButton();
			button.VariableName = var.ToString();
			button.Text = text;
			button.Location = new Point(x, y);
			button.Size = new Size(100, 28);
			button.Click += new EventHandler(button_Click);
			Controls.Add(button);
		}

		private void button_Click(object sender, EventArgs e)
		{
			// Closing is deferred with BeginInvoke so that the click, including any other Click
			// handlers, finishes before the form and its controls go away.
			BeginInvoke(new MethodInvoker(CloseForm));
		}

		private void CloseForm()
		{
			Form form = FindForm();
			// A control that is not hosted in a form has nothing to close.
			if (form != null)
				form.Close();
		}
	}
}
