/*
 * Draws a framed box that lists, for one output, each configured variable's language label and
 * current value, and repaints when any of them changes. Subclasses only choose the variable names.
 * Bind resolves these names in the business object's ACC dataset, subscribes to each object's
 * value changes and arranges to unsubscribe when the control is disposed. A change never paints
 * directly: it queues Invalidate on the control's thread through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
		/// <summary>
		/// Starts empty, so painting before Bind draws only the frame.
		/// </summary>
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
			List<CWGenericDataType> objects = new List<CWGenericDataType>();
			foreach (string name in Variables)
			{
				// Null or empty names, for example unset properties, are dropped, and so are names
				// the business object does not resolve. The number of lines can therefore be
				// smaller than the number of Variables.
				if (!string.IsNullOrEmpty(name))
				{
					CWGenericDataType obj = bo.GetObject(DATASET.ACC, name);
					if (obj != null)
						objects.Add(obj);
				}
			}
			m_Objects = objects.ToArray();
			foreach (CWGenericDataType obj in m_Objects)
				obj.AddDelegate(new DelegateValueChanged(Changed));
			Disposed += new EventHandler(ctrlSwitchModeBase_Disposed);
			Invalidate();
		}

		private void ctrlSwitchModeBase_Disposed(object sender, EventArgs e)
		{
			foreach (CWGenericDataType obj in m_Objects)
				obj.RemoveDelegate(new DelegateValueChanged(Changed));
		}

		private void Changed(CWGenericDataType obj)
		{
			// Skips a control that is disposed or has no window handle yet, because BeginInvoke
			// needs a handle.
			if (!IsDisposed && IsHandleCreated)
				BeginInvoke(new MethodInvoker(Invalidate));
		}

		/// <summary>The lines shown: label of the variable and its value.</summary>
		private string[] Lines
		{
			get
			{
				string[] lines = new string[m_Objects.Length];
				for (int i = 0; i < m_Objects.Length; i++)
					lines[i] = m_Bo.GetLangString(m_Objects[i].Name, m_Objects[i].Name) + ": " + m_Objects[i].String;
				return lines;
			}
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
		/// <summary>
		/// This order is the drawing order: mode first, then logic, then type. A property left
		/// unset is simply not shown.
		/// </summary>
		protected override string[] Variables { get { return new string[] { OutputModeVariable, OutputLogicVariable, OutputType }; } }
	}

	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlSwitchModeAnalog : ctrlSwitchModeBase
	{
		public string OutputModeVariable { get; set; }
		protected override string[] Variables { get { return new string[] { OutputModeVariable }; } }
	}
}
