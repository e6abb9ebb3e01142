/*
 * Shows a label and three buttons. Each button writes a fixed command text (UPLOAD, DOWNLOAD or
 * DISCONNECT) to the VarConnectUpdownload variable when clicked. The command is stored in the
 * button's Tag and read back by one shared click handler, so the buttons differ only in their
 * data. The controls are bound to the DTM only when Init is called.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SELBERO.BaseUI.GenericControl;
using SELBERO.DTM.Dtm;
using SELBERO.PF.UC18GS.Dtm;

namespace SELBERO.PF.UC18GS.UI
{
	/// <summary>Connect Up-/Download (function 500): upload, download or disconnect, sent as VarConnectUpdownload.</summary>
	[ComVisible(true)]
	[ProgId(DtmConsts.CGUI_PROGID_CONNECTUPDOWNLOAD)]
	[Guid(DtmConsts.CGUI_CLASSID_CONNECTUPDOWNLOAD)]
	public class ConnectUpDownControl : BaseDisplayControl
	{
		public ConnectUpDownControl()
			: base(VAR.MenuConnectUpDownload.ToString(), false)
		{
			Size = new Size(360, 90);
			BaseLabel label = new BaseLabel();
			label.VariableName = VAR.LabelConnectUpDownload.ToString();
			label.Text = "#ConnectUpDownload#";
			label.Location = new Point(8, 8);
			label.Size = new Size(340, 22);
			Controls.Add(label);
			AddButton(VAR.ButtonConnectUpload.ToString(), "#Upload#", "UPLOAD", 8);
			AddButton(VAR.ButtonConnectDownload.ToString(), "#Download#", "DOWNLOAD", 124);
			// Buttons sit 116 pixels apart, at x 8, 124 and 240. Each is 108 wide, so the last
			// ends at 348, inside the 360-pixel width. This one is given no variable name.
			AddButton(null, "#Disconnect#", "DISCONNECT", 240);
		}

		public void Init(CWBaseDTM dtm) { Initialise(dtm); }

		/// <summary>Adds a button (variableName null for none) that sends its command, kept in the button's Tag.</summary>
		private void AddButton(string variableName, string text, string command, int x)
		{
			BaseButton button = new BaseButton();
			button.VariableName = variableName;
			button.Text = text;
			button.Location = new Point(x, 40);
			button.Size = new Size(108, 30);
			button.Tag = command;
			button.Click += new EventHandler(button_Click);
			Controls.Add(button);
		}

		private void button_Click(object sender, EventArgs e)
		{
			// This relies on every button wired to this handler having been made by AddButton,
			// which puts the command string in Tag.
			string command = (string)((BaseButton)sender).Tag;
			WriteVariable(SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_WRITE, DisplayManager.WriteMenuName, VAR.VarConnectUpdownload.ToString(), command);
		}
	}
}
