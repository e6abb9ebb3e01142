using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SELBERO.BaseUI.GenericControl;
using SELBERO.DTM.Dtm;
using SELBERO.PF.UC18GS.DeviceDescription;
using SELBERO.PF.UC18GS.Dtm;
using SELBERO.PF.UC18GS.UI.Display;

namespace SELBERO.PF.UC18GS.UI
{
	/// <summary>
	/// The parameter screen (function 100): a menu of the pages that fit the device type's outputs,
	/// the online view below it, and the selected page beside it.
	/// </summary>
	[ComVisible(true)]
	[ProgId(DtmConsts.CGUI_PROGID_CONFIGURATION)]
	[Guid(DtmConsts.CGUI_CLASSID_CONFIGURATION)]
	public class ConfigurationControl : UserControl
	{
		private readonly ListBox m_Menu = new ListBox();
		private readonly Panel m_Content = new Panel();
		private readonly List<BaseDisplayControl> m_Pages = new List<BaseDisplayControl>();
		private int m_Current = -1;

		public ConfigurationControl()
		{
			m_Menu.Location = new Point(0, 0);
			m_Menu.Size = new Size(212, 300);
			m_Menu.IntegralHeight = false;
			m_Content.Location = new Point(216, 0);
			m_Content.Size = new Size(740, 480);
			m_Content.AutoScroll = true;
			Size = new Size(960, 484);
			Controls.Add(m_Menu);
			Controls.Add(m_Content);
			m_Menu.SelectedIndexChanged += new EventHandler(m_Menu_SelectedIndexChanged);
		}

		/// <summary>Builds the pages for the DTM instance's device type and shows the first.</summary>
		public void Init(CWBaseDTM dtm)
		{
			UC18GSDeviceDescriptor device = (UC18GSDeviceDescriptor)dtm.BOModule.DeviceDescriptor;
			if (device.OutputType1 == enumOutputKind.Switch)
				m_Pages.Add(new ctrlDisplayConfigurationOutput(VAR.MenuConfigurationOutput1.ToString()));
			if (device.OutputType2 == enumOutputKind.Analog)
				m_Pages.Add(new ctrlDisplayConfigurationOutputAnalog(VAR.MenuConfigurationOutput2.ToString()));
			else
				m_Pages.Add(new ctrlDisplayConfigurationOutput(VAR.MenuConfigurationOutput2.ToString()));
			m_Pages.Add(new ctrlDisplayConfigurationEvaluation());
			m_Pages.Add(new ctrlDisplayConfigurationErrorHandling());
			m_Pages.Add(new ctrlDisplaySensorInformation());
			m_Pages.Add(new ctrlDisplayObservation());

			// Pages are bound before they are placed, while only their own controls' visibility counts.
			foreach (BaseDisplayControl page in m_Pages)
			{
				page.Initialise(dtm);
				page.Visible = false;
				m_Content.Controls.Add(page);
				m_Menu.Items.Add(dtm.BOModule.GetLangString(page.MenuName, "#" + page.MenuName + "#"));
			}
			ctrlDisplayOnlineView online = new ctrlDisplayOnlineView();
			online.Initialise(dtm);
			online.Location = new Point(0, 304);
			Controls.Add(online);
			m_Menu.SelectedIndex = 0;
		}

		private void m_Menu_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowPage(m_Menu.SelectedIndex);
		}

		/// <summary>Shows a page, unless the page shown now refuses to be hidden (then the menu goes back to it).</summary>
		private void ShowPage(int index)
		{
			if (index == m_Current || index < 0)
				return;
			if (m_Current >= 0 && !m_Pages[m_Current].PrepareSetInvisible())
			{
				m_Menu.SelectedIndex = m_Current;
				return;
			}
			if (m_Current >= 0)
				m_Pages[m_Current].Visible = false;
			m_Current = index;
			m_Pages[index].Visible = true;
		}
	}
}
