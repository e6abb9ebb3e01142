using System;
using System.Drawing;
using System.Windows.Forms;
using SELBERO.BaseUI.GenericControl;

namespace SELBERO.PF.UC18GS.UI.Display
{
	/// <summary>
	/// Base of the parameter screen's pages: a top panel with the page's headline (the menu's label)
	/// and the help buttons' handler.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayUCF77Base : BaseDisplayControl
	{
		protected Panel panelTop;
		private readonly Label m_Headline;

		public ctrlDisplayUCF77Base(string menuName, bool scrollable, bool showStatus, string headline)
			: base(menuName, scrollable)
		{
			panelTop = new Panel();
			panelTop.Dock = DockStyle.Top;
			panelTop.Height = 36;
			m_Headline = new Label();
			m_Headline.Dock = DockStyle.Fill;
			m_Headline.TextAlign = ContentAlignment.MiddleLeft;
			m_Headline.Font = new Font("Arial", 11F, FontStyle.Bold);
			panelTop.Controls.Add(m_Headline);
			Controls.Add(panelTop);
		}

		public bool ShowHeadline { set { m_Headline.Visible = value; } }

		protected override void OnInitialised()
		{
			m_Headline.Text = BusinessObject.GetLangString(MenuName, "#" + MenuName + "#");
			base.OnInitialised();
		}

		/// <summary>Opens the help of the button's own topic, or of the page's.</summary>
		protected void btHelp_Click(object sender, EventArgs e)
		{
			string topic = null;
			BaseButton button = sender as BaseButton;
			if (button != null)
				topic = button.HelpContextId;
			ShowHelp(string.IsNullOrEmpty(topic) ? HelpContextId : topic);
		}
	}
}
