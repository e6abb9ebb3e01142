/*
 * Shows a panel of device-variable editors for sensor evaluation settings, and keeps the small,
 * medium and wide beam-width labels in step with the current beam width. The constructor binds
 * each editor to its variable by name and assigns most of them a help page. Once the base class
 * reports initialisation, an observer on the beam-width variable is registered with the component
 * manager. Its callbacks reach DoOnUpdate on the UI thread, and the value they carry decides which
 * of the three beam-width labels is drawn bold. The temperature compensation status control and
 * its two buttons are created hidden.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CWGenericSDKModule;
using SELBERO.BaseUI.GenericControl;
using SELBERO.DTM.General;


namespace SELBERO.PF.UC18GS.UI.Display
{
    /// <summary>
    /// Summary description for ctrlDisplayConfigurationEvaluation.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute( false )]
    public class ctrlDisplayConfigurationEvaluation : ctrlDisplayUCF77Base, CWGenericSDKModule.IXPObserverCallback
    {
        #region Win Prog. Methods

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private Controls.ctrlUCF77VariableControl ctrlVarMediumBeamWidth;
        private Controls.ctrlUCF77VariableControl ctrlVarSkipTime;
        private Controls.ctrlUCF77VariableControl ctrlVarEchoEvaluation;
        private Controls.ctrlUCF77VariableControl ctrlVarForegroundSuppression;
        private Controls.ctrlUCF77VariableControl ctrlVarTemeratureCompensation;
        private Controls.ctrlUCF77VariableControl ctrlVarEvaluationMethod;
        private Controls.ctrlUCF77VariableControl ctrlVarOperatingTemperature;
        private System.Windows.Forms.Panel panel1;
        private BaseUI.GenericControl.BaseLabel lblViewSelection;
        private BaseUI.GenericControl.BaseRadioButton rdViewSelection1;
        private BaseUI.GenericControl.BaseRadioButton rdViewSelection0;
        private Controls.ctrlUCF77VariableControl ctrlVarSmallBeamWidth;
        private Controls.ctrlUCF77VariableControl ctrlVarWideBeamWidth;
        private Controls.ctrlUCF77VariableControl ctrlVarWeighting;
        private Controls.ctrlUCF77VariableControl ctrlVarAverageSkipCount;
        private Controls.ctrlUCF77VariableControl ctrlVarAllowedDeviation;
        private Controls.ctrlUCF77VariableControl ctrlVarSensorCycleTime;
        private Controls.ctrlUCF77VariableControl ctrlVarBackgroundSuppression;
        private Controls.ctrlUCF77VariableControl ctrlVarPulseLength;
        private BaseUI.GenericControl.BaseButton btHelp;
        private BaseUI.GenericControl.BaseLabel lblSeparator1;
        private BaseUI.GenericControl.BaseLabel lblSeparator;
        private BaseUI.GenericControl.BaseButton btHelp1;
        private BaseUI.GenericControl.BaseButton btHelp2;
        private Controls.ctrlUCF77VariableControl ctrlVarBeamWidth;
        /// <summary>
        /// Copied from the base ComponentManager in OnInitialised, so it stays null until
        /// initialisation has run.
        /// </summary>
        private IXPComponentManager m_ComponentManager;
        private Controls.ctrlUCF77VariableControl ctrlVarTemperatureCompenstationStatus;
        private BaseUI.GenericControl.BaseButton btTemperatureCompenstationInit;
        private BaseUI.GenericControl.BaseButton btTemperatureCompenstationReset;
        /// <summary>
        /// Taken from SDKComponentObserverDesc.GetNextId once per instance. As a string, it is the
        /// key under which the beam-width observer is added. As an int, it is the id DoOnUpdate
        /// compares against, so callbacks for other variables are ignored.
        /// </summary>
        private int m_BeamWidthId;

        #endregion

        
        /// <summary>
        /// The menu variable name goes to the base class as its first argument. The editors'
        /// bindings are set after InitializeComponent, because the designer creates them unbound.
        /// </summary>
        public ctrlDisplayConfigurationEvaluation()
            : base( Dtm.VAR.MenuSensorEvaluation.ToString(), false, false, "" )
        {
            //
            // Required for Win Form Designer support
            //
            InitializeComponent();
            // All three help buttons share the base click handler. This line sets the page for the
            // control itself, while btHelp1 and btHelp2 are given their own pages below. btHelp
            // keeps the null HelpContextId from the designer.
            HelpContextId = "html\\SensorBeamWidth.html";
            btHelp.VariableName = Dtm.VAR.ButtonContextHelp.ToString();
            btHelp.Click += base.btHelp_Click;
            btHelp1.VariableName = Dtm.VAR.ButtonContextHelpEvaluation1.ToString();
            btHelp1.Click += base.btHelp_Click;
            btHelp1.HelpContextId = "html\\SensorEchoEvaluation.html";
            btHelp2.VariableName = Dtm.VAR.ButtonContextHelpEvaluation2.ToString();
            btHelp2.Click += base.btHelp_Click;
            btHelp2.HelpContextId = "html\\SensorConfiguration.html";

            // Both separators and both radio buttons share a variable name. The two radios are
            // told apart only by CheckValue: 1 is set in the designer for rdViewSelection1, and
            // rdViewSelection0 keeps its default.
            lblSeparator.VariableName = Dtm.VAR.LineEvaluationSeparator.ToString();
            lblSeparator1.VariableName = Dtm.VAR.LineEvaluationSeparator.ToString();
            lblViewSelection.VariableName = Dtm.VAR.VarEvaluationViewSelection.ToString();
            rdViewSelection0.VariableName = Dtm.VAR.VarEvaluationViewSelection.ToString();
            rdViewSelection1.VariableName = Dtm.VAR.VarEvaluationViewSelection.ToString();
            // No HelpContextId is assigned to the four beam-width editors, so they keep the null
            // set in the designer.
            ctrlVarBeamWidth.VariableName = Dtm.VAR.VarBeamWidth.ToString();
            ctrlVarSmallBeamWidth.VariableName = Dtm.VAR.VarSmallBeamWidth.ToString();
            ctrlVarMediumBeamWidth.VariableName = Dtm.VAR.VarMediumBeamWidth.ToString();
            ctrlVarWideBeamWidth.VariableName = Dtm.VAR.VarWideBeamWidth.ToString();
            ctrlVarEchoEvaluation.VariableName = Dtm.VAR.VarEchoEvaluation.ToString();
            ctrlVarEchoEvaluation.HelpContextId = "html\\SensorEchoEvaluation.html";
            ctrlVarEvaluationMethod.VariableName = Dtm.VAR.VarEvaluationMethod.ToString();
            ctrlVarEvaluationMethod.HelpContextId = "html\\SensorEchoEvaluation.html";
            ctrlVarWeighting.VariableName = Dtm.VAR.VarWeighting.ToString();
            ctrlVarWeighting.HelpContextId = "html\\SensorEchoEvaluation.html";
            ctrlVarAverageSkipCount.VariableName = Dtm.VAR.VarAverageSkipCount.ToString();
            ctrlVarAverageSkipCount.HelpContextId = "html\\SensorEchoEvaluation.html";
            ctrlVarSkipTime.VariableName = Dtm.VAR.VarSkipTime.ToString();
            ctrlVarSkipTime.HelpContextId = "html\\SensorEchoEvaluation.html";
            ctrlVarAllowedDeviation.VariableName = Dtm.VAR.VarAllowedDeviation.ToString();
            ctrlVarAllowedDeviation.HelpContextId = "html\\SensorEchoEvaluation.html";
            ctrlVarTemeratureCompensation.VariableName = Dtm.VAR.VarTemperatureCompensation.ToString();
            ctrlVarTemeratureCompensation.HelpContextId = "html\\SensorConfiguration.html";
            ctrlVarOperatingTemperature.VariableName = Dtm.VAR.VarOperatingTemperature.ToString();
            ctrlVarOperatingTemperature.HelpContextId = "html\\SensorConfiguration.html";
            ctrlVarForegroundSuppression.VariableName = Dtm.VAR.VarForegroundSuppression.ToString();
            ctrlVarForegroundSuppression.HelpContextId = "html\\SensorConfiguration.html";
            ctrlVarBackgroundSuppression.VariableName = Dtm.VAR.VarBackgroundSuppression.ToString();
            ctrlVarBackgroundSuppression.HelpContextId = "html\\SensorConfiguration.html";
            ctrlVarSensorCycleTime.VariableName = Dtm.VAR.VarSensorCycleTime.ToString();
            ctrlVarSensorCycleTime.HelpContextId = "html\\SensorConfiguration.html";
            ctrlVarPulseLength.VariableName = Dtm.VAR.VarPulseLength.ToString();
            ctrlVarPulseLength.HelpContextId = "html\\SensorConfiguration.html";
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only on an explicit Dispose are the designer components released; the base class is
            // called in both cases.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplayConfigurationEvaluation));
            this.ctrlVarBeamWidth = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarMediumBeamWidth = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarSkipTime = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarEchoEvaluation = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarForegroundSuppression = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarTemeratureCompensation = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarEvaluationMethod = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarOperatingTemperature = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdViewSelection0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdViewSelection1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.lblViewSelection = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.ctrlVarSmallBeamWidth = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarWideBeamWidth = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarWeighting = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarAverageSkipCount = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarAllowedDeviation = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarSensorCycleTime = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarBackgroundSuppression = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.ctrlVarPulseLength = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.lblSeparator1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblSeparator = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.btHelp1 = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btHelp2 = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.ctrlVarTemperatureCompenstationStatus = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
            this.btTemperatureCompenstationInit = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btTemperatureCompenstationReset = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(735, 36);
            // 
            // ctrlVarBeamWidth
            // 
            this.ctrlVarBeamWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarBeamWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarBeamWidth.HelpContextId = null;
            this.ctrlVarBeamWidth.Location = new System.Drawing.Point(0, 60);
            this.ctrlVarBeamWidth.Name = "ctrlVarBeamWidth";
            this.ctrlVarBeamWidth.ShowBorder = false;
            this.ctrlVarBeamWidth.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarBeamWidth.Size = new System.Drawing.Size(382, 26);
            this.ctrlVarBeamWidth.TabIndex = 2;
            this.ctrlVarBeamWidth.Text = "#BeamWidth#";
            this.ctrlVarBeamWidth.UnitsValue = "Units";
            this.ctrlVarBeamWidth.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarBeamWidth.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Enumeration;
            this.ctrlVarBeamWidth.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarBeamWidth.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarMediumBeamWidth
            // 
            this.ctrlVarMediumBeamWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarMediumBeamWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarMediumBeamWidth.HelpContextId = null;
            this.ctrlVarMediumBeamWidth.Location = new System.Drawing.Point(0, 116);
            this.ctrlVarMediumBeamWidth.Name = "ctrlVarMediumBeamWidth";
            this.ctrlVarMediumBeamWidth.ShowBorder = false;
            this.ctrlVarMediumBeamWidth.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarMediumBeamWidth.Size = new System.Drawing.Size(281, 26);
            this.ctrlVarMediumBeamWidth.TabIndex = 4;
            this.ctrlVarMediumBeamWidth.Text = "#MediumBeamWidth#";
            this.ctrlVarMediumBeamWidth.UnitsValue = "Units";
            this.ctrlVarMediumBeamWidth.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarMediumBeamWidth.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Enumeration;
            this.ctrlVarMediumBeamWidth.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarMediumBeamWidth.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarSkipTime
            // 
            this.ctrlVarSkipTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarSkipTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarSkipTime.HelpContextId = null;
            this.ctrlVarSkipTime.Location = new System.Drawing.Point(398, 287);
            this.ctrlVarSkipTime.MaxLength = 8;
            this.ctrlVarSkipTime.Name = "ctrlVarSkipTime";
            this.ctrlVarSkipTime.ShowBorder = false;
            this.ctrlVarSkipTime.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarSkipTime.Size = new System.Drawing.Size(296, 26);
            this.ctrlVarSkipTime.TabIndex = 10;
            this.ctrlVarSkipTime.Text = "#SkipTime#";
            this.ctrlVarSkipTime.UnitsValue = "Units";
            this.ctrlVarSkipTime.UnitsVisible = true;
            this.ctrlVarSkipTime.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarSkipTime.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.EnumerationEdit;
            this.ctrlVarSkipTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarSkipTime.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarEchoEvaluation
            // 
            this.ctrlVarEchoEvaluation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarEchoEvaluation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarEchoEvaluation.HelpContextId = null;
            this.ctrlVarEchoEvaluation.Location = new System.Drawing.Point(0, 198);
            this.ctrlVarEchoEvaluation.Name = "ctrlVarEchoEvaluation";
            this.ctrlVarEchoEvaluation.ShowBorder = false;
            this.ctrlVarEchoEvaluation.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarEchoEvaluation.Size = new System.Drawing.Size(382, 26);
            this.ctrlVarEchoEvaluation.TabIndex = 6;
            this.ctrlVarEchoEvaluation.Text = "#EchoEvaluation#";
            this.ctrlVarEchoEvaluation.UnitsValue = "Units";
            this.ctrlVarEchoEvaluation.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarEchoEvaluation.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Enumeration;
            this.ctrlVarEchoEvaluation.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarEchoEvaluation.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarForegroundSuppression
            // 
            this.ctrlVarForegroundSuppression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarForegroundSuppression.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarForegroundSuppression.HelpContextId = null;
            this.ctrlVarForegroundSuppression.Location = new System.Drawing.Point(0, 402);
            this.ctrlVarForegroundSuppression.MaxLength = 8;
            this.ctrlVarForegroundSuppression.Name = "ctrlVarForegroundSuppression";
            this.ctrlVarForegroundSuppression.ShowBorder = false;
            this.ctrlVarForegroundSuppression.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarForegroundSuppression.Size = new System.Drawing.Size(314, 26);
            this.ctrlVarForegroundSuppression.TabIndex = 13;
            this.ctrlVarForegroundSuppression.Text = "#ForegroundSuppression#";
            this.ctrlVarForegroundSuppression.UnitsValue = "Units";
            this.ctrlVarForegroundSuppression.UnitsVisible = true;
            this.ctrlVarForegroundSuppression.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarForegroundSuppression.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.EnumerationEdit;
            this.ctrlVarForegroundSuppression.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarForegroundSuppression.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarTemeratureCompensation
            // 
            this.ctrlVarTemeratureCompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarTemeratureCompensation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarTemeratureCompensation.HelpContextId = null;
            this.ctrlVarTemeratureCompensation.Location = new System.Drawing.Point(0, 338);
            this.ctrlVarTemeratureCompensation.Name = "ctrlVarTemeratureCompensation";
            this.ctrlVarTemeratureCompensation.ShowBorder = false;
            this.ctrlVarTemeratureCompensation.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarTemeratureCompensation.Size = new System.Drawing.Size(584, 26);
            this.ctrlVarTemeratureCompensation.TabIndex = 12;
            this.ctrlVarTemeratureCompensation.Text = "#TemperatueCompensation#";
            this.ctrlVarTemeratureCompensation.UnitsValue = "Units";
            this.ctrlVarTemeratureCompensation.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarTemeratureCompensation.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Enumeration;
            this.ctrlVarTemeratureCompensation.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarTemeratureCompensation.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarEvaluationMethod
            // 
            this.ctrlVarEvaluationMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarEvaluationMethod.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarEvaluationMethod.HelpContextId = null;
            this.ctrlVarEvaluationMethod.Location = new System.Drawing.Point(0, 226);
            this.ctrlVarEvaluationMethod.Name = "ctrlVarEvaluationMethod";
            this.ctrlVarEvaluationMethod.ShowBorder = false;
            this.ctrlVarEvaluationMethod.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarEvaluationMethod.Size = new System.Drawing.Size(382, 26);
            this.ctrlVarEvaluationMethod.TabIndex = 7;
            this.ctrlVarEvaluationMethod.Text = "#EvaluatrionMethod#";
            this.ctrlVarEvaluationMethod.UnitsValue = "Units";
            this.ctrlVarEvaluationMethod.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarEvaluationMethod.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Enumeration;
            this.ctrlVarEvaluationMethod.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarEvaluationMethod.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarOperatingTemperature
            // 
            this.ctrlVarOperatingTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarOperatingTemperature.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarOperatingTemperature.HelpContextId = null;
            this.ctrlVarOperatingTemperature.Location = new System.Drawing.Point(0, 370);
            this.ctrlVarOperatingTemperature.Name = "ctrlVarOperatingTemperature";
            this.ctrlVarOperatingTemperature.ShowBorder = false;
            this.ctrlVarOperatingTemperature.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarOperatingTemperature.Size = new System.Drawing.Size(314, 26);
            this.ctrlVarOperatingTemperature.TabIndex = 15;
            this.ctrlVarOperatingTemperature.Text = "#OperatingTemperature#";
            this.ctrlVarOperatingTemperature.UnitsValue = "Units";
            this.ctrlVarOperatingTemperature.UnitsVisible = true;
            this.ctrlVarOperatingTemperature.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarOperatingTemperature.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.EnumerationEdit;
            this.ctrlVarOperatingTemperature.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarOperatingTemperature.WriteVariableName = "VarWriteValue";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(244)), ((System.Byte)(247)));
            this.panel1.Controls.Add(this.rdViewSelection0);
            this.panel1.Controls.Add(this.rdViewSelection1);
            this.panel1.Controls.Add(this.lblViewSelection);
            this.panel1.Location = new System.Drawing.Point(24, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(382, 24);
            this.panel1.TabIndex = 154;
            // 
            // rdViewSelection0
            // 
            this.rdViewSelection0.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.AlwaysActive;
            this.rdViewSelection0.Location = new System.Drawing.Point(149, 0);
            this.rdViewSelection0.Name = "rdViewSelection0";
            this.rdViewSelection0.Size = new System.Drawing.Size(123, 24);
            this.rdViewSelection0.TabIndex = 0;
            this.rdViewSelection0.TabStop = true;
            this.rdViewSelection0.Text = "#Reduced#";
            this.rdViewSelection0.UseVisualStyleBackColor = true;
            // 
            // rdViewSelection1
            // 
            this.rdViewSelection1.CheckValue = ((long)(1));
            this.rdViewSelection1.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.AlwaysActive;
            this.rdViewSelection1.Location = new System.Drawing.Point(278, 0);
            this.rdViewSelection1.Name = "rdViewSelection1";
            this.rdViewSelection1.Size = new System.Drawing.Size(104, 24);
            this.rdViewSelection1.TabIndex = 1;
            this.rdViewSelection1.TabStop = true;
            this.rdViewSelection1.Text = "#Advanced#";
            this.rdViewSelection1.UseVisualStyleBackColor = true;
            // 
            // lblViewSelection
            // 
            this.lblViewSelection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewSelection.Location = new System.Drawing.Point(0, 0);
            this.lblViewSelection.Name = "lblViewSelection";
            this.lblViewSelection.Size = new System.Drawing.Size(128, 24);
            this.lblViewSelection.TabIndex = 0;
            this.lblViewSelection.Text = "#ViewSelection#";
            this.lblViewSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblViewSelection.UseMnemonic = false;
            this.lblViewSelection.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            // 
            // ctrlVarSmallBeamWidth
            // 
            this.ctrlVarSmallBeamWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarSmallBeamWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarSmallBeamWidth.HelpContextId = null;
            this.ctrlVarSmallBeamWidth.Location = new System.Drawing.Point(0, 88);
            this.ctrlVarSmallBeamWidth.Name = "ctrlVarSmallBeamWidth";
            this.ctrlVarSmallBeamWidth.ShowBorder = false;
            this.ctrlVarSmallBeamWidth.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarSmallBeamWidth.Size = new System.Drawing.Size(281, 26);
            this.ctrlVarSmallBeamWidth.TabIndex = 3;
            this.ctrlVarSmallBeamWidth.Text = "#SmallBeamWidth#";
            this.ctrlVarSmallBeamWidth.UnitsValue = "Units";
            this.ctrlVarSmallBeamWidth.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarSmallBeamWidth.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Enumeration;
            this.ctrlVarSmallBeamWidth.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarSmallBeamWidth.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarWideBeamWidth
            // 
            this.ctrlVarWideBeamWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarWideBeamWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarWideBeamWidth.HelpContextId = null;
            this.ctrlVarWideBeamWidth.Location = new System.Drawing.Point(0, 144);
            this.ctrlVarWideBeamWidth.Name = "ctrlVarWideBeamWidth";
            this.ctrlVarWideBeamWidth.ShowBorder = false;
            this.ctrlVarWideBeamWidth.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarWideBeamWidth.Size = new System.Drawing.Size(281, 26);
            this.ctrlVarWideBeamWidth.TabIndex = 5;
            this.ctrlVarWideBeamWidth.Text = "#WideBeamWidth#";
            this.ctrlVarWideBeamWidth.UnitsValue = "Units";
            this.ctrlVarWideBeamWidth.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarWideBeamWidth.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Enumeration;
            this.ctrlVarWideBeamWidth.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarWideBeamWidth.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarWeighting
            // 
            this.ctrlVarWeighting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarWeighting.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarWeighting.HelpContextId = null;
            this.ctrlVarWeighting.Location = new System.Drawing.Point(398, 223);
            this.ctrlVarWeighting.Name = "ctrlVarWeighting";
            this.ctrlVarWeighting.ShowBorder = false;
            this.ctrlVarWeighting.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarWeighting.Size = new System.Drawing.Size(296, 32);
            this.ctrlVarWeighting.TabIndex = 8;
            this.ctrlVarWeighting.Text = "#WeightingOfFormer Measurement#";
            this.ctrlVarWeighting.UnitsValue = "Units";
            this.ctrlVarWeighting.UnitsVisible = true;
            this.ctrlVarWeighting.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarWeighting.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.EnumerationEdit;
            this.ctrlVarWeighting.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarWeighting.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarAverageSkipCount
            // 
            this.ctrlVarAverageSkipCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarAverageSkipCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarAverageSkipCount.HelpContextId = null;
            this.ctrlVarAverageSkipCount.Location = new System.Drawing.Point(398, 223);
            this.ctrlVarAverageSkipCount.Name = "ctrlVarAverageSkipCount";
            this.ctrlVarAverageSkipCount.ShowBorder = false;
            this.ctrlVarAverageSkipCount.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarAverageSkipCount.Size = new System.Drawing.Size(296, 32);
            this.ctrlVarAverageSkipCount.TabIndex = 11;
            this.ctrlVarAverageSkipCount.Text = "#EvaluatrionMode#";
            this.ctrlVarAverageSkipCount.UnitsValue = "Units";
            this.ctrlVarAverageSkipCount.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarAverageSkipCount.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Enumeration;
            this.ctrlVarAverageSkipCount.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarAverageSkipCount.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarAllowedDeviation
            // 
            this.ctrlVarAllowedDeviation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarAllowedDeviation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarAllowedDeviation.HelpContextId = null;
            this.ctrlVarAllowedDeviation.Location = new System.Drawing.Point(398, 254);
            this.ctrlVarAllowedDeviation.MaxLength = 8;
            this.ctrlVarAllowedDeviation.Name = "ctrlVarAllowedDeviation";
            this.ctrlVarAllowedDeviation.ShowBorder = false;
            this.ctrlVarAllowedDeviation.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarAllowedDeviation.Size = new System.Drawing.Size(296, 32);
            this.ctrlVarAllowedDeviation.TabIndex = 9;
            this.ctrlVarAllowedDeviation.Text = "#AllowedDeviationTo FormerMeasurement#";
            this.ctrlVarAllowedDeviation.UnitsValue = "Units";
            this.ctrlVarAllowedDeviation.UnitsVisible = true;
            this.ctrlVarAllowedDeviation.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarAllowedDeviation.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.EnumerationEdit;
            this.ctrlVarAllowedDeviation.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarAllowedDeviation.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarSensorCycleTime
            // 
            this.ctrlVarSensorCycleTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarSensorCycleTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarSensorCycleTime.HelpContextId = null;
            this.ctrlVarSensorCycleTime.Location = new System.Drawing.Point(0, 430);
            this.ctrlVarSensorCycleTime.MaxLength = 8;
            this.ctrlVarSensorCycleTime.Name = "ctrlVarSensorCycleTime";
            this.ctrlVarSensorCycleTime.ShowBorder = false;
            this.ctrlVarSensorCycleTime.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarSensorCycleTime.Size = new System.Drawing.Size(314, 26);
            this.ctrlVarSensorCycleTime.TabIndex = 14;
            this.ctrlVarSensorCycleTime.Text = "#SensorCycleTime#";
            this.ctrlVarSensorCycleTime.UnitsValue = "Units";
            this.ctrlVarSensorCycleTime.UnitsVisible = true;
            this.ctrlVarSensorCycleTime.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarSensorCycleTime.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.EnumerationEdit;
            this.ctrlVarSensorCycleTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarSensorCycleTime.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarBackgroundSuppression
            // 
            this.ctrlVarBackgroundSuppression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarBackgroundSuppression.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarBackgroundSuppression.HelpContextId = null;
            this.ctrlVarBackgroundSuppression.Location = new System.Drawing.Point(398, 402);
            this.ctrlVarBackgroundSuppression.MaxLength = 8;
            this.ctrlVarBackgroundSuppression.Name = "ctrlVarBackgroundSuppression";
            this.ctrlVarBackgroundSuppression.ShowBorder = false;
            this.ctrlVarBackgroundSuppression.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarBackgroundSuppression.Size = new System.Drawing.Size(314, 26);
            this.ctrlVarBackgroundSuppression.TabIndex = 16;
            this.ctrlVarBackgroundSuppression.Text = "#BackgroundSuppression#";
            this.ctrlVarBackgroundSuppression.UnitsValue = "Units";
            this.ctrlVarBackgroundSuppression.UnitsVisible = true;
            this.ctrlVarBackgroundSuppression.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarBackgroundSuppression.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.EnumerationEdit;
            this.ctrlVarBackgroundSuppression.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarBackgroundSuppression.WriteVariableName = "VarWriteValue";
            // 
            // ctrlVarPulseLength
            // 
            this.ctrlVarPulseLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarPulseLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarPulseLength.HelpContextId = null;
            this.ctrlVarPulseLength.Location = new System.Drawing.Point(398, 430);
            this.ctrlVarPulseLength.Name = "ctrlVarPulseLength";
            this.ctrlVarPulseLength.ShowBorder = false;
            this.ctrlVarPulseLength.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarPulseLength.Size = new System.Drawing.Size(314, 26);
            this.ctrlVarPulseLength.TabIndex = 17;
            this.ctrlVarPulseLength.Text = "#PulseLength#";
            this.ctrlVarPulseLength.UnitsValue = "Units";
            this.ctrlVarPulseLength.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarPulseLength.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.Enumeration;
            this.ctrlVarPulseLength.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarPulseLength.WriteVariableName = "VarWriteValue";
            // 
            // btHelp
            // 
            this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHelp.HelpContextId = null;
            this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
            this.btHelp.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.DynamicTextHelp;
            this.btHelp.Location = new System.Drawing.Point(700, 2);
            this.btHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btHelp.Name = "btHelp";
            this.btHelp.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btHelp.Size = new System.Drawing.Size(33, 33);
            this.btHelp.TabIndex = 163;
            this.btHelp.TabStop = false;
            this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeparator1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeparator1.Location = new System.Drawing.Point(0, 183);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new System.Drawing.Size(735, 2);
            this.lblSeparator1.TabIndex = 164;
            this.lblSeparator1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSeparator1.UseMnemonic = false;
            this.lblSeparator1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            // 
            // lblSeparator
            // 
            this.lblSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeparator.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeparator.Location = new System.Drawing.Point(0, 323);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(735, 2);
            this.lblSeparator.TabIndex = 165;
            this.lblSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSeparator.UseMnemonic = false;
            this.lblSeparator.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            // 
            // btHelp1
            // 
            this.btHelp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHelp1.HelpContextId = null;
            this.btHelp1.Image = ((System.Drawing.Image)(resources.GetObject("btHelp1.Image")));
            this.btHelp1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.DynamicTextHelp;
            this.btHelp1.Location = new System.Drawing.Point(699, 186);
            this.btHelp1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btHelp1.Name = "btHelp1";
            this.btHelp1.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btHelp1.Size = new System.Drawing.Size(33, 33);
            this.btHelp1.TabIndex = 166;
            this.btHelp1.TabStop = false;
            this.btHelp1.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // btHelp2
            // 
            this.btHelp2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHelp2.HelpContextId = null;
            this.btHelp2.Image = ((System.Drawing.Image)(resources.GetObject("btHelp2.Image")));
            this.btHelp2.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.DynamicTextHelp;
            this.btHelp2.Location = new System.Drawing.Point(699, 326);
            this.btHelp2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btHelp2.Name = "btHelp2";
            this.btHelp2.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btHelp2.Size = new System.Drawing.Size(33, 33);
            this.btHelp2.TabIndex = 167;
            this.btHelp2.TabStop = false;
            this.btHelp2.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // ctrlVarTemperatureCompenstationStatus
            // 
            this.ctrlVarTemperatureCompenstationStatus.AccessType = SDKTYPELIBLib.enumSDKAccessType.Read;
            this.ctrlVarTemperatureCompenstationStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlVarTemperatureCompenstationStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlVarTemperatureCompenstationStatus.HelpContextId = null;
            this.ctrlVarTemperatureCompenstationStatus.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.AlwaysActive;
            this.ctrlVarTemperatureCompenstationStatus.LabelWidth = 230;
            this.ctrlVarTemperatureCompenstationStatus.Location = new System.Drawing.Point(3, 401);
            this.ctrlVarTemperatureCompenstationStatus.MaxLength = 8;
            this.ctrlVarTemperatureCompenstationStatus.Name = "ctrlVarTemperatureCompenstationStatus";
            this.ctrlVarTemperatureCompenstationStatus.ShowBorder = false;
            this.ctrlVarTemperatureCompenstationStatus.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.Value;
            this.ctrlVarTemperatureCompenstationStatus.Size = new System.Drawing.Size(694, 26);
            this.ctrlVarTemperatureCompenstationStatus.TabIndex = 168;
            this.ctrlVarTemperatureCompenstationStatus.Text = "#PowerOnDriftOptimzationMode#";
            this.ctrlVarTemperatureCompenstationStatus.UnitsValue = "Units";
            this.ctrlVarTemperatureCompenstationStatus.UseValidity = false;
            this.ctrlVarTemperatureCompenstationStatus.ValidationVariableName = "VarValidateVariable";
            this.ctrlVarTemperatureCompenstationStatus.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.View;
            this.ctrlVarTemperatureCompenstationStatus.Visible = false;
            this.ctrlVarTemperatureCompenstationStatus.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Always;
            this.ctrlVarTemperatureCompenstationStatus.WriteVariableName = "VarWriteValue";
            // 
            // btTemperatureCompenstationInit
            // 
            this.btTemperatureCompenstationInit.HelpContextId = null;
            this.btTemperatureCompenstationInit.Location = new System.Drawing.Point(30, 430);
            this.btTemperatureCompenstationInit.Name = "btTemperatureCompenstationInit";
            this.btTemperatureCompenstationInit.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btTemperatureCompenstationInit.Size = new System.Drawing.Size(224, 25);
            this.btTemperatureCompenstationInit.TabIndex = 169;
            this.btTemperatureCompenstationInit.Text = "#InitiateOptimization#";
            this.btTemperatureCompenstationInit.UseValidity = false;
            this.btTemperatureCompenstationInit.UseVisualStyleBackColor = true;
            this.btTemperatureCompenstationInit.ValueColor = System.Drawing.Color.Empty;
            this.btTemperatureCompenstationInit.Visible = false;
            // 
            // btTemperatureCompenstationReset
            // 
            this.btTemperatureCompenstationReset.HelpContextId = null;
            this.btTemperatureCompenstationReset.Location = new System.Drawing.Point(260, 430);
            this.btTemperatureCompenstationReset.Name = "btTemperatureCompenstationReset";
            this.btTemperatureCompenstationReset.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btTemperatureCompenstationReset.Size = new System.Drawing.Size(224, 25);
            this.btTemperatureCompenstationReset.TabIndex = 170;
            this.btTemperatureCompenstationReset.Text = "#ResetOptimization#";
            this.btTemperatureCompenstationReset.UseValidity = false;
            this.btTemperatureCompenstationReset.UseVisualStyleBackColor = true;
            this.btTemperatureCompenstationReset.ValueColor = System.Drawing.Color.Empty;
            this.btTemperatureCompenstationReset.Visible = false;
            // 
            // ctrlDisplayConfigurationEvaluation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScroll = true;
            this.Controls.Add(this.btHelp2);
            this.Controls.Add(this.btHelp1);
            this.Controls.Add(this.lblSeparator);
            this.Controls.Add(this.lblSeparator1);
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.ctrlVarPulseLength);
            this.Controls.Add(this.ctrlVarBackgroundSuppression);
            this.Controls.Add(this.ctrlVarSensorCycleTime);
            this.Controls.Add(this.ctrlVarWideBeamWidth);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ctrlVarOperatingTemperature);
            this.Controls.Add(this.ctrlVarTemeratureCompensation);
            this.Controls.Add(this.ctrlVarForegroundSuppression);
            this.Controls.Add(this.ctrlVarEchoEvaluation);
            this.Controls.Add(this.ctrlVarMediumBeamWidth);
            this.Controls.Add(this.ctrlVarBeamWidth);
            this.Controls.Add(this.ctrlVarEvaluationMethod);
            this.Controls.Add(this.ctrlVarSmallBeamWidth);
            this.Controls.Add(this.ctrlVarAverageSkipCount);
            this.Controls.Add(this.ctrlVarSkipTime);
            this.Controls.Add(this.ctrlVarWeighting);
            this.Controls.Add(this.ctrlVarAllowedDeviation);
            this.Controls.Add(this.btTemperatureCompenstationReset);
            this.Controls.Add(this.btTemperatureCompenstationInit);
            this.Controls.Add(this.ctrlVarTemperatureCompenstationStatus);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlDisplayConfigurationEvaluation";
            this.Size = new System.Drawing.Size(735, 465);
            this.Controls.SetChildIndex(this.ctrlVarTemperatureCompenstationStatus, 0);
            this.Controls.SetChildIndex(this.btTemperatureCompenstationInit, 0);
            this.Controls.SetChildIndex(this.btTemperatureCompenstationReset, 0);
            this.Controls.SetChildIndex(this.ctrlVarAllowedDeviation, 0);
            this.Controls.SetChildIndex(this.ctrlVarWeighting, 0);
            this.Controls.SetChildIndex(this.ctrlVarSkipTime, 0);
            this.Controls.SetChildIndex(this.ctrlVarAverageSkipCount, 0);
            this.Controls.SetChildIndex(this.ctrlVarSmallBeamWidth, 0);
            this.Controls.SetChildIndex(this.ctrlVarEvaluationMethod, 0);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.ctrlVarBeamWidth, 0);
            this.Controls.SetChildIndex(this.ctrlVarMediumBeamWidth, 0);
            this.Controls.SetChildIndex(this.ctrlVarEchoEvaluation, 0);
            this.Controls.SetChildIndex(this.ctrlVarForegroundSuppression, 0);
            this.Controls.SetChildIndex(this.ctrlVarTemeratureCompensation, 0);
            this.Controls.SetChildIndex(this.ctrlVarOperatingTemperature, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.ctrlVarWideBeamWidth, 0);
            this.Controls.SetChildIndex(this.ctrlVarSensorCycleTime, 0);
            this.Controls.SetChildIndex(this.ctrlVarBackgroundSuppression, 0);
            this.Controls.SetChildIndex(this.ctrlVarPulseLength, 0);
            this.Controls.SetChildIndex(this.btHelp, 0);
            this.Controls.SetChildIndex(this.lblSeparator1, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btHelp1, 0);
            this.Controls.SetChildIndex(this.btHelp2, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Global Methods

        public void SetOutput(int output)
        {
        }

        #endregion

        #region Overridden methods

        /// <summary>
        /// The observer is registered before base.OnInitialised, and m_ComponentManager must be
        /// captured first because the registration goes through it. The observer watches
        /// VarBeamWidth with ReadWrite access, reports only the OnFocus attribute, and calls back
        /// into this instance through IXPObserverCallback.
        /// </summary>
        protected override void OnInitialised()
        {
            m_ComponentManager = ComponentManager;
            m_BeamWidthId = SDKComponentObserverDesc.GetNextId();
            m_ComponentManager.AddComponent(m_BeamWidthId.ToString(), new CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.ReadWrite, Dtm.VAR.VarBeamWidth.ToString(), this, m_BeamWidthId, 
                new SDKTYPELIBLib.enumSDKStdAttributeObserver[]{SDKTYPELIBLib.enumSDKStdAttributeObserver.OnFocus}));
            base.OnInitialised();
        }

        /// <summary>
        /// Runs only on the UI thread, reached from OnUpdate. It reacts solely to OnFocus updates
        /// carrying m_BeamWidthId; every other combination is ignored.
        /// </summary>
        private void DoOnUpdate( int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue )
        {
            if (( enObserver == SDKTYPELIBLib.enumSDKStdAttributeObserver.OnFocus) && ( iVariable == m_BeamWidthId ))
            {
                bool bNarrow = false;
                bool bMedium = false;
                bool bWide = false;

                // The value is converted with ToolFunctions.ToInt and mapped to one flag. For
                // example, 2 sets bWide, and 1 sets bMedium. Any other result, such as 0 or 7,
                // falls to the default and sets bNarrow.
                switch (ToolFunctions.ToInt(newValue))
                {
                    case 1:
                        bMedium = true;
                        break;

                    case 2:
                        bWide = true;
                        break;

                    default:
                        bNarrow = true;
                        break;

                }


                // Exactly one flag is true after the switch, so exactly one label is bold.
                // Assigning all three also clears the bold left by an earlier value.
                ctrlVarSmallBeamWidth.LabelBold = bNarrow;
                ctrlVarMediumBeamWidth.LabelBold = bMedium;
                ctrlVarWideBeamWidth.LabelBold = bWide;
            }
        }

        /// <summary>
        /// Observer entry point; it may be called from another thread, as the existing comment
        /// notes.
        /// </summary>
        void CWGenericSDKModule.IXPObserverCallback.OnUpdate(
            int iVariable,
            SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver,
            object newValue )
        {
            // Updates that arrive after disposal are dropped, because the labels can no longer be
            // touched and BeginInvoke would have no window to post to.
            if( IsDisposed ) return;

            if ( InvokeRequired )
            {
                // Variable updates come from a callback from another thread,
                // use BeginInvoke to get into the gui thread
                BeginInvoke(new DoOnUpdateDelegate( DoOnUpdate ), new object[]{ iVariable, enObserver, newValue } );
            }
            else
            {
                // Already on the UI thread, so the work runs synchronously.
                DoOnUpdate( iVariable, enObserver, newValue );
            }
        }
        #endregion

        #region Local methods

        /// <summary>
        /// Same signature as DoOnUpdate, so BeginInvoke can pass the three callback arguments
        /// through unchanged as an object array.
        /// </summary>
        private delegate void DoOnUpdateDelegate( int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue );

        #endregion

        
    }
}
