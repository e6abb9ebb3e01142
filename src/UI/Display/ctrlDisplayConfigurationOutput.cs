/*
 * Edits the settings of one of two switching outputs through a fixed form whose child controls are
 * bound to named variables. The constructor runs InitializeComponent to create and lay out the
 * controls, then chooses the output-1 or output-2 variable set from the menu name it is given and
 * assigns those names to each control. The distance label is bound the same way for both outputs.
 * Dispose releases the designer container before handing off to the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.UC18GS.UI.Controls;
using SELBERO.PF.BaseUi.UI.Controls;

namespace SELBERO.PF.UC18GS.UI.Display
{
    /// <summary>
    /// ComVisible(false) keeps this control out of COM type export even if the assembly as a whole
    /// is COM-visible.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ctrlDisplayConfigurationOutput : ctrlDisplayUCF77Base
    {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The menu name picks the variable set: only an exact match with the output-1 menu name
        /// selects set 1, and any other string, including null or empty, falls through to set 2.
        /// </summary>
        public ctrlDisplayConfigurationOutput(string menuname)
            : base(menuname, false, false, "")
        {
            // This must run before any binding below, because the child controls are only created
            // here; assigning a VariableName earlier would throw a NullReferenceException.
            InitializeComponent();

            //Help Context ID ...
            this.HelpContextId = @"html\SensorOutputConfiguration.html";

            btHelp.VariableName = PF.UC18GS.Dtm.VAR.ButtonContextHelp.ToString();
            // The handler is attached once per instance in the constructor, so each click raises
            // it exactly once.
            btHelp.Click += new EventHandler(btHelp_Click);

            // For example, MenuConfigurationOutput1 binds ctrlVarSwitchPoint1 to VarSwitchPoint11,
            // while any other menu binds it to VarSwitchPoint12. ctrlSwitchMode receives the same
            // logic, mode and type names as the three edit controls, so both views follow the same
            // variables.
            if (menuname == PF.UC18GS.Dtm.VAR.MenuConfigurationOutput1.ToString())
            {
                ctrlVarOutputMode.VariableName = PF.UC18GS.Dtm.VAR.VarOutputMode1.ToString();
                ctrlVarOutputLogic.VariableName = PF.UC18GS.Dtm.VAR.VarOutputLogic1.ToString();
                ctrlVarOutputType.VariableName = PF.UC18GS.Dtm.VAR.VarOutputType1.ToString();
                ctrlVarSwitchPoint1.VariableName = PF.UC18GS.Dtm.VAR.VarSwitchPoint11.ToString();
                ctrlVarSwitchPoint2.VariableName = PF.UC18GS.Dtm.VAR.VarSwitchPoint21.ToString();
                ctrlVarRetroReflectiveModeOffset.VariableName = PF.UC18GS.Dtm.VAR.VarRetroReflectiveModeOffset1.ToString();
                ctrlVarSwitchPointHysteresis.VariableName = PF.UC18GS.Dtm.VAR.VarSwitchingHysteresis1.ToString();
                ctrlVarSwitchOnDelay.VariableName = PF.UC18GS.Dtm.VAR.VarSwitchOnDelay1.ToString();
                ctrlVarSwitchOffDelay.VariableName = PF.UC18GS.Dtm.VAR.VarSwitchOffDelay1.ToString();
                btTeachSwitchPoint1.VariableName = PF.UC18GS.Dtm.VAR.ButtonTeachSwitchPoint11.ToString();
                btTeachSwitchPoint2.VariableName = PF.UC18GS.Dtm.VAR.ButtonTeachSwitchPoint21.ToString();
                ctrlSwitchMode.OutputLogicVariable = PF.UC18GS.Dtm.VAR.VarOutputLogic1.ToString();
                ctrlSwitchMode.OutputModeVariable = PF.UC18GS.Dtm.VAR.VarOutputMode1.ToString();
                ctrlSwitchMode.OutputType = PF.UC18GS.Dtm.VAR.VarOutputType1.ToString();
                ctrlLEDOutput.VariableName = PF.UC18GS.Dtm.VAR.VarOutput1.ToString();
            }
            else
            {
                // Each assignment here mirrors one in the branch above. A control added to one
                // branch needs its counterpart here, or it stays unbound for that output.
                ctrlVarOutputMode.VariableName = PF.UC18GS.Dtm.VAR.VarOutputMode2.ToString();
                ctrlVarOutputLogic.VariableName = PF.UC18GS.Dtm.VAR.VarOutputLogic2.ToString();
                ctrlVarOutputType.VariableName = PF.UC18GS.Dtm.VAR.VarOutputType2.ToString();
                ctrlVarSwitchPoint1.VariableName = PF.UC18GS.Dtm.VAR.VarSwitchPoint12.ToString();
                ctrlVarSwitchPoint2.VariableName = PF.UC18GS.Dtm.VAR.VarSwitchPoint22.ToString();
                ctrlVarRetroReflectiveModeOffset.VariableName = PF.UC18GS.Dtm.VAR.VarRetroReflectiveModeOffset2.ToString();
                ctrlVarSwitchPointHysteresis.VariableName = PF.UC18GS.Dtm.VAR.VarSwitchingHysteresis2.ToString();
                ctrlVarSwitchOnDelay.VariableName = PF.UC18GS.Dtm.VAR.VarSwitchOnDelay2.ToString();
                ctrlVarSwitchOffDelay.VariableName = PF.UC18GS.Dtm.VAR.VarSwitchOffDelay2.ToString();
                btTeachSwitchPoint1.VariableName = PF.UC18GS.Dtm.VAR.ButtonTeachSwitchPoint12.ToString();
                btTeachSwitchPoint2.VariableName = PF.UC18GS.Dtm.VAR.ButtonTeachSwitchPoint22.ToString();
                ctrlSwitchMode.OutputLogicVariable = PF.UC18GS.Dtm.VAR.VarOutputLogic2.ToString();
                ctrlSwitchMode.OutputModeVariable = PF.UC18GS.Dtm.VAR.VarOutputMode2.ToString();
                ctrlSwitchMode.OutputType = PF.UC18GS.Dtm.VAR.VarOutputType2.ToString();
                ctrlLEDOutput.VariableName = PF.UC18GS.Dtm.VAR.VarOutput2.ToString();
            }

            // This binding sits outside the branch, so the distance readout shows the same
            // variable whichever output is being edited.
            this.lblDistance.VariableName = PF.UC18GS.Dtm.VAR.VarDistanceText.ToString();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose call, not when disposing is
            // false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is disposed on both paths, after this class has released its own
            // container.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplayConfigurationOutput));
            this.ctrlVarOutputMode = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarOutputLogic = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarOutputType = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarSwitchPoint1 = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarSwitchPoint2 = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarRetroReflectiveModeOffset = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarSwitchPointHysteresis = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarSwitchOnDelay = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarSwitchOffDelay = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.btTeachSwitchPoint2 = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btTeachSwitchPoint1 = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.ctrlSwitchMode = new SELBERO.PF.UC18GS.UI.Controls.ctrlSwitchMode();
            this.panelDistance = new System.Windows.Forms.Panel();
            this.ctrlLEDOutput = new SELBERO.PF.BaseUi.UI.Controls.ctrlLED();
            this.lblDistance = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.panelTop.SuspendLayout();
            this.panelDistance.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btHelp);
            this.panelTop.Size = new System.Drawing.Size(716, 36);
            this.panelTop.Controls.SetChildIndex(this.btHelp, 0);
            // 
            // ctrlVarOutputMode
            // 
            this.ctrlVarOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarOutputMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarOutputMode.HelpContextId = null;
            this.ctrlVarOutputMode.Location = new System.Drawing.Point(0, 4);
            this.ctrlVarOutputMode.Name = "ctrlVarOutputMode";
            this.ctrlVarOutputMode.ShowBorder = false;
            this.ctrlVarOutputMode.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.UCF77;
            this.ctrlVarOutputMode.Size = new System.Drawing.Size(382, 26);
            this.ctrlVarOutputMode.TabIndex = 138;
            this.ctrlVarOutputMode.Text = "#OutputMode#";
            this.ctrlVarOutputMode.UnitsValue = "Units";
            this.ctrlVarOutputMode.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarOutputMode.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Extended;
            this.ctrlVarOutputMode.WriteValueMode = BaseUI.enumWriteValueMode.WriteValue;
            this.ctrlVarOutputMode.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarOutputLogic
            // 
            this.ctrlVarOutputLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarOutputLogic.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarOutputLogic.HelpContextId = null;
            this.ctrlVarOutputLogic.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.w150;
            this.ctrlVarOutputLogic.Location = new System.Drawing.Point(0, 32);
            this.ctrlVarOutputLogic.Name = "ctrlVarOutputLogic";
            this.ctrlVarOutputLogic.ShowBorder = false;
            this.ctrlVarOutputLogic.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.UCF77;
            this.ctrlVarOutputLogic.Size = new System.Drawing.Size(382, 26);
            this.ctrlVarOutputLogic.TabIndex = 139;
            this.ctrlVarOutputLogic.Text = "#OutputLogic#";
            this.ctrlVarOutputLogic.UnitsValue = "Units";
            this.ctrlVarOutputLogic.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarOutputLogic.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Extended;
            this.ctrlVarOutputLogic.WriteValueMode = BaseUI.enumWriteValueMode.WriteValue;
            this.ctrlVarOutputLogic.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarOutputType
            // 
            this.ctrlVarOutputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarOutputType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarOutputType.HelpContextId = null;
            this.ctrlVarOutputType.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.w150;
            this.ctrlVarOutputType.Location = new System.Drawing.Point(0, 60);
            this.ctrlVarOutputType.Name = "ctrlVarOutputType";
            this.ctrlVarOutputType.ShowBorder = false;
            this.ctrlVarOutputType.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.UCF77;
            this.ctrlVarOutputType.Size = new System.Drawing.Size(382, 26);
            this.ctrlVarOutputType.TabIndex = 140;
            this.ctrlVarOutputType.Text = "#OutputType#";
            this.ctrlVarOutputType.UnitsValue = "Units";
            this.ctrlVarOutputType.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarOutputType.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.VarDrivenEnum;
            this.ctrlVarOutputType.WriteValueMode = BaseUI.enumWriteValueMode.WriteValue;
            this.ctrlVarOutputType.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarSwitchPoint1
            // 
            this.ctrlVarSwitchPoint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarSwitchPoint1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarSwitchPoint1.HelpContextId = null;
            this.ctrlVarSwitchPoint1.Location = new System.Drawing.Point(0, 116);
            this.ctrlVarSwitchPoint1.MaxLength = 8;
            this.ctrlVarSwitchPoint1.Name = "ctrlVarSwitchPoint1";
            this.ctrlVarSwitchPoint1.ShowBorder = false;
            this.ctrlVarSwitchPoint1.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.UCF77;
            this.ctrlVarSwitchPoint1.Size = new System.Drawing.Size(314, 26);
            this.ctrlVarSwitchPoint1.TabIndex = 141;
            this.ctrlVarSwitchPoint1.Text = "#SwitchPoint1#";
            this.ctrlVarSwitchPoint1.UnitsValue = "Units";
            this.ctrlVarSwitchPoint1.UnitsVisible = true;
            this.ctrlVarSwitchPoint1.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarSwitchPoint1.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Numeric;
            this.ctrlVarSwitchPoint1.WriteValueMode = BaseUI.enumWriteValueMode.WriteValue;
            this.ctrlVarSwitchPoint1.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarSwitchPoint2
            // 
            this.ctrlVarSwitchPoint2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarSwitchPoint2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarSwitchPoint2.HelpContextId = null;
            this.ctrlVarSwitchPoint2.Location = new System.Drawing.Point(0, 142);
            this.ctrlVarSwitchPoint2.MaxLength = 8;
            this.ctrlVarSwitchPoint2.Name = "ctrlVarSwitchPoint2";
            this.ctrlVarSwitchPoint2.ShowBorder = false;
            this.ctrlVarSwitchPoint2.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.UCF77;
            this.ctrlVarSwitchPoint2.Size = new System.Drawing.Size(314, 26);
            this.ctrlVarSwitchPoint2.TabIndex = 142;
            this.ctrlVarSwitchPoint2.Text = "#SwitchPoint2#";
            this.ctrlVarSwitchPoint2.UnitsValue = "Units";
            this.ctrlVarSwitchPoint2.UnitsVisible = true;
            this.ctrlVarSwitchPoint2.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarSwitchPoint2.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Numeric;
            this.ctrlVarSwitchPoint2.WriteValueMode = BaseUI.enumWriteValueMode.WriteValue;
            this.ctrlVarSwitchPoint2.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarRetroReflectiveModeOffset
            // 
            this.ctrlVarRetroReflectiveModeOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarRetroReflectiveModeOffset.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarRetroReflectiveModeOffset.HelpContextId = null;
            this.ctrlVarRetroReflectiveModeOffset.Location = new System.Drawing.Point(0, 167);
            this.ctrlVarRetroReflectiveModeOffset.MaxLength = 8;
            this.ctrlVarRetroReflectiveModeOffset.Name = "ctrlVarRetroReflectiveModeOffset";
            this.ctrlVarRetroReflectiveModeOffset.ShowBorder = false;
            this.ctrlVarRetroReflectiveModeOffset.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.UCF77;
            this.ctrlVarRetroReflectiveModeOffset.Size = new System.Drawing.Size(314, 32);
            this.ctrlVarRetroReflectiveModeOffset.TabIndex = 143;
            this.ctrlVarRetroReflectiveModeOffset.Text = "#RetroReflective ModeOffset#";
            this.ctrlVarRetroReflectiveModeOffset.UnitsValue = "Units";
            this.ctrlVarRetroReflectiveModeOffset.UnitsVisible = true;
            this.ctrlVarRetroReflectiveModeOffset.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarRetroReflectiveModeOffset.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Numeric;
            this.ctrlVarRetroReflectiveModeOffset.WriteValueMode = BaseUI.enumWriteValueMode.WriteValue;
            this.ctrlVarRetroReflectiveModeOffset.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarSwitchPointHysteresis
            // 
            this.ctrlVarSwitchPointHysteresis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarSwitchPointHysteresis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarSwitchPointHysteresis.HelpContextId = null;
            this.ctrlVarSwitchPointHysteresis.Location = new System.Drawing.Point(0, 198);
            this.ctrlVarSwitchPointHysteresis.Name = "ctrlVarSwitchPointHysteresis";
            this.ctrlVarSwitchPointHysteresis.ShowBorder = false;
            this.ctrlVarSwitchPointHysteresis.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.UCF77;
            this.ctrlVarSwitchPointHysteresis.Size = new System.Drawing.Size(382, 26);
            this.ctrlVarSwitchPointHysteresis.TabIndex = 144;
            this.ctrlVarSwitchPointHysteresis.Text = "#SwitchpointHysteresis#";
            this.ctrlVarSwitchPointHysteresis.UnitsValue = "Units";
            this.ctrlVarSwitchPointHysteresis.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarSwitchPointHysteresis.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Extended;
            this.ctrlVarSwitchPointHysteresis.WriteValueMode = BaseUI.enumWriteValueMode.WriteValue;
            this.ctrlVarSwitchPointHysteresis.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarSwitchOnDelay
            // 
            this.ctrlVarSwitchOnDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarSwitchOnDelay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarSwitchOnDelay.HelpContextId = null;
            this.ctrlVarSwitchOnDelay.Location = new System.Drawing.Point(0, 226);
            this.ctrlVarSwitchOnDelay.MaxLength = 8;
            this.ctrlVarSwitchOnDelay.Name = "ctrlVarSwitchOnDelay";
            this.ctrlVarSwitchOnDelay.ShowBorder = false;
            this.ctrlVarSwitchOnDelay.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.UCF77;
            this.ctrlVarSwitchOnDelay.Size = new System.Drawing.Size(314, 26);
            this.ctrlVarSwitchOnDelay.TabIndex = 145;
            this.ctrlVarSwitchOnDelay.Text = "#SwitchOnDelay#";
            this.ctrlVarSwitchOnDelay.UnitsValue = "Units";
            this.ctrlVarSwitchOnDelay.UnitsVisible = true;
            this.ctrlVarSwitchOnDelay.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarSwitchOnDelay.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Numeric;
            this.ctrlVarSwitchOnDelay.WriteValueMode = BaseUI.enumWriteValueMode.WriteValue;
            this.ctrlVarSwitchOnDelay.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarSwitchOffDelay
            // 
            this.ctrlVarSwitchOffDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarSwitchOffDelay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarSwitchOffDelay.HelpContextId = null;
            this.ctrlVarSwitchOffDelay.Location = new System.Drawing.Point(0, 254);
            this.ctrlVarSwitchOffDelay.MaxLength = 8;
            this.ctrlVarSwitchOffDelay.Name = "ctrlVarSwitchOffDelay";
            this.ctrlVarSwitchOffDelay.ShowBorder = false;
            this.ctrlVarSwitchOffDelay.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.UCF77;
            this.ctrlVarSwitchOffDelay.Size = new System.Drawing.Size(314, 26);
            this.ctrlVarSwitchOffDelay.TabIndex = 146;
            this.ctrlVarSwitchOffDelay.Text = "#SwitchOffDelay#";
            this.ctrlVarSwitchOffDelay.UnitsValue = "Units";
            this.ctrlVarSwitchOffDelay.UnitsVisible = true;
            this.ctrlVarSwitchOffDelay.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarSwitchOffDelay.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Numeric;
            this.ctrlVarSwitchOffDelay.WriteValueMode = BaseUI.enumWriteValueMode.WriteValue;
            this.ctrlVarSwitchOffDelay.WriteVariableName = "VarWriteValue";
            // 
            // btTeachSwitchPoint2
            // 
            this.btTeachSwitchPoint2.HelpContextId = null;
            this.btTeachSwitchPoint2.Location = new System.Drawing.Point(333, 143);
            this.btTeachSwitchPoint2.Name = "btTeachSwitchPoint2";
            this.btTeachSwitchPoint2.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btTeachSwitchPoint2.Size = new System.Drawing.Size(112, 25);
            this.btTeachSwitchPoint2.TabIndex = 148;
            this.btTeachSwitchPoint2.Text = "#Determine#";
            this.btTeachSwitchPoint2.UseVisualStyleBackColor = true;
            this.btTeachSwitchPoint2.ValueColor = System.Drawing.Color.Empty;
            // 
            // btTeachSwitchPoint1
            // 
            this.btTeachSwitchPoint1.HelpContextId = null;
            this.btTeachSwitchPoint1.Location = new System.Drawing.Point(333, 116);
            this.btTeachSwitchPoint1.Name = "btTeachSwitchPoint1";
            this.btTeachSwitchPoint1.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btTeachSwitchPoint1.Size = new System.Drawing.Size(112, 25);
            this.btTeachSwitchPoint1.TabIndex = 149;
            this.btTeachSwitchPoint1.Text = "#Determine#";
            this.btTeachSwitchPoint1.UseVisualStyleBackColor = true;
            this.btTeachSwitchPoint1.ValueColor = System.Drawing.Color.Empty;
            // 
            // ctrlSwitchMode
            // 
            this.ctrlSwitchMode.AccessType = SDKTYPELIBLib.enumSDKAccessType.Hmi;
            this.ctrlSwitchMode.AutoWrite = true;
            this.ctrlSwitchMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlSwitchMode.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.readLabel;
            this.ctrlSwitchMode.Location = new System.Drawing.Point(388, 4);
            this.ctrlSwitchMode.Name = "ctrlSwitchMode";
            this.ctrlSwitchMode.ShowStatus = false;
            this.ctrlSwitchMode.Size = new System.Drawing.Size(287, 80);
            this.ctrlSwitchMode.TabIndex = 150;
            this.ctrlSwitchMode.UseValidity = true;
            // 
            // panelDistance
            // 
            this.panelDistance.BackColor = System.Drawing.Color.Transparent;
            this.panelDistance.Controls.Add(this.ctrlLEDOutput);
            this.panelDistance.Controls.Add(this.lblDistance);
            this.panelDistance.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDistance.Location = new System.Drawing.Point(0, 291);
            this.panelDistance.Name = "panelDistance";
            this.panelDistance.Size = new System.Drawing.Size(716, 41);
            this.panelDistance.TabIndex = 151;
            // 
            // ctrlLEDOutput
            // 
            this.ctrlLEDOutput.AccessType = SDKTYPELIBLib.enumSDKAccessType.Standard;
            this.ctrlLEDOutput.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLEDOutput.Location = new System.Drawing.Point(259, 3);
            this.ctrlLEDOutput.Name = "ctrlLEDOutput";
            this.ctrlLEDOutput.Size = new System.Drawing.Size(37, 35);
            this.ctrlLEDOutput.TabIndex = 1;
            this.ctrlLEDOutput.Value = 0;
            // 
            // lblDistance
            // 
            this.lblDistance.AccessType = SDKTYPELIBLib.enumSDKAccessType.Standard;
            this.lblDistance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(177)))), ((int)(((byte)(192)))));
            this.lblDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDistance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistance.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.w225h38;
            this.lblDistance.Location = new System.Drawing.Point(25, 0);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(228, 41);
            this.lblDistance.TabIndex = 0;
            this.lblDistance.Text = "DISTANCE";
            this.lblDistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDistance.UseMnemonic = false;
            this.lblDistance.WriteValueMode = BaseUI.enumWriteValueMode.WriteValue;
            // 
            // btHelp
            // 
            this.btHelp.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btHelp.HelpContextId = null;
            this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
            this.btHelp.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.controlLabel;
            this.btHelp.Location = new System.Drawing.Point(682, 2);
            this.btHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btHelp.Name = "btHelp";
            this.btHelp.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btHelp.Size = new System.Drawing.Size(33, 33);
            this.btHelp.TabIndex = 152;
            this.btHelp.TabStop = false;
            this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // ctrlDisplayConfigurationOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.panelDistance);
            this.Controls.Add(this.ctrlSwitchMode);
            this.Controls.Add(this.btTeachSwitchPoint1);
            this.Controls.Add(this.btTeachSwitchPoint2);
            this.Controls.Add(this.ctrlVarSwitchOffDelay);
            this.Controls.Add(this.ctrlVarSwitchOnDelay);
            this.Controls.Add(this.ctrlVarSwitchPointHysteresis);
            this.Controls.Add(this.ctrlVarRetroReflectiveModeOffset);
            this.Controls.Add(this.ctrlVarSwitchPoint2);
            this.Controls.Add(this.ctrlVarSwitchPoint1);
            this.Controls.Add(this.ctrlVarOutputType);
            this.Controls.Add(this.ctrlVarOutputLogic);
            this.Controls.Add(this.ctrlVarOutputMode);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplayConfigurationOutput";
            this.Size = new System.Drawing.Size(716, 332);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.ctrlVarOutputMode, 0);
            this.Controls.SetChildIndex(this.ctrlVarOutputLogic, 0);
            this.Controls.SetChildIndex(this.ctrlVarOutputType, 0);
            this.Controls.SetChildIndex(this.ctrlVarSwitchPoint1, 0);
            this.Controls.SetChildIndex(this.ctrlVarSwitchPoint2, 0);
            this.Controls.SetChildIndex(this.ctrlVarRetroReflectiveModeOffset, 0);
            this.Controls.SetChildIndex(this.ctrlVarSwitchPointHysteresis, 0);
            this.Controls.SetChildIndex(this.ctrlVarSwitchOnDelay, 0);
            this.Controls.SetChildIndex(this.ctrlVarSwitchOffDelay, 0);
            this.Controls.SetChildIndex(this.btTeachSwitchPoint2, 0);
            this.Controls.SetChildIndex(this.btTeachSwitchPoint1, 0);
            this.Controls.SetChildIndex(this.ctrlSwitchMode, 0);
            this.Controls.SetChildIndex(this.panelDistance, 0);
            this.panelTop.ResumeLayout(false);
            this.panelDistance.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Each of these fields is created in InitializeComponent, and the constructor then assigns
        /// its variable binding.
        /// </summary>
        private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarOutputLogic;
        private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarOutputType;
        private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarSwitchPoint1;
        private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarSwitchPoint2;
        private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarRetroReflectiveModeOffset;
        private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarSwitchPointHysteresis;
        private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarSwitchOnDelay;
        private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarSwitchOffDelay;
        private BaseButton btTeachSwitchPoint2;
        private BaseButton btTeachSwitchPoint1;
        private SELBERO.PF.UC18GS.UI.Controls.ctrlSwitchMode ctrlSwitchMode;
        private Panel panelDistance;
        private BaseUi.UI.Controls.ctrlLED ctrlLEDOutput;
        private BaseLabel lblDistance;
        private BaseButton btHelp;
        private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarOutputMode;

        public void SetOutput(int output)
        {
        }
    }
}
