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
			Controls.Add(new BaseLabel { VariableName = VAR.LabelConnectUpDownload.ToString(), Text = "#ConnectUpDownload#", Location = new Point(8, 8), Size = new Size(340, 22) });
			AddButton(VAR.ButtonConnectUpload, "#Upload#", "UPLOAD", 8);
			AddButton(VAR.ButtonConnectDownload, "#Download#", "DOWNLOAD", 124);
			AddButton(null, "#Disconnect#", "DISCONNECT", 240);
		}

		public void Init(CWBaseDTM dtm) { Initialise(dtm); }

		private void AddButton(VAR? label, string text, string command, int x)
		{
			var button = new BaseButton { VariableName = label?.ToString(), Text = text, Location = new Point(x, 40), Size = new Size(108, 30) };
			button.Click += (s, e) => WriteVariable(SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_WRITE, DisplayManager.WriteMenuName, VAR.VarConnectUpdownload.ToString(), command);
			Controls.Add(button);
		}
	}
}
