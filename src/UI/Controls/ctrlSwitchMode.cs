using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.BaseUI.GenericControl;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PF.UC18GS.UI.Controls
{
	/// <summary>
	/// Picture of an output's switching settings: the label and current value of each of its
	/// variables, kept up to date.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class ctrlSwitchModeBase : UserControl, IBoundControl
	{
		private CWGenericDataType[] m_Objects = new CWGenericDataType[0];
		private BaseBo m_Bo;

		public SDKTYPELIBLib.enumSDKAccessType AccessType { get; set; }
		public bool AutoWrite { get; set; }
		public SELBERO.BaseUI.enumSDKLabelUsage LabelUsage { get; set; }
		public bool ShowStatus { get; set; }
		public bool UseValidity { get; set; }

		protected abstract string[] Variables { get; }

		public void Bind(BaseBo bo)
		{
			m_Bo = bo;
			m_Objects = Variables.Where(n => !string.IsNullOrEmpty(n)).Select(n => bo.GetObject(DATASET.ACC, n)).Where(o => o != null).ToArray();
			foreach (var o in m_Objects)
				o.AddDelegate(Changed);
			Disposed += (s, e) => { foreach (var o in m_Objects) o.RemoveDelegate(Changed); };
			Invalidate();
		}

		private void Changed(CWGenericDataType obj)
		{
			if (!IsDisposed && IsHandleCreated)
				BeginInvoke((Action)Invalidate);
		}

		/// <summary>The lines shown: label of the variable and its value.</summary>
		private string[] Lines
		{
			get { return m_Objects.Select(o => m_Bo.GetLangString(o.Name, o.Name) + ": " + o.String).ToArray(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
			string[] lines = Lines;
			for (int i = 0; i < lines.Length; i++)
				e.Graphics.DrawString(lines[i], Font, Brushes.Black, 4, 4 + i * (Font.Height + 2));
		}
	}

	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlSwitchMode : ctrlSwitchModeBase
	{
		public string OutputLogicVariable { get; set; }
		public string OutputModeVariable { get; set; }
		public string OutputType { get; set; }
		protected override string[] Variables { get { return new[] { OutputModeVariable, OutputLogicVariable, OutputType }; } }
	}

	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlSwitchModeAnalog : ctrlSwitchModeBase
	{
		public string OutputModeVariable { get; set; }
		protected override string[] Variables { get { return new[] { OutputModeVariable }; } }
	}
}
