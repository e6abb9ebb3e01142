/*
 * Builds a settings page for the first analog output, binding each editor, teach button and value
 * label to a device variable named after a VAR enum member. The constructor lays out the child
 * controls first and then assigns their variable names, which are what connect each control to its
 * value. The voltage and current limit editors are placed at the same positions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.UC18GS.UI.Controls;
using SELBERO.PF.UC18GS.Dtm;
using SDKTYPELIBLib;

namespace SELBERO.PF.UC18GS.UI.Display
{
    #region Class ctrlDisplayConfigurationOutputAnalog

    /// <summary>
    /// Hidden from COM even though the page uses COM-based SDK types.
    /// </summary>
    [ComVisible(false)]
    public class ctrlDisplayConfigurationOutputAnalog : ctrlDisplayUCF77Base
    {
        #region Fields

        private Container components;
        private ctrlUCF77VariableControl ctrlVarOutputType;
        private ctrlUCF77VariableControl ctrlVarSwitchPoint1;
        private ctrlUCF77VariableControl ctrlVarSwitchPoint2;
        private ctrlUCF77VariableControl ctrlVarLowerOutputValueVoltage;
        private ctrlUCF77VariableControl ctrlVarUpperOutputValueVoltage;
        private BaseButton btTeachSwitchPoint2;
        private BaseButton btTeachSwitchPoint1;
        private ctrlSwitchModeAnalog ctrlSwitchModeAnalog;
        private Panel panelDistance;
        private BaseLabel lblDistance;
        private BaseLabel lblVoltage;
        private ctrlUCF77VariableControl ctrlVarLowerOutputValueCurrent;
        private ctrlUCF77VariableControl ctrlVarUpperOutputValueCurrent;
        private BaseButton btHelp;
        private ctrlUCF77VariableControl ctrlVarOutputMode;

        #endregion

        #region Constructor + Destructor

        public ctrlDisplayConfigurationOutputAnalog(string menuname)
            : base(menuname, false, false, "")
        {
            // Must run before the assignments below, because the child control fields stay null
            // until this call creates them.
            InitializeComponent();

            ///////////////////////////////////////////////////////////
            // Setup ContextSensitive Hilfe
            HelpContextId = "html\\SensorOutputConfigurationAnalog.html";
            btHelp.VariableName = VAR.ButtonContextHelp.ToString();
            // The click handler is attached here rather than in the designer code, so regenerating
            // the layout does not drop it.
            this.btHelp.Click += new EventHandler(this.btHelp_Click);
            ///////////////////////////////////////////////////////////

            ctrlVarOutputMode.VariableName = VAR.VarOutputModeAnalog1.ToString();
            ctrlVarOutputType.VariableName = VAR.VarOutputTypeAnalog1.ToString();
            ctrlVarSwitchPoint1.VariableName = VAR.VarNearLimit1.ToString();
            ctrlVarSwitchPoint2.VariableName = VAR.VarFarLimit1.ToString();
            ctrlVarLowerOutputValueVoltage.VariableName = VAR.VarLowerOutputVoltage1.ToString();
            ctrlVarUpperOutputValueVoltage.VariableName = VAR.VarUpperOutputVoltage1.ToString();
            ctrlVarLowerOutputValueCurrent.VariableName = VAR.VarLowerOutputCurrent1.ToString();
            ctrlVarUpperOutputValueCurrent.VariableName = VAR.VarUpperOutputCurrent1.ToString();
            btTeachSwitchPoint1.VariableName = VAR.ButtonTeachNearLimit1.ToString();
            btTeachSwitchPoint2.VariableName = VAR.ButtonTeachFarLimit1.ToString();
            // Bound to the same output mode variable as ctrlVarOutputMode, so the combo box and
            // this control show one shared device value.
            ctrlSwitchModeAnalog.OutputModeVariable = VAR.VarOutputModeAnalog1.ToString();
            lblDistance.VariableName = VAR.VarDistanceText.ToString();
            lblVoltage.VariableName = VAR.VarAnalogOutputText.ToString();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release its own resources.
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

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Each child is added and then moved to child index 0 in turn, so the last one moved,
        /// btHelp, ends up frontmost. The voltage and current limit editors share the positions 170
        /// and 198.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctrlDisplayConfigurationOutputAnalog));
            this.ctrlVarOutputMode = new ctrlUCF77VariableControl();
            this.ctrlVarOutputType = new ctrlUCF77VariableControl();
            this.ctrlVarSwitchPoint1 = new ctrlUCF77VariableControl();
            this.ctrlVarSwitchPoint2 = new ctrlUCF77VariableControl();
            this.ctrlVarLowerOutputValueVoltage = new ctrlUCF77VariableControl();
            this.ctrlVarUpperOutputValueVoltage = new ctrlUCF77VariableControl();
            this.btTeachSwitchPoint2 = new BaseButton();
            this.btTeachSwitchPoint1 = new BaseButton();
            this.ctrlSwitchModeAnalog = new ctrlSwitchModeAnalog();
            this.panelDistance = new Panel();
            this.lblVoltage = new BaseLabel();
            this.lblDistance = new BaseLabel();
            this.ctrlVarLowerOutputValueCurrent = new ctrlUCF77VariableControl();
            this.ctrlVarUpperOutputValueCurrent = new ctrlUCF77VariableControl();
            this.btHelp = new BaseButton();
            this.panelDistance.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Size = new Size(715, 36);
            // 
            // ctrlVarOutputMode
            // 
            this.ctrlVarOutputMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarOutputMode.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarOutputMode.HelpContextId = null;
            this.ctrlVarOutputMode.Location = new Point(0, 4);
            this.ctrlVarOutputMode.Name = "ctrlVarOutputMode";
            this.ctrlVarOutputMode.ShowBorder = false;
            this.ctrlVarOutputMode.ShowEnumItems = enumSDKShowEnumItems.ShowAll;
            this.ctrlVarOutputMode.Size = new Size(382, 26);
            this.ctrlVarOutputMode.TabIndex = 0;
            this.ctrlVarOutputMode.Text = "#OutputMode#";
            this.ctrlVarOutputMode.UnitsValue = "Units";
            this.ctrlVarOutputMode.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarOutputMode.VariableControlType = enumVariableControlType.ComboBox;
            this.ctrlVarOutputMode.WriteValueMode = enumWriteValueMode.Direct;
            this.ctrlVarOutputMode.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarOutputType
            // 
            this.ctrlVarOutputType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarOutputType.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarOutputType.HelpContextId = null;
            this.ctrlVarOutputType.Location = new Point(0, 32);
            this.ctrlVarOutputType.Name = "ctrlVarOutputType";
            this.ctrlVarOutputType.ShowBorder = false;
            this.ctrlVarOutputType.ShowEnumItems = enumSDKShowEnumItems.ShowAll;
            this.ctrlVarOutputType.Size = new Size(382, 26);
            this.ctrlVarOutputType.TabIndex = 1;
            this.ctrlVarOutputType.Text = "#OutputType#";
            this.ctrlVarOutputType.UnitsValue = "Units";
            this.ctrlVarOutputType.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarOutputType.VariableControlType = enumVariableControlType.ComboBox;
            this.ctrlVarOutputType.WriteValueMode = enumWriteValueMode.Direct;
            this.ctrlVarOutputType.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarSwitchPoint1
            // 
            this.ctrlVarSwitchPoint1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarSwitchPoint1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarSwitchPoint1.HelpContextId = null;
            this.ctrlVarSwitchPoint1.Location = new Point(0, 116);
            this.ctrlVarSwitchPoint1.MaxLength = 8;
            this.ctrlVarSwitchPoint1.Name = "ctrlVarSwitchPoint1";
            this.ctrlVarSwitchPoint1.ShowBorder = false;
            this.ctrlVarSwitchPoint1.ShowEnumItems = enumSDKShowEnumItems.ShowAll;
            this.ctrlVarSwitchPoint1.Size = new Size(314, 26);
            this.ctrlVarSwitchPoint1.TabIndex = 2;
            this.ctrlVarSwitchPoint1.Text = "#NearLimit#";
            this.ctrlVarSwitchPoint1.UnitsValue = "Units";
            this.ctrlVarSwitchPoint1.UnitsVisible = true;
            this.ctrlVarSwitchPoint1.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarSwitchPoint1.VariableControlType = enumVariableControlType.TextBox;
            this.ctrlVarSwitchPoint1.WriteValueMode = enumWriteValueMode.Direct;
            this.ctrlVarSwitchPoint1.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarSwitchPoint2
            // 
            this.ctrlVarSwitchPoint2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarSwitchPoint2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarSwitchPoint2.HelpContextId = null;
            this.ctrlVarSwitchPoint2.Location = new Point(0, 142);
            this.ctrlVarSwitchPoint2.MaxLength = 8;
            this.ctrlVarSwitchPoint2.Name = "ctrlVarSwitchPoint2";
            this.ctrlVarSwitchPoint2.ShowBorder = false;
            this.ctrlVarSwitchPoint2.ShowEnumItems = enumSDKShowEnumItems.ShowAll;
            this.ctrlVarSwitchPoint2.Size = new Size(314, 26);
            this.ctrlVarSwitchPoint2.TabIndex = 4;
            this.ctrlVarSwitchPoint2.Text = "#FarLimit#";
            this.ctrlVarSwitchPoint2.UnitsValue = "Units";
            this.ctrlVarSwitchPoint2.UnitsVisible = true;
            this.ctrlVarSwitchPoint2.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarSwitchPoint2.VariableControlType = enumVariableControlType.TextBox;
            this.ctrlVarSwitchPoint2.WriteValueMode = enumWriteValueMode.Direct;
            this.ctrlVarSwitchPoint2.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarLowerOutputValueVoltage
            // 
            this.ctrlVarLowerOutputValueVoltage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarLowerOutputValueVoltage.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLowerOutputValueVoltage.HelpContextId = null;
            this.ctrlVarLowerOutputValueVoltage.Location = new Point(0, 170);
            this.ctrlVarLowerOutputValueVoltage.Name = "ctrlVarLowerOutputValueVoltage";
            this.ctrlVarLowerOutputValueVoltage.ShowBorder = false;
            this.ctrlVarLowerOutputValueVoltage.ShowEnumItems = enumSDKShowEnumItems.ShowAll;
            this.ctrlVarLowerOutputValueVoltage.Size = new Size(314, 26);
            this.ctrlVarLowerOutputValueVoltage.TabIndex = 145;
            this.ctrlVarLowerOutputValueVoltage.Text = "#LowerOutputValue#";
            this.ctrlVarLowerOutputValueVoltage.UnitsValue = "Units";
            this.ctrlVarLowerOutputValueVoltage.UnitsVisible = true;
            this.ctrlVarLowerOutputValueVoltage.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarLowerOutputValueVoltage.VariableControlType = enumVariableControlType.TextBox;
            this.ctrlVarLowerOutputValueVoltage.WriteValueMode = enumWriteValueMode.Direct;
            this.ctrlVarLowerOutputValueVoltage.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarUpperOutputValueVoltage
            // 
            this.ctrlVarUpperOutputValueVoltage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarUpperOutputValueVoltage.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarUpperOutputValueVoltage.HelpContextId = null;
            this.ctrlVarUpperOutputValueVoltage.Location = new Point(0, 198);
            this.ctrlVarUpperOutputValueVoltage.Name = "ctrlVarUpperOutputValueVoltage";
            this.ctrlVarUpperOutputValueVoltage.ShowBorder = false;
            this.ctrlVarUpperOutputValueVoltage.ShowEnumItems = enumSDKShowEnumItems.ShowAll;
            this.ctrlVarUpperOutputValueVoltage.Size = new Size(314, 26);
            this.ctrlVarUpperOutputValueVoltage.TabIndex = 146;
            this.ctrlVarUpperOutputValueVoltage.Text = "#UpperOutputValue#";
            this.ctrlVarUpperOutputValueVoltage.UnitsValue = "Units";
            this.ctrlVarUpperOutputValueVoltage.UnitsVisible = true;
            this.ctrlVarUpperOutputValueVoltage.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarUpperOutputValueVoltage.VariableControlType = enumVariableControlType.TextBox;
            this.ctrlVarUpperOutputValueVoltage.WriteValueMode = enumWriteValueMode.Direct;
            this.ctrlVarUpperOutputValueVoltage.WriteVariableName = "VarWriteValue";
            // 
            // btTeachSwitchPoint2
            // 
            this.btTeachSwitchPoint2.HelpContextId = null;
            this.btTeachSwitchPoint2.Location = new Point(333, 143);
            this.btTeachSwitchPoint2.Name = "btTeachSwitchPoint2";
            this.btTeachSwitchPoint2.ReadOnlyColor = Color.Empty;
            this.btTeachSwitchPoint2.Size = new Size(112, 25);
            this.btTeachSwitchPoint2.TabIndex = 5;
            this.btTeachSwitchPoint2.Text = "#Determine#";
            this.btTeachSwitchPoint2.UseVisualStyleBackColor = true;
            this.btTeachSwitchPoint2.ValueColor = Color.Empty;
            // 
            // btTeachSwitchPoint1
            // 
            this.btTeachSwitchPoint1.HelpContextId = null;
            this.btTeachSwitchPoint1.Location = new Point(333, 116);
            this.btTeachSwitchPoint1.Name = "btTeachSwitchPoint1";
            this.btTeachSwitchPoint1.ReadOnlyColor = Color.Empty;
            this.btTeachSwitchPoint1.Size = new Size(112, 25);
            this.btTeachSwitchPoint1.TabIndex = 3;
            this.btTeachSwitchPoint1.Text = "#Determine#";
            this.btTeachSwitchPoint1.UseVisualStyleBackColor = true;
            this.btTeachSwitchPoint1.ValueColor = Color.Empty;
            // 
            // ctrlSwitchModeAnalog
            // 
            this.ctrlSwitchModeAnalog.AccessType = enumSDKAccessType.ReadWrite;
            this.ctrlSwitchModeAnalog.AutoWrite = true;
            this.ctrlSwitchModeAnalog.BackgroundImageLayout = ImageLayout.None;
            this.ctrlSwitchModeAnalog.LabelUsage = enumSDKLabelUsage.Label;
            this.ctrlSwitchModeAnalog.Location = new Point(388, 4);
            this.ctrlSwitchModeAnalog.Name = "ctrlSwitchModeAnalog";
            this.ctrlSwitchModeAnalog.ShowStatus = false;
            this.ctrlSwitchModeAnalog.Size = new Size(287, 80);
            this.ctrlSwitchModeAnalog.TabIndex = 150;
            this.ctrlSwitchModeAnalog.UseValidity = true;
            // 
            // panelDistance
            // 
            this.panelDistance.BackColor = Color.Transparent;
            this.panelDistance.Controls.Add(this.lblVoltage);
            this.panelDistance.Controls.Add(this.lblDistance);
            this.panelDistance.Dock = DockStyle.Bottom;
            this.panelDistance.Location = new Point(0, 235);
            this.panelDistance.Name = "panelDistance";
            this.panelDistance.Size = new Size(715, 41);
            this.panelDistance.TabIndex = 151;
            // 
            // lblVoltage
            // 
            this.lblVoltage.AccessType = enumSDKAccessType.Read;
            this.lblVoltage.BackColor = Color.FromArgb(77, 177, 192);
            this.lblVoltage.BorderStyle = BorderStyle.FixedSingle;
            this.lblVoltage.Font = new Font("Arial", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVoltage.ForeColor = Color.White;
            this.lblVoltage.LabelType = EnumBaseLabelType.Value;
            this.lblVoltage.Location = new Point(279, 0);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new Size(228, 41);
            this.lblVoltage.TabIndex = 1;
            this.lblVoltage.Text = "VOLTAGE";
            this.lblVoltage.TextAlign = ContentAlignment.MiddleCenter;
            this.lblVoltage.UseMnemonic = false;
            this.lblVoltage.WriteValueMode = enumWriteValueMode.Direct;
            // 
            // lblDistance
            // 
            this.lblDistance.AccessType = enumSDKAccessType.Read;
            this.lblDistance.BackColor = Color.FromArgb(77, 177, 192);
            this.lblDistance.BorderStyle = BorderStyle.FixedSingle;
            this.lblDistance.Font = new Font("Arial", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDistance.LabelType = EnumBaseLabelType.Value;
            this.lblDistance.Location = new Point(24, 0);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new Size(228, 41);
            this.lblDistance.TabIndex = 0;
            this.lblDistance.Text = "DISTANCE";
            this.lblDistance.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDistance.UseMnemonic = false;
            this.lblDistance.WriteValueMode = enumWriteValueMode.Direct;
            // 
            // ctrlVarLowerOutputValueCurrent
            // 
            this.ctrlVarLowerOutputValueCurrent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarLowerOutputValueCurrent.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarLowerOutputValueCurrent.HelpContextId = null;
            this.ctrlVarLowerOutputValueCurrent.Location = new Point(0, 170);
            this.ctrlVarLowerOutputValueCurrent.MaxLength = 8;
            this.ctrlVarLowerOutputValueCurrent.Name = "ctrlVarLowerOutputValueCurrent";
            this.ctrlVarLowerOutputValueCurrent.ShowBorder = false;
            this.ctrlVarLowerOutputValueCurrent.ShowEnumItems = enumSDKShowEnumItems.ShowAll;
            this.ctrlVarLowerOutputValueCurrent.Size = new Size(314, 26);
            this.ctrlVarLowerOutputValueCurrent.TabIndex = 6;
            this.ctrlVarLowerOutputValueCurrent.Text = "#LowerOutputValue#";
            this.ctrlVarLowerOutputValueCurrent.UnitsValue = "Units";
            this.ctrlVarLowerOutputValueCurrent.UnitsVisible = true;
            this.ctrlVarLowerOutputValueCurrent.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarLowerOutputValueCurrent.VariableControlType = enumVariableControlType.TextBox;
            this.ctrlVarLowerOutputValueCurrent.WriteValueMode = enumWriteValueMode.Direct;
            this.ctrlVarLowerOutputValueCurrent.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarUpperOutputValueCurrent
            // 
            this.ctrlVarUpperOutputValueCurrent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctrlVarUpperOutputValueCurrent.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarUpperOutputValueCurrent.HelpContextId = null;
            this.ctrlVarUpperOutputValueCurrent.Location = new Point(0, 198);
            this.ctrlVarUpperOutputValueCurrent.MaxLength = 8;
            this.ctrlVarUpperOutputValueCurrent.Name = "ctrlVarUpperOutputValueCurrent";
            this.ctrlVarUpperOutputValueCurrent.ShowBorder = false;
            this.ctrlVarUpperOutputValueCurrent.ShowEnumItems = enumSDKShowEnumItems.ShowAll;
            this.ctrlVarUpperOutputValueCurrent.Size = new Size(314, 26);
            this.ctrlVarUpperOutputValueCurrent.TabIndex = 7;
            this.ctrlVarUpperOutputValueCurrent.Text = "#UpperOutputValue#";
            this.ctrlVarUpperOutputValueCurrent.UnitsValue = "Units";
            this.ctrlVarUpperOutputValueCurrent.UnitsVisible = true;
            this.ctrlVarUpperOutputValueCurrent.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarUpperOutputValueCurrent.VariableControlType = enumVariableControlType.TextBox;
            this.ctrlVarUpperOutputValueCurrent.WriteValueMode = enumWriteValueMode.Direct;
            this.ctrlVarUpperOutputValueCurrent.WriteVariableName = "VarWriteValue";
            // 
            // btHelp
            // 
            this.btHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btHelp.HelpContextId = null;
            this.btHelp.Image = (Image)resources.GetObject("btHelp.Image");
            this.btHelp.LabelUsage = enumSDKLabelUsage.Text;
            this.btHelp.Location = new Point(680, 2);
            this.btHelp.Margin = new Padding(3, 4, 3, 4);
            this.btHelp.Name = "btHelp";
            this.btHelp.ReadOnlyColor = Color.Empty;
            this.btHelp.Size = new Size(33, 33);
            this.btHelp.TabIndex = 154;
            this.btHelp.TabStop = false;
            this.btHelp.ValueColor = SystemColors.Control;
            // 
            // ctrlDisplayConfigurationOutputAnalog
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.ctrlVarUpperOutputValueCurrent);
            this.Controls.Add(this.ctrlVarLowerOutputValueCurrent);
            this.Controls.Add(this.panelDistance);
            this.Controls.Add(this.ctrlSwitchModeAnalog);
            this.Controls.Add(this.btTeachSwitchPoint1);
            this.Controls.Add(this.btTeachSwitchPoint2);
            this.Controls.Add(this.ctrlVarUpperOutputValueVoltage);
            this.Controls.Add(this.ctrlVarLowerOutputValueVoltage);
            this.Controls.Add(this.ctrlVarSwitchPoint2);
            this.Controls.Add(this.ctrlVarSwitchPoint1);
            this.Controls.Add(this.ctrlVarOutputType);
            this.Controls.Add(this.ctrlVarOutputMode);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplayConfigurationOutputAnalog";
            this.Size = new Size(715, 276);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.ctrlVarOutputMode, 0);
            this.Controls.SetChildIndex(this.ctrlVarOutputType, 0);
            this.Controls.SetChildIndex(this.ctrlVarSwitchPoint1, 0);
            this.Controls.SetChildIndex(this.ctrlVarSwitchPoint2, 0);
            this.Controls.SetChildIndex(this.ctrlVarLowerOutputValueVoltage, 0);
            this.Controls.SetChildIndex(this.ctrlVarUpperOutputValueVoltage, 0);
            this.Controls.SetChildIndex(this.btTeachSwitchPoint2, 0);
            this.Controls.SetChildIndex(this.btTeachSwitchPoint1, 0);
            this.Controls.SetChildIndex(this.ctrlSwitchModeAnalog, 0);
            this.Controls.SetChildIndex(this.panelDistance, 0);
            this.Controls.SetChildIndex(this.ctrlVarLowerOutputValueCurrent, 0);
            this.Controls.SetChildIndex(this.ctrlVarUpperOutputValueCurrent, 0);
            this.Controls.SetChildIndex(this.btHelp, 0);
            this.panelDistance.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties and Methods

        public void SetOutput(int output)
        {

        }

        #endregion
    }

    #endregion
}
