/*
 * Builds the sensor error-handling settings panel and binds each of its controls to a device
 * variable by name. The constructor passes the menu variable name to the base panel and runs the
 * designer layout in InitializeComponent. It then gives each combo box, text box and the label a
 * VariableName, and sets the help page for the help button. The controls share the base panel's
 * layout, and the help button is placed in its top panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using SELBERO.BaseUI.GenericForms;
using SELBERO.BaseUI.GenericCollections;
using SELBERO.PF.UC18GS.Dtm;


namespace SELBERO.PF.UC18GS.UI.Display
{
	/// <summary>
	/// Summary description for ctrlDisplayConfigurationErrorHandling.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false) ] 
	public class ctrlDisplayConfigurationErrorHandling : SELBERO.PF.UC18GS.UI.Display.ctrlDisplayUCF77Base
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Fields for the two output-mode combo boxes, the analog output combo box, and the two
		/// replacement-value text boxes; ctrlVarOutput1Analog and ctrlVarOutput2Switching are given
		/// the same location and size, as are the current and voltage replacement boxes, so each
		/// pair overlaps on screen.
		/// </summary>
		private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarNoEcho;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblViewSelection;
		private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarOutput1Analog;
		private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarOutput1Switching;
		private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarOutput2Switching;
		private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarReplacementValueCurrent1;
		private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarReplacementValueVoltage1;
		private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
		
		/// <summary>
		/// ctrlDisplayConfigurationErrorHandling
		/// </summary>
		public ctrlDisplayConfigurationErrorHandling() : base(SELBERO.PF.UC18GS.Dtm.VAR.MenuSensorErrorHandling.ToString(),false, false, "")
		{
			// Must run first, because the assignments below dereference fields that
			// InitializeComponent creates and would throw NullReferenceException before it.
			InitializeComponent();
			this.ctrlVarNoEcho.VariableName = SELBERO.PF.UC18GS.Dtm.VAR.VarNoEcho.ToString();
			this.lblViewSelection.VariableName = SELBERO.PF.UC18GS.Dtm.VAR.LabelOutputState.ToString();
			this.ctrlVarOutput1Switching.VariableName = SELBERO.PF.UC18GS.Dtm.VAR.VarErrorModeOutput1.ToString();
			this.ctrlVarOutput2Switching.VariableName = SELBERO.PF.UC18GS.Dtm.VAR.VarErrorModeOutput2.ToString();
			this.ctrlVarOutput1Analog.VariableName = SELBERO.PF.UC18GS.Dtm.VAR.VarErrorModeAnalogOutput1.ToString();
			this.ctrlVarReplacementValueCurrent1.VariableName = SELBERO.PF.UC18GS.Dtm.VAR.VarErrorReplacementValueCurrentOutput1.ToString();
			this.ctrlVarReplacementValueVoltage1.VariableName = SELBERO.PF.UC18GS.Dtm.VAR.VarErrorReplacementValueVoltageOutput1.ToString();
			
			// Relative help page path, with the backslash escaped in the string literal.
			this.HelpContextId  = "html\\SensorErrorHandling.html";
			this.btHelp.VariableName = SELBERO.PF.UC18GS.Dtm.VAR.ButtonContextHelp.ToString();
			// The handler is attached in code rather than in InitializeComponent, so it is wired
			// up once per instance, right after the button's variable binding.
			this.btHelp.Click +=new EventHandler(btHelp_Click);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, when disposing is true;
			// base.Dispose runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplayConfigurationErrorHandling));
			this.ctrlVarNoEcho = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.lblViewSelection = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.ctrlVarOutput1Analog = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.ctrlVarOutput1Switching = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.ctrlVarOutput2Switching = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.ctrlVarReplacementValueCurrent1 = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.ctrlVarReplacementValueVoltage1 = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
			this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.btHelp);
			this.panelTop.Size = new System.Drawing.Size(684, 36);
			this.panelTop.Controls.SetChildIndex(this.btHelp, 0);
			// 
			// ctrlVarNoEcho
			// 
			this.ctrlVarNoEcho.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlVarNoEcho.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctrlVarNoEcho.HelpContextId = null;
			this.ctrlVarNoEcho.Location = new System.Drawing.Point(0, 4);
			this.ctrlVarNoEcho.Name = "ctrlVarNoEcho";
			this.ctrlVarNoEcho.ShowBorder = false;
			this.ctrlVarNoEcho.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Name;
			this.ctrlVarNoEcho.Size = new System.Drawing.Size(382, 26);
			this.ctrlVarNoEcho.TabIndex = 0;
			this.ctrlVarNoEcho.Text = "#NoEcho#";
			this.ctrlVarNoEcho.UnitsValue = "Units";
			this.ctrlVarNoEcho.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarNoEcho.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
			this.ctrlVarNoEcho.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Off;
			this.ctrlVarNoEcho.WriteVariableName = "VarWriteValue";
			// 
			// lblViewSelection
			// 
			this.lblViewSelection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblViewSelection.Location = new System.Drawing.Point(24, 60);
			this.lblViewSelection.Name = "lblViewSelection";
			this.lblViewSelection.Size = new System.Drawing.Size(314, 24);
			this.lblViewSelection.TabIndex = 139;
			this.lblViewSelection.Text = "#OutputStateIdErrorOccurs#";
			this.lblViewSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblViewSelection.UseMnemonic = false;
			this.lblViewSelection.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Off;
			// 
			// ctrlVarOutput1Analog
			// 
			this.ctrlVarOutput1Analog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlVarOutput1Analog.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctrlVarOutput1Analog.HelpContextId = null;
			this.ctrlVarOutput1Analog.Location = new System.Drawing.Point(0, 116);
			this.ctrlVarOutput1Analog.Name = "ctrlVarOutput1Analog";
			this.ctrlVarOutput1Analog.ShowBorder = false;
			this.ctrlVarOutput1Analog.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Name;
			this.ctrlVarOutput1Analog.Size = new System.Drawing.Size(382, 26);
			this.ctrlVarOutput1Analog.TabIndex = 2;
			this.ctrlVarOutput1Analog.Text = "#Output1AnalogOutput#";
			this.ctrlVarOutput1Analog.UnitsValue = "Units";
			this.ctrlVarOutput1Analog.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarOutput1Analog.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
			this.ctrlVarOutput1Analog.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Off;
			this.ctrlVarOutput1Analog.WriteVariableName = "VarWriteValue";
			// 
			// ctrlVarOutput1Switching
			// 
			this.ctrlVarOutput1Switching.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlVarOutput1Switching.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctrlVarOutput1Switching.HelpContextId = null;
			this.ctrlVarOutput1Switching.Location = new System.Drawing.Point(0, 88);
			this.ctrlVarOutput1Switching.Name = "ctrlVarOutput1Switching";
			this.ctrlVarOutput1Switching.ShowBorder = false;
			this.ctrlVarOutput1Switching.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Name;
			this.ctrlVarOutput1Switching.Size = new System.Drawing.Size(382, 26);
			this.ctrlVarOutput1Switching.TabIndex = 1;
			this.ctrlVarOutput1Switching.Text = "#Output1Switching#";
			this.ctrlVarOutput1Switching.UnitsValue = "Units";
			this.ctrlVarOutput1Switching.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarOutput1Switching.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
			this.ctrlVarOutput1Switching.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Off;
			this.ctrlVarOutput1Switching.WriteVariableName = "VarWriteValue";
			// 
			// ctrlVarOutput2Switching
			// 
			this.ctrlVarOutput2Switching.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlVarOutput2Switching.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctrlVarOutput2Switching.HelpContextId = null;
			this.ctrlVarOutput2Switching.Location = new System.Drawing.Point(0, 116);
			this.ctrlVarOutput2Switching.Name = "ctrlVarOutput2Switching";
			this.ctrlVarOutput2Switching.ShowBorder = false;
			this.ctrlVarOutput2Switching.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Name;
			this.ctrlVarOutput2Switching.Size = new System.Drawing.Size(382, 26);
			this.ctrlVarOutput2Switching.TabIndex = 2;
			this.ctrlVarOutput2Switching.Text = "#Output2Switching#";
			this.ctrlVarOutput2Switching.UnitsValue = "Units";
			this.ctrlVarOutput2Switching.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarOutput2Switching.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.ComboBox;
			this.ctrlVarOutput2Switching.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Off;
			this.ctrlVarOutput2Switching.WriteVariableName = "VarWriteValue";
			// 
			// ctrlVarReplacementValueCurrent1
			// 
			this.ctrlVarReplacementValueCurrent1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlVarReplacementValueCurrent1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctrlVarReplacementValueCurrent1.HelpContextId = null;
			this.ctrlVarReplacementValueCurrent1.Location = new System.Drawing.Point(398, 116);
			this.ctrlVarReplacementValueCurrent1.Name = "ctrlVarReplacementValueCurrent1";
			this.ctrlVarReplacementValueCurrent1.ShowBorder = false;
			this.ctrlVarReplacementValueCurrent1.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Name;
			this.ctrlVarReplacementValueCurrent1.Size = new System.Drawing.Size(282, 26);
			this.ctrlVarReplacementValueCurrent1.TabIndex = 153;
			this.ctrlVarReplacementValueCurrent1.Text = "#ErrorReplacementValue#";
			this.ctrlVarReplacementValueCurrent1.UnitsValue = "Units";
			this.ctrlVarReplacementValueCurrent1.UnitsVisible = true;
			this.ctrlVarReplacementValueCurrent1.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarReplacementValueCurrent1.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.TextBox;
			this.ctrlVarReplacementValueCurrent1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Off;
			this.ctrlVarReplacementValueCurrent1.WriteVariableName = "VarWriteValue";
			// 
			// ctrlVarReplacementValueVoltage1
			// 
			this.ctrlVarReplacementValueVoltage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlVarReplacementValueVoltage1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctrlVarReplacementValueVoltage1.HelpContextId = null;
			this.ctrlVarReplacementValueVoltage1.Location = new System.Drawing.Point(398, 116);
			this.ctrlVarReplacementValueVoltage1.Name = "ctrlVarReplacementValueVoltage1";
			this.ctrlVarReplacementValueVoltage1.ShowBorder = false;
			this.ctrlVarReplacementValueVoltage1.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Name;
			this.ctrlVarReplacementValueVoltage1.Size = new System.Drawing.Size(282, 26);
			this.ctrlVarReplacementValueVoltage1.TabIndex = 3;
			this.ctrlVarReplacementValueVoltage1.Text = "#ErrorReplacementValue#";
			this.ctrlVarReplacementValueVoltage1.UnitsValue = "Units";
			this.ctrlVarReplacementValueVoltage1.UnitsVisible = true;
			this.ctrlVarReplacementValueVoltage1.ValidationVariableName = "VarValidateVariable";
			this.ctrlVarReplacementValueVoltage1.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.TextBox;
			this.ctrlVarReplacementValueVoltage1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Off;
			this.ctrlVarReplacementValueVoltage1.WriteVariableName = "VarWriteValue";
			// 
			// btHelp
			// 
			this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btHelp.HelpContextId = null;
			this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
			this.btHelp.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.LabelOn;
			this.btHelp.Location = new System.Drawing.Point(649, 2);
			this.btHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btHelp.Name = "btHelp";
			this.btHelp.ReadOnlyColor = System.Drawing.Color.Empty;
			this.btHelp.Size = new System.Drawing.Size(33, 33);
			this.btHelp.TabIndex = 148;
			this.btHelp.TabStop = false;
			this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
			// 
			// ctrlDisplayConfigurationErrorHandling
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScroll = true;
			this.Controls.Add(this.ctrlVarReplacementValueVoltage1);
			this.Controls.Add(this.ctrlVarReplacementValueCurrent1);
			this.Controls.Add(this.lblViewSelection);
			this.Controls.Add(this.ctrlVarNoEcho);
			this.Controls.Add(this.ctrlVarOutput2Switching);
			this.Controls.Add(this.ctrlVarOutput1Switching);
			this.Controls.Add(this.ctrlVarOutput1Analog);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "ctrlDisplayConfigurationErrorHandling";
			this.Size = new System.Drawing.Size(684, 151);
			this.Controls.SetChildIndex(this.ctrlVarOutput1Analog, 0);
			this.Controls.SetChildIndex(this.ctrlVarOutput1Switching, 0);
			this.Controls.SetChildIndex(this.ctrlVarOutput2Switching, 0);
			this.Controls.SetChildIndex(this.panelTop, 0);
			this.Controls.SetChildIndex(this.ctrlVarNoEcho, 0);
			this.Controls.SetChildIndex(this.lblViewSelection, 0);
			this.Controls.SetChildIndex(this.ctrlVarReplacementValueCurrent1, 0);
			this.Controls.SetChildIndex(this.ctrlVarReplacementValueVoltage1, 0);
			this.panelTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
