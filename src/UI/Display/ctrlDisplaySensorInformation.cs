/*
 * Lays out a scrolling page of variable controls showing device identification, three tag fields
 * and operation hours, each bound to a device variable by name in the constructor. The designer
 * code sets positions, placeholder texts and the shared write and validation variable names. The
 * constructor then assigns the bindings, the access types and the 32-character limit on the tags.
 * Help clicks go to the base class handler.
 */
using System.Drawing;
using System.Windows.Forms;
using SELBERO.PF.UC18GS.UI.Controls;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.UC18GS.Dtm;

namespace SELBERO.PF.UC18GS.UI.Display
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplaySensorInformation : ctrlDisplayUCF77Base
	{
		private System.ComponentModel.Container components;

		private ctrlUCF77VariableControl ctrlVarDeviceName;
		private ctrlUCF77VariableControl ctrlVarFamily;
		private ctrlUCF77VariableControl ctrlVarOrderNumber;
		private ctrlUCF77VariableControl ctrlVarSerialNumber;
		private ctrlUCF77VariableControl ctrlVarAppTag;
		private ctrlUCF77VariableControl ctrlVarFunctionTag;
		private ctrlUCF77VariableControl ctrlVarOperationHours;
		private BaseButton btHelp;
		private ctrlUCF77VariableControl ctrlVarLocationTag;
		private ctrlUCF77VariableControl ctrlVarVendor;

		public ctrlDisplaySensorInformation()
			: base(VAR.MenuSensorInformation.ToString(), false, false, "")
		{
			InitializeComponent();

			this.HelpContextId = @"html\SensorInformation.html";

			this.btHelp.VariableName = VAR.ButtonContextHelp.ToString();
			this.btHelp.Click += base.btHelp_Click;

			this.ctrlVarVendor.VariableName = VAR.VarDeviceManufacturer.ToString();
			this.ctrlVarVendor.AccessType = SDKTYPELIBLib.enumSDKAccessType.Odk;

			this.ctrlVarDeviceName.VariableName = VAR.VarDeviceName.ToString();
			this.ctrlVarDeviceName.AccessType = SDKTYPELIBLib.enumSDKAccessType.Odk;

			this.ctrlVarFamily.VariableName = VAR.VarDeviceFamily.ToString();
			this.ctrlVarFamily.AccessType = SDKTYPELIBLib.enumSDKAccessType.Odk;

			this.ctrlVarOrderNumber.VariableName = VAR.VarDevicePartNumber.ToString();
			this.ctrlVarOrderNumber.AccessType = SDKTYPELIBLib.enumSDKAccessType.Odk;

			this.ctrlVarSerialNumber.VariableName = VAR.VarDeviceSerial.ToString();
			this.ctrlVarSerialNumber.AccessType = SDKTYPELIBLib.enumSDKAccessType.Odk;

			this.ctrlVarFunctionTag.VariableName = VAR.VarFunctionTag.ToString();
			// The three tag fields get no access type here and are limited to 32 characters. In
			// the designer they hold tab indices 0 to 2 while the other fields have TabStop off,
			// so keyboard focus moves only among the function, location and application tags.
			this.ctrlVarFunctionTag.MaxLength = 32;

			this.ctrlVarLocationTag.VariableName = VAR.VarLocationTag.ToString();
			this.ctrlVarLocationTag.MaxLength = 32;

			this.ctrlVarAppTag.VariableName = VAR.VarApplicationTag.ToString();
			this.ctrlVarAppTag.MaxLength = 32;

			// Operation hours gets its Odk access type in InitializeComponent rather than here.
			this.ctrlVarOperationHours.VariableName = VAR.VarOperationHours.ToString();
		}

		#region Component Designer generated code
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplaySensorInformation));
			this.ctrlVarVendor = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.ctrlVarDeviceName = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.ctrlVarFamily = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.ctrlVarOrderNumber = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.ctrlVarSerialNumber = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.ctrlVarAppTag = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.ctrlVarFunctionTag = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.ctrlVarOperationHours = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.ctrlVarLocationTag = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.btHelp);
			this.panelTop.Size = new System.Drawing.Size(459, 36);
			this.panelTop.Controls.SetChildIndex(this.btHelp, 0);
			// 
			// ctrlVarVendor
			// 
			this.ctrlVarVendor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlVarVendor.HelpContextId = null;
			this.ctrlVarVendor.Location = new System.Drawing.Point(0, 4);
			this.ctrlVarVendor.Name = "ctrlVarVendor";
			this.ctrlVarVendor.ShowBorder = false;
			this.ctrlVarVendor.Size = new System.Drawing.Size(416, 24);
			this.ctrlVarVendor.TabIndex = 138;
			this.ctrlVarVendor.TabStop = false;
			this.ctrlVarVendor.Text = "#Vendor#";
			this.ctrlVarVendor.UnitsValue = "Units";
			this.ctrlVarVendor.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarVendor.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ValueOnly;
			this.ctrlVarVendor.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.ValueOnly;
			this.ctrlVarVendor.WriteVariableName = "VarWriteValue";
			// 
			// ctrlVarDeviceName
			// 
			this.ctrlVarDeviceName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlVarDeviceName.HelpContextId = null;
			this.ctrlVarDeviceName.Location = new System.Drawing.Point(0, 32);
			this.ctrlVarDeviceName.Name = "ctrlVarDeviceName";
			this.ctrlVarDeviceName.ShowBorder = false;
			this.ctrlVarDeviceName.Size = new System.Drawing.Size(416, 24);
			this.ctrlVarDeviceName.TabIndex = 139;
			this.ctrlVarDeviceName.TabStop = false;
			this.ctrlVarDeviceName.Text = "#DeviceName#";
			this.ctrlVarDeviceName.UnitsValue = "Units";
			this.ctrlVarDeviceName.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarDeviceName.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ValueOnly;
			this.ctrlVarDeviceName.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.ValueOnly;
			this.ctrlVarDeviceName.WriteVariableName = "VarWriteValue";
			// 
			// ctrlVarFamily
			// 
			this.ctrlVarFamily.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlVarFamily.HelpContextId = null;
			this.ctrlVarFamily.Location = new System.Drawing.Point(0, 60);
			this.ctrlVarFamily.Name = "ctrlVarFamily";
			this.ctrlVarFamily.ShowBorder = false;
			this.ctrlVarFamily.Size = new System.Drawing.Size(416, 24);
			this.ctrlVarFamily.TabIndex = 140;
			this.ctrlVarFamily.TabStop = false;
			this.ctrlVarFamily.Text = "#DeviceFamily#";
			this.ctrlVarFamily.UnitsValue = "Units";
			this.ctrlVarFamily.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarFamily.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ValueOnly;
			this.ctrlVarFamily.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.ValueOnly;
			this.ctrlVarFamily.WriteVariableName = "VarWriteValue";
			// 
			// ctrlVarOrderNumber
			// 
			this.ctrlVarOrderNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlVarOrderNumber.HelpContextId = null;
			this.ctrlVarOrderNumber.Location = new System.Drawing.Point(0, 88);
			this.ctrlVarOrderNumber.Name = "ctrlVarOrderNumber";
			this.ctrlVarOrderNumber.ShowBorder = false;
			this.ctrlVarOrderNumber.Size = new System.Drawing.Size(416, 24);
			this.ctrlVarOrderNumber.TabIndex = 141;
			this.ctrlVarOrderNumber.TabStop = false;
			this.ctrlVarOrderNumber.Text = "#OrderNumber#";
			this.ctrlVarOrderNumber.UnitsValue = "Units";
			this.ctrlVarOrderNumber.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarOrderNumber.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ValueOnly;
			this.ctrlVarOrderNumber.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.ValueOnly;
			this.ctrlVarOrderNumber.WriteVariableName = "VarWriteValue";
			// 
			// ctrlVarSerialNumber
			// 
			this.ctrlVarSerialNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlVarSerialNumber.HelpContextId = null;
			this.ctrlVarSerialNumber.Location = new System.Drawing.Point(0, 116);
			this.ctrlVarSerialNumber.Name = "ctrlVarSerialNumber";
			this.ctrlVarSerialNumber.ShowBorder = false;
			this.ctrlVarSerialNumber.Size = new System.Drawing.Size(416, 24);
			this.ctrlVarSerialNumber.TabIndex = 142;
			this.ctrlVarSerialNumber.TabStop = false;
			this.ctrlVarSerialNumber.Text = "#SerialNumber#";
			this.ctrlVarSerialNumber.UnitsValue = "Units";
			this.ctrlVarSerialNumber.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarSerialNumber.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ValueOnly;
			this.ctrlVarSerialNumber.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.ValueOnly;
			this.ctrlVarSerialNumber.WriteVariableName = "VarWriteValue";
			// 
			// ctrlVarAppTag
			// 
			this.ctrlVarAppTag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlVarAppTag.HelpContextId = null;
			this.ctrlVarAppTag.Location = new System.Drawing.Point(0, 225);
			this.ctrlVarAppTag.Name = "ctrlVarAppTag";
			this.ctrlVarAppTag.ShowBorder = false;
			this.ctrlVarAppTag.Size = new System.Drawing.Size(416, 38);
			this.ctrlVarAppTag.TabIndex = 2;
			this.ctrlVarAppTag.Text = "#ApplicationSpecificTag#";
			this.ctrlVarAppTag.UnitsValue = "Units";
			this.ctrlVarAppTag.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarAppTag.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ValueOnly;
			this.ctrlVarAppTag.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.ValueOnly;
			this.ctrlVarAppTag.WriteVariableName = "VarWriteValue";
			// 
			// ctrlVarFunctionTag
			// 
			this.ctrlVarFunctionTag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlVarFunctionTag.HelpContextId = null;
			this.ctrlVarFunctionTag.Location = new System.Drawing.Point(0, 167);
			this.ctrlVarFunctionTag.Name = "ctrlVarFunctionTag";
			this.ctrlVarFunctionTag.ShowBorder = false;
			this.ctrlVarFunctionTag.Size = new System.Drawing.Size(416, 32);
			this.ctrlVarFunctionTag.TabIndex = 0;
			this.ctrlVarFunctionTag.Text = "#FunctionTag#";
			this.ctrlVarFunctionTag.UnitsValue = "Units";
			this.ctrlVarFunctionTag.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarFunctionTag.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ValueOnly;
			this.ctrlVarFunctionTag.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.ValueOnly;
			this.ctrlVarFunctionTag.WriteVariableName = "VarWriteValue";
			// 
			// ctrlVarOperationHours
			// 
			this.ctrlVarOperationHours.AccessType = SDKTYPELIBLib.enumSDKAccessType.Odk;
			this.ctrlVarOperationHours.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlVarOperationHours.HelpContextId = null;
			this.ctrlVarOperationHours.Location = new System.Drawing.Point(0, 286);
			this.ctrlVarOperationHours.Name = "ctrlVarOperationHours";
			this.ctrlVarOperationHours.ShowBorder = false;
			this.ctrlVarOperationHours.Size = new System.Drawing.Size(416, 24);
			this.ctrlVarOperationHours.TabIndex = 145;
			this.ctrlVarOperationHours.TabStop = false;
			this.ctrlVarOperationHours.Text = "#OperationHours#";
			this.ctrlVarOperationHours.UnitsValue = "Units";
			this.ctrlVarOperationHours.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarOperationHours.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ValueOnly;
			this.ctrlVarOperationHours.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.ValueOnly;
			this.ctrlVarOperationHours.WriteVariableName = "VarWriteValue";
			// 
			// btHelp
			// 
			this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btHelp.HelpContextId = null;
			this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
			this.btHelp.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.LabelAsToolTip;
			this.btHelp.Location = new System.Drawing.Point(424, 2);
			this.btHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btHelp.Name = "btHelp";
			this.btHelp.ReadOnlyColor = System.Drawing.Color.Empty;
			this.btHelp.Size = new System.Drawing.Size(33, 33);
			this.btHelp.TabIndex = 146;
			this.btHelp.TabStop = false;
			this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
			// 
			// ctrlVarLocationTag
			// 
			this.ctrlVarLocationTag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlVarLocationTag.HelpContextId = null;
			this.ctrlVarLocationTag.Location = new System.Drawing.Point(0, 196);
			this.ctrlVarLocationTag.Name = "ctrlVarLocationTag";
			this.ctrlVarLocationTag.ShowBorder = false;
			this.ctrlVarLocationTag.Size = new System.Drawing.Size(416, 32);
			this.ctrlVarLocationTag.TabIndex = 1;
			this.ctrlVarLocationTag.Text = "#LocationTag#";
			this.ctrlVarLocationTag.UnitsValue = "Units";
			this.ctrlVarLocationTag.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarLocationTag.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ValueOnly;
			this.ctrlVarLocationTag.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.ValueOnly;
			this.ctrlVarLocationTag.WriteVariableName = "VarWriteValue";
			// 
			// ctrlDisplaySensorInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScroll = true;
			this.Controls.Add(this.ctrlVarLocationTag);
			this.Controls.Add(this.ctrlVarOperationHours);
			this.Controls.Add(this.ctrlVarAppTag);
			this.Controls.Add(this.ctrlVarSerialNumber);
			this.Controls.Add(this.ctrlVarOrderNumber);
			this.Controls.Add(this.ctrlVarFamily);
			this.Controls.Add(this.ctrlVarDeviceName);
			this.Controls.Add(this.ctrlVarVendor);
			this.Controls.Add(this.ctrlVarFunctionTag);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "ctrlDisplaySensorInformation";
			this.Size = new System.Drawing.Size(459, 319);
			this.Controls.SetChildIndex(this.ctrlVarFunctionTag, 0);
			this.Controls.SetChildIndex(this.panelTop, 0);
			this.Controls.SetChildIndex(this.ctrlVarVendor, 0);
			this.Controls.SetChildIndex(this.ctrlVarDeviceName, 0);
			this.Controls.SetChildIndex(this.ctrlVarFamily, 0);
			this.Controls.SetChildIndex(this.ctrlVarOrderNumber, 0);
			this.Controls.SetChildIndex(this.ctrlVarSerialNumber, 0);
			this.Controls.SetChildIndex(this.ctrlVarAppTag, 0);
			this.Controls.SetChildIndex(this.ctrlVarOperationHours, 0);
			this.Controls.SetChildIndex(this.ctrlVarLocationTag, 0);
			this.panelTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
