/*
 * Shows a device logo and a distance text in a small panel, each bound to a device variable by
 * name, and keeps the latest distance value as an integer. After base initialisation it registers
 * an observer on the distance variable under a freshly issued id. Updates arrive through the
 * observer interface and are moved onto the UI thread when needed. Only value updates carrying
 * that id are stored. The help button opens the page set in the constructor.
 */
using System;
using System.Windows.Forms;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.UC18GS.Dtm;

namespace SELBERO.PF.UC18GS.UI.Display
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayOnlineView : BaseDisplayControl, CWGenericSDKModule.IXPObserverCallback
	{
		/// <summary> Required designer variable. </summary>
		private System.ComponentModel.Container components = null;
		private SELBERO.BaseUI.GenericControl.BasePictureBox picLogo;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblDistance;
		private int m_VarIdDistance;
		private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
		private int m_Distance;

		#region Initialize form

		public ctrlDisplayOnlineView()
			: base(VAR.MenuOnlineView.ToString(), false)
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// overwrite
			this.BorderColor = System.Drawing.Color.FromArgb(220, 234, 236);
			this.picLogo.VariableName = VAR.PictureDeviceLogo.ToString();
			this.lblDistance.VariableName = VAR.VarDistanceText.ToString();

			this.HelpContextId = @"html\DisplayQuickAccess.html";

			this.btHelp.Click += btHelp_Click;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplayOnlineView));
			this.picLogo = new SELBERO.BaseUI.GenericControl.BasePictureBox();
			this.lblDistance = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// picLogo
			// 
			this.picLogo.AccessType = SDKTYPELIBLib.enumSDKAccessType.Hmi;
			this.picLogo.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NoLabel;
			this.picLogo.Location = new System.Drawing.Point(13, 0);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(184, 113);
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLogo.TabIndex = 0;
			this.picLogo.TabStop = false;
			this.picLogo.UseValidity = true;
			this.picLogo.VariableName = "";
			// 
			// lblDistance
			// 
			this.lblDistance.AccessType = SDKTYPELIBLib.enumSDKAccessType.Odk;
			this.lblDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDistance.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Heading1;
			this.lblDistance.Location = new System.Drawing.Point(3, 116);
			this.lblDistance.Name = "lblDistance";
			this.lblDistance.Size = new System.Drawing.Size(206, 22);
			this.lblDistance.TabIndex = 14;
			this.lblDistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDistance.UseMnemonic = false;
			this.lblDistance.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.ValueOnly;
			// 
			// btHelp
			// 
			this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btHelp.BackColor = System.Drawing.Color.White;
			this.btHelp.HelpContextId = null;
			this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
			this.btHelp.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.LabelAsToolTip;
			this.btHelp.Location = new System.Drawing.Point(176, 0);
			this.btHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btHelp.Name = "btHelp";
			this.btHelp.ReadOnlyColor = System.Drawing.Color.Empty;
			this.btHelp.Size = new System.Drawing.Size(35, 35);
			this.btHelp.TabIndex = 148;
			this.btHelp.TabStop = false;
			this.btHelp.UseVisualStyleBackColor = false;
			this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
			// 
			// ctrlDisplayOnlineView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btHelp);
			this.Controls.Add(this.lblDistance);
			this.Controls.Add(this.picLogo);
			this.Name = "ctrlDisplayOnlineView";
			this.Size = new System.Drawing.Size(212, 140);
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnInitialised()
		{
			base.OnInitialised();

			// The same id serves as the component key and as the observer id, so DoOnUpdate can
			// recognise updates for this variable by comparing against it.
			this.m_VarIdDistance = SDKComponentObserverDesc.GetNextId();
			this.ComponentManager.AddComponent(this.m_VarIdDistance.ToString(),
					new CWGenericSDKModule.CWSingleObserver(
						SDKTYPELIBLib.enumSDKAccessType.Odk,
						VAR.VarDistance.ToString(),
						this,
						this.m_VarIdDistance,
						new[] { SDKTYPELIBLib.enumSDKStdAttributeObserver.obsrValue }));

		}

		private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (enObserver == SDKTYPELIBLib.enumSDKStdAttributeObserver.obsrValue
				&& iVariable == this.m_VarIdDistance)
			{
				// A null value becomes 0, while a value that cannot be converted to a number makes
				// Convert throw.
				this.m_Distance = Convert.ToInt32(newValue);
			}
		}

		void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (!this.IsDisposed)
			{
				// Callbacks may come from another thread. BeginInvoke queues the update on the UI
				// thread without waiting, so it may run after this method has returned.
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new BaseControl.OnUpdateDelegate(DoOnUpdate), new object[] { iVariable, enObserver, newValue });
				}
				else
				{
					DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}

		private void btHelp_Click(object sender, EventArgs e)
		{
			this.ShowHelp();
		}
	}
}
