/*
 * Shows live and saved sensor trend data (distance, two switching outputs and an analog output) in
 * a main chart, with an overview chart below it whose draggable scroll area picks the time window
 * the main chart shows. OnInitialised registers one observer per SDK variable, and
 * IXPObserverCallback.OnUpdate hands each notification to DoOnUpdate on the UI thread, which
 * dispatches on the observer id. Live samples arrive as single '|' separated lines and pass
 * through AddDataToTrend, which throttles them by the chosen cycle time and keeps the accepted raw
 * lines in m_TrendList. A multi-line load replaces the trend with every line unthrottled, and the
 * save button writes m_TrendList back out as newline-joined text. ClearTrend resets both charts,
 * the axes and m_TrendList, and runs at start-up, on connection changes, on delete and before a
 * load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SDKTYPELIBLib;
using CWGenericSDKModule;
using SELBERO.Chart;
using SELBERO.Chart.Classes;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using SELBERO.DTM.General;
using SELBERO.PF.UC18GS.Dtm;

namespace SELBERO.PF.UC18GS.UI.Display
{
  /// <summary>
  /// @brief SDK User Control for module Observation
  /// </summary>
  [ComVisible(false)]
  public class ctrlDisplayObservation : ctrlDisplayUCF77Base, IXPObserverCallback
  {
    #region Declarations

    /// <summary>
    /// Dataset names, used as lookup keys with GetDataset; both charts hold a dataset under each
    /// name, so one name reaches the matching curve in either chart.
    /// </summary>
    private const string CCURVE_DISTANCE = "Distance";
    private const string CCURVE_ANALOGOUTPUT = "AnalogOutput";
    private const string CCURVE_OUTPUT1 = "Output1";
    private const string CCURVE_OUTPUT2 = "Output2";

    private const string CYAXIS_DISTANCE = "Distance";
    private const string CYAXIS_OUTPUTANALOG = "AnalogOutput";
    private const string CYAXIS_OUTPUT1 = "Output1";
    private const string CYAXIS_OUTPUT2 = "Output2";

    private const int CANZCURVES = 3;

    /// <summary>
    /// Component manager captured in OnInitialised; the ids below are the observer ids that
    /// DoOnUpdate compares against to tell which variable changed.
    /// </summary>
    IXPComponentManager m_ComponentManager;
    int m_TrendDistanceId;
    int m_TrendOutput1Id;
    int m_TrendOutput2Id;
    int m_TrendOutputAnalogId;
    int m_TrendTimeId;
    int m_MeasurementRangeId;
    int m_FollowModeId;
    int m_TrendDataId;
    int m_TrendDataLoadId;
    /// <summary>
    /// Last raw values seen for the load and live-data variables, so a repeated notification with
    /// the same text is not added or reloaded twice.
    /// </summary>
    string m_LastTrendDataLoad;
    string m_LastTrendData;
    /// <summary>
    /// Set while the chart shows loaded data, so the next live sample clears it before live
    /// plotting resumes.
    /// </summary>
    bool m_DataFromFile;

    /// <summary>
    /// Minimum spacing in milliseconds between accepted live samples, set from the cycle-time index
    /// in DoOnUpdate; 0 disables the spacing check.
    /// </summary>
    int m_TimeIntervall;
    /// <summary>
    /// Timestamp of the last accepted live sample; DateTime.MinValue makes the next sample pass the
    /// interval check.
    /// </summary>
    DateTime m_LastUpdate;
    /// <summary>
    /// Stays 0 until the first positive measurement range arrives; after that, further range values
    /// are ignored.
    /// </summary>
    int m_MeasurementDistance = 0;
    /// <summary>
    /// Order here is the left-to-right order chkTrend_VisibleChanged uses when it packs the visible
    /// checkboxes.
    /// </summary>
    List<BaseCheckBox> m_CheckList = new List<BaseCheckBox>();
    /// <summary>
    /// Raw accepted sample lines, in arrival order; btSave_Click joins these to write the trend
    /// out.
    /// </summary>
    List<string> m_TrendList;

    ChartXAxisDateTime m_XAxis;
    ChartXAxisDateTime m_ScrollXAxis;
    ChartYAxis m_ScrollYAxisDistance;
    ChartYAxis m_YAxisDistance;
    ChartYAxis m_YAxisOutput1;
    ChartYAxis m_YAxisOutput2;
    ChartYAxis m_YAxisAnalogOutput;
    ChartScrollXArea m_ScrollArea;

    #endregion

    #region Construction/Initialization

    /// <summary>
    /// Constructor
    /// </summary>
    public ctrlDisplayObservation()
        : base(VAR.MenuObserve.ToString(), false, false, "")
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();

      // Only the three output checkboxes are packed; the distance checkbox stays fixed and is the
      // starting point for the others.
      m_CheckList.Add(chkTrendOutput1);
      m_CheckList.Add(chkTrendOutput2);
      m_CheckList.Add(chkTrendOutputAnalog);
      
      HelpContextId = "html\\SensorObservation.html";
      btHelp.VariableName = VAR.ButtonContextHelp.ToString();
      this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
      
      btLoggingSettings.VariableName = VAR.ButtonLogSettings.ToString();
      btLoggingStart.VariableName = VAR.ButtonLogStart.ToString();
      btLoggingStop.VariableName = VAR.ButtonLogStop.ToString();
      
      chkTrendMeasurementValue.VariableName = VAR.VarTrendDISTANCE.ToString();
      chkTrendOutput1.VariableName = VAR.VarTrendOUTPUT1.ToString();
      chkTrendOutput2.VariableName = VAR.VarTrendOUTPUT2.ToString();
      chkTrendOutputAnalog.VariableName = VAR.VarTrendOUTPUTANALOG.ToString();
      // Hiding or showing any output checkbox repacks the row so no gap is left.
      chkTrendOutput1.VisibleChanged += chkTrend_VisibleChanged;
      chkTrendOutput2.VisibleChanged += chkTrend_VisibleChanged;
      chkTrendOutputAnalog.VisibleChanged += chkTrend_VisibleChanged;

      btSave.VariableName = VAR.ButtonTrendSave.ToString();
      btOpen.VariableName = VAR.ButtonTrendOpen.ToString();

      chkFollowMode.VariableName = VAR.VarTrendFollowMode.ToString();
      chkFollowMode.WriteValueMode = enumWriteValueMode.Fast;

      ctrlVarMeasureCycle.VariableName = VAR.VarTrendCycleTime.ToString();
      ctrlVarMeasureCycle.ShowEnumItems = enumSDKShowEnumItems.ValueMenu;
      ctrlVarMeasureCycle.WriteValueMode = enumWriteValueMode.Fast;

      lblDistance.VariableName = VAR.VarDistanceText.ToString();
      lblVoltage.VariableName = VAR.VarAnalogOutputText.ToString();
      ctrlLEDOutput1.VariableName = VAR.VarOutput1.ToString();
      ctrlLEDOutput2.VariableName = VAR.VarOutput2.ToString();

      lblLoggingActiveHint.VariableName = VAR.LabelLoggingActive.ToString();

      // Save is wired here rather than in the designer code, unlike Delete.
      btSave.Click += new EventHandler(btSave_Click);
      // Must be created before InitChart, because InitChart ends by calling ClearTrend, which
      // clears this list.
      m_TrendList = new List<string>();

      InitChart();

      // Subscribed after InitializeComponent so the designer's initial visibility settings do not
      // start the blink timer early.
      btLoggingStop.VisibleChanged += new EventHandler(btLoggingStop_VisibleChanged);
    }

    void btLoggingStop_VisibleChanged(object sender, EventArgs e)
    {
      // Each visibility change restarts the blink from the normal Stop image; the timer runs only
      // while the stop button is shown, that is while logging is active.
      btLoggingStop.Image = Properties.Resources.Stop;
      m_LoggingStopHiglight = true;
      timerLoggingStop.Enabled = btLoggingStop.Visible;
    }

    /// <summary>
    /// Dispose
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // Releases the designer-created components, which include both timers.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDisplayObservation));
      this.panelDistance = new System.Windows.Forms.Panel();
      this.lblVoltage = new SELBERO.BaseUI.GenericControl.BaseLabel();
      this.ctrlLEDOutput2 = new SELBERO.PF.BaseUi.UI.Controls.ctrlLED();
      this.ctrlLEDOutput1 = new SELBERO.PF.BaseUi.UI.Controls.ctrlLED();
      this.lblDistance = new SELBERO.BaseUI.GenericControl.BaseLabel();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.ctrlVarMeasureCycle = new SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl();
      this.btDelete = new SELBERO.BaseUI.GenericControl.BaseButton();
      this.chkTrendOutputAnalog = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
      this.chkTrendMeasurementValue = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
      this.btOpen = new SELBERO.BaseUI.GenericControl.BaseButton();
      this.btSave = new SELBERO.BaseUI.GenericControl.BaseButton();
      this.chkTrendOutput2 = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
      this.chkFollowMode = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
      this.chkTrendOutput1 = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
      this.btLoggingSettings = new SELBERO.BaseUI.GenericControl.BaseButton();
      this.btHelp = new SELBERO.BaseUI.GenericControl.BaseButton();
      this.btLoggingStart = new SELBERO.BaseUI.GenericControl.BaseButton();
      this.btLoggingStop = new SELBERO.BaseUI.GenericControl.BaseButton();
      this.timerHintUnload = new System.Windows.Forms.Timer(this.components);
      this.lblLoggingActiveHint = new SELBERO.BaseUI.GenericControl.BaseLabel();
      this.timerLoggingStop = new System.Windows.Forms.Timer(this.components);
      this.chartControl = new SELBERO.Chart.Controls.ChartControl();
      this.chartScrollXControl = new SELBERO.Chart.Controls.ChartControl();
      this.panelDistance.SuspendLayout();
      this.panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelTop
      // 
      this.panelTop.Size = new System.Drawing.Size(508, 36);
      // 
      // panelDistance
      // 
      this.panelDistance.Controls.Add(this.lblVoltage);
      this.panelDistance.Controls.Add(this.ctrlLEDOutput2);
      this.panelDistance.Controls.Add(this.ctrlLEDOutput1);
      this.panelDistance.Controls.Add(this.lblDistance);
      this.panelDistance.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelDistance.Location = new System.Drawing.Point(0, 342);
      this.panelDistance.Name = "panelDistance";
      this.panelDistance.Size = new System.Drawing.Size(733, 41);
      this.panelDistance.TabIndex = 153;
      // 
      // lblVoltage
      // 
      this.lblVoltage.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
      this.lblVoltage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(177)))), ((int)(((byte)(192)))));
      this.lblVoltage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblVoltage.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblVoltage.ForeColor = System.Drawing.Color.White;
      this.lblVoltage.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.LabelValue;
      this.lblVoltage.Location = new System.Drawing.Point(345, 0);
      this.lblVoltage.Name = "lblVoltage";
      this.lblVoltage.Size = new System.Drawing.Size(228, 41);
      this.lblVoltage.TabIndex = 3;
      this.lblVoltage.Text = "VOLTAGE";
      this.lblVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblVoltage.UseMnemonic = false;
      this.lblVoltage.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Fast;
      // 
      // ctrlLEDOutput2
      // 
      this.ctrlLEDOutput2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
      this.ctrlLEDOutput2.BackColor = System.Drawing.Color.Transparent;
      this.ctrlLEDOutput2.Location = new System.Drawing.Point(302, 3);
      this.ctrlLEDOutput2.Name = "ctrlLEDOutput2";
      this.ctrlLEDOutput2.Size = new System.Drawing.Size(37, 35);
      this.ctrlLEDOutput2.TabIndex = 2;
      this.ctrlLEDOutput2.Value = ((byte)(0));
      // 
      // ctrlLEDOutput1
      // 
      this.ctrlLEDOutput1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
      this.ctrlLEDOutput1.BackColor = System.Drawing.Color.Transparent;
      this.ctrlLEDOutput1.Location = new System.Drawing.Point(259, 3);
      this.ctrlLEDOutput1.Name = "ctrlLEDOutput1";
      this.ctrlLEDOutput1.Size = new System.Drawing.Size(37, 35);
      this.ctrlLEDOutput1.TabIndex = 1;
      this.ctrlLEDOutput1.Value = ((byte)(0));
      // 
      // lblDistance
      // 
      this.lblDistance.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
      this.lblDistance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(177)))), ((int)(((byte)(192)))));
      this.lblDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblDistance.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDistance.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.LabelValue;
      this.lblDistance.Location = new System.Drawing.Point(25, 0);
      this.lblDistance.Name = "lblDistance";
      this.lblDistance.Size = new System.Drawing.Size(228, 41);
      this.lblDistance.TabIndex = 0;
      this.lblDistance.Text = "DISTANCE";
      this.lblDistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblDistance.UseMnemonic = false;
      this.lblDistance.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Fast;
      // 
      // panelButtons
      // 
      this.panelButtons.BackColor = System.Drawing.Color.White;
      this.panelButtons.Controls.Add(this.ctrlVarMeasureCycle);
      this.panelButtons.Controls.Add(this.btDelete);
      this.panelButtons.Controls.Add(this.chkTrendOutputAnalog);
      this.panelButtons.Controls.Add(this.chkTrendMeasurementValue);
      this.panelButtons.Controls.Add(this.btOpen);
      this.panelButtons.Controls.Add(this.btSave);
      this.panelButtons.Controls.Add(this.chkTrendOutput2);
      this.panelButtons.Controls.Add(this.chkFollowMode);
      this.panelButtons.Controls.Add(this.chkTrendOutput1);
      this.panelButtons.Controls.Add(this.btLoggingSettings);
      this.panelButtons.Controls.Add(this.btHelp);
      this.panelButtons.Controls.Add(this.btLoggingStart);
      this.panelButtons.Controls.Add(this.btLoggingStop);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelButtons.Location = new System.Drawing.Point(0, 1);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(733, 68);
      this.panelButtons.TabIndex = 160;
      // 
      // ctrlVarMeasureCycle
      // 
      this.ctrlVarMeasureCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ctrlVarMeasureCycle.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlVarMeasureCycle.HelpContextId = null;
      this.ctrlVarMeasureCycle.LabelWidth = 90;
      this.ctrlVarMeasureCycle.Location = new System.Drawing.Point(127, 5);
      this.ctrlVarMeasureCycle.Name = "ctrlVarMeasureCycle";
      this.ctrlVarMeasureCycle.ShowBorder = false;
      this.ctrlVarMeasureCycle.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValueMenu;
      this.ctrlVarMeasureCycle.Size = new System.Drawing.Size(191, 26);
      this.ctrlVarMeasureCycle.StatusVisible = SELBERO.BaseUI.GenericControl.enumStatusVisibilty.Communication;
      this.ctrlVarMeasureCycle.TabIndex = 169;
      this.ctrlVarMeasureCycle.Text = "#MeasureCycle#";
      this.ctrlVarMeasureCycle.UnitsValue = "Units";
      this.ctrlVarMeasureCycle.ValidationVariableName = "VarValidateVariable";
      this.ctrlVarMeasureCycle.VariableControlType = SELBERO.BaseUI.GenericControl.enumVariableControlType.FastComboControl;
      this.ctrlVarMeasureCycle.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Fast;
      this.ctrlVarMeasureCycle.WriteVariableName = "VarWriteValue";
      // 
      // btDelete
      // 
      this.btDelete.BackColor = System.Drawing.Color.White;
      this.btDelete.HelpContextId = null;
      this.btDelete.Image = ((System.Drawing.Image)(resources.GetObject("btDelete.Image")));
      this.btDelete.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.ButtonLabel;
      this.btDelete.Location = new System.Drawing.Point(93, 3);
      this.btDelete.Name = "btDelete";
      this.btDelete.ReadOnlyColor = System.Drawing.Color.Empty;
      this.btDelete.Size = new System.Drawing.Size(28, 28);
      this.btDelete.TabIndex = 168;
      this.btDelete.TabStop = false;
      this.btDelete.UseVisualStyleBackColor = false;
      this.btDelete.ValueColor = System.Drawing.Color.Empty;
      this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
      // 
      // chkTrendOutputAnalog
      // 
      this.chkTrendOutputAnalog.BackColor = System.Drawing.Color.White;
      this.chkTrendOutputAnalog.CheckedBackColor = System.Drawing.Color.Empty;
      this.chkTrendOutputAnalog.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkTrendOutputAnalog.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkTrendOutputAnalog.Location = new System.Drawing.Point(302, 42);
      this.chkTrendOutputAnalog.Name = "chkTrendOutputAnalog";
      this.chkTrendOutputAnalog.ShowToBeWrittenState = false;
      this.chkTrendOutputAnalog.Size = new System.Drawing.Size(177, 20);
      this.chkTrendOutputAnalog.TabIndex = 167;
      this.chkTrendOutputAnalog.Text = "Output 2 (Analog)";
      this.chkTrendOutputAnalog.UncheckedBackColor = System.Drawing.Color.Empty;
      this.chkTrendOutputAnalog.UseVisualStyleBackColor = false;
      this.chkTrendOutputAnalog.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Fast;
      // 
      // chkTrendMeasurementValue
      // 
      this.chkTrendMeasurementValue.BackColor = System.Drawing.Color.White;
      this.chkTrendMeasurementValue.CheckedBackColor = System.Drawing.Color.Empty;
      this.chkTrendMeasurementValue.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkTrendMeasurementValue.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkTrendMeasurementValue.Location = new System.Drawing.Point(5, 42);
      this.chkTrendMeasurementValue.Name = "chkTrendMeasurementValue";
      this.chkTrendMeasurementValue.ShowToBeWrittenState = false;
      this.chkTrendMeasurementValue.Size = new System.Drawing.Size(82, 20);
      this.chkTrendMeasurementValue.TabIndex = 155;
      this.chkTrendMeasurementValue.Text = "Distance";
      this.chkTrendMeasurementValue.UncheckedBackColor = System.Drawing.Color.Empty;
      this.chkTrendMeasurementValue.UseVisualStyleBackColor = false;
      this.chkTrendMeasurementValue.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Fast;
      // 
      // btOpen
      // 
      this.btOpen.BackColor = System.Drawing.Color.White;
      this.btOpen.HelpContextId = null;
      this.btOpen.Image = ((System.Drawing.Image)(resources.GetObject("btOpen.Image")));
      this.btOpen.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.ButtonLabel;
      this.btOpen.Location = new System.Drawing.Point(63, 3);
      this.btOpen.Name = "btOpen";
      this.btOpen.ReadOnlyColor = System.Drawing.Color.Empty;
      this.btOpen.Size = new System.Drawing.Size(28, 28);
      this.btOpen.TabIndex = 164;
      this.btOpen.UseVisualStyleBackColor = false;
      this.btOpen.ValueColor = System.Drawing.Color.Empty;
      // 
      // btSave
      // 
      this.btSave.BackColor = System.Drawing.Color.White;
      this.btSave.HelpContextId = null;
      this.btSave.Image = ((System.Drawing.Image)(resources.GetObject("btSave.Image")));
      this.btSave.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.ButtonLabel;
      this.btSave.Location = new System.Drawing.Point(34, 3);
      this.btSave.Name = "btSave";
      this.btSave.ReadOnlyColor = System.Drawing.Color.Empty;
      this.btSave.Size = new System.Drawing.Size(28, 28);
      this.btSave.TabIndex = 162;
      this.btSave.UseHandling = false;
      this.btSave.UseVisualStyleBackColor = false;
      this.btSave.ValueColor = System.Drawing.Color.Empty;
      // 
      // chkTrendOutput2
      // 
      this.chkTrendOutput2.BackColor = System.Drawing.Color.White;
      this.chkTrendOutput2.CheckedBackColor = System.Drawing.Color.Empty;
      this.chkTrendOutput2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkTrendOutput2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkTrendOutput2.Location = new System.Drawing.Point(204, 42);
      this.chkTrendOutput2.Name = "chkTrendOutput2";
      this.chkTrendOutput2.ShowToBeWrittenState = false;
      this.chkTrendOutput2.Size = new System.Drawing.Size(92, 20);
      this.chkTrendOutput2.TabIndex = 154;
      this.chkTrendOutput2.Text = "Output 2";
      this.chkTrendOutput2.UncheckedBackColor = System.Drawing.Color.Empty;
      this.chkTrendOutput2.UseVisualStyleBackColor = false;
      this.chkTrendOutput2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Fast;
      // 
      // chkFollowMode
      // 
      this.chkFollowMode.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkFollowMode.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.chkFollowMode.Image = ((System.Drawing.Image)(resources.GetObject("chkFollowMode.Image")));
      this.chkFollowMode.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.ButtonLabel;
      this.chkFollowMode.Location = new System.Drawing.Point(5, 3);
      this.chkFollowMode.Name = "chkFollowMode";
      this.chkFollowMode.Size = new System.Drawing.Size(28, 28);
      this.chkFollowMode.TabIndex = 163;
      this.chkFollowMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.chkFollowMode.UncheckedBackColor = System.Drawing.Color.Empty;
      this.chkFollowMode.UseVisualStyleBackColor = false;
      // 
      // chkTrendOutput1
      // 
      this.chkTrendOutput1.BackColor = System.Drawing.Color.White;
      this.chkTrendOutput1.CheckedBackColor = System.Drawing.Color.Empty;
      this.chkTrendOutput1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkTrendOutput1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkTrendOutput1.Location = new System.Drawing.Point(93, 42);
      this.chkTrendOutput1.Name = "chkTrendOutput1";
      this.chkTrendOutput1.ShowToBeWrittenState = false;
      this.chkTrendOutput1.Size = new System.Drawing.Size(105, 20);
      this.chkTrendOutput1.TabIndex = 153;
      this.chkTrendOutput1.Text = "Output 1";
      this.chkTrendOutput1.UncheckedBackColor = System.Drawing.Color.Empty;
      this.chkTrendOutput1.UseVisualStyleBackColor = false;
      this.chkTrendOutput1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Fast;
      // 
      // btLoggingSettings
      // 
      this.btLoggingSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btLoggingSettings.BackColor = System.Drawing.Color.White;
      this.btLoggingSettings.HelpContextId = null;
      this.btLoggingSettings.Location = new System.Drawing.Point(553, 3);
      this.btLoggingSettings.Name = "btLoggingSettings";
      this.btLoggingSettings.ReadOnlyColor = System.Drawing.Color.Empty;
      this.btLoggingSettings.Size = new System.Drawing.Size(135, 40);
      this.btLoggingSettings.TabIndex = 151;
      this.btLoggingSettings.TabStop = false;
      this.btLoggingSettings.Text = "#Settings for data logging#";
      this.btLoggingSettings.UseVisualStyleBackColor = false;
      this.btLoggingSettings.ValueColor = System.Drawing.SystemColors.Control;
      // 
      // btHelp
      // 
      this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btHelp.BackColor = System.Drawing.Color.White;
      this.btHelp.HelpContextId = null;
      this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
      this.btHelp.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.ButtonLabel;
      this.btHelp.Location = new System.Drawing.Point(690, 3);
      this.btHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.btHelp.Name = "btHelp";
      this.btHelp.ReadOnlyColor = System.Drawing.Color.Empty;
      this.btHelp.Size = new System.Drawing.Size(40, 40);
      this.btHelp.TabIndex = 150;
      this.btHelp.TabStop = false;
      this.btHelp.UseVisualStyleBackColor = false;
      this.btHelp.ValueColor = System.Drawing.SystemColors.Control;
      // 
      // btLoggingStart
      // 
      this.btLoggingStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btLoggingStart.BackColor = System.Drawing.Color.White;
      this.btLoggingStart.HelpContextId = null;
      this.btLoggingStart.Image = ((System.Drawing.Image)(resources.GetObject("btLoggingStart.Image")));
      this.btLoggingStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btLoggingStart.Location = new System.Drawing.Point(374, 3);
      this.btLoggingStart.Name = "btLoggingStart";
      this.btLoggingStart.ReadOnlyColor = System.Drawing.Color.Empty;
      this.btLoggingStart.Size = new System.Drawing.Size(178, 40);
      this.btLoggingStart.TabIndex = 152;
      this.btLoggingStart.TabStop = false;
      this.btLoggingStart.Text = "#Start logging#";
      this.btLoggingStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btLoggingStart.UseVisualStyleBackColor = false;
      this.btLoggingStart.ValueColor = System.Drawing.Color.Empty;
      // 
      // btLoggingStop
      // 
      this.btLoggingStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btLoggingStop.BackColor = System.Drawing.Color.White;
      this.btLoggingStop.HelpContextId = null;
      this.btLoggingStop.Image = ((System.Drawing.Image)(resources.GetObject("btLoggingStop.Image")));
      this.btLoggingStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btLoggingStop.Location = new System.Drawing.Point(374, 3);
      this.btLoggingStop.Name = "btLoggingStop";
      this.btLoggingStop.ReadOnlyColor = System.Drawing.Color.Empty;
      this.btLoggingStop.Size = new System.Drawing.Size(178, 40);
      this.btLoggingStop.TabIndex = 156;
      this.btLoggingStop.TabStop = false;
      this.btLoggingStop.Text = "#Stop logging#";
      this.btLoggingStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btLoggingStop.UseVisualStyleBackColor = false;
      this.btLoggingStop.ValueColor = System.Drawing.Color.Empty;
      // 
      // timerHintUnload
      // 
      this.timerHintUnload.Interval = 1500;
      this.timerHintUnload.Tick += new System.EventHandler(this.timerHintUnload_Tick);
      // 
      // lblLoggingActiveHint
      // 
      this.lblLoggingActiveHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblLoggingActiveHint.BackColor = System.Drawing.SystemColors.Info;
      this.lblLoggingActiveHint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblLoggingActiveHint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLoggingActiveHint.Location = new System.Drawing.Point(0, 72);
      this.lblLoggingActiveHint.Name = "lblLoggingActiveHint";
      this.lblLoggingActiveHint.Size = new System.Drawing.Size(730, 54);
      this.lblLoggingActiveHint.TabIndex = 166;
      this.lblLoggingActiveHint.Text = "#MeasureCycle#";
      this.lblLoggingActiveHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblLoggingActiveHint.UseHandling = true;
      this.lblLoggingActiveHint.UseMnemonic = false;
      this.lblLoggingActiveHint.UseValidity = false;
      this.lblLoggingActiveHint.Visible = false;
      this.lblLoggingActiveHint.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Fast;
      // 
      // timerLoggingStop
      // 
      this.timerLoggingStop.Interval = 1000;
      this.timerLoggingStop.Tick += new System.EventHandler(this.timerLoggingStop_Tick);
      // 
      // chartControl
      // 
      this.chartControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.chartControl.ChartAreaBackColor = System.Drawing.Color.Empty;
      this.chartControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chartControl.Location = new System.Drawing.Point(0, 69);
      this.chartControl.Margin = new System.Windows.Forms.Padding(0);
      this.chartControl.Name = "chartControl";
      this.chartControl.Size = new System.Drawing.Size(733, 184);
      this.chartControl.TabIndex = 171;
      // 
      // chartScrollXControl
      // 
      this.chartScrollXControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.chartScrollXControl.ChartAreaBackColor = System.Drawing.Color.Empty;
      this.chartScrollXControl.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.chartScrollXControl.Location = new System.Drawing.Point(0, 253);
      this.chartScrollXControl.Margin = new System.Windows.Forms.Padding(0);
      this.chartScrollXControl.Name = "chartScrollXControl";
      this.chartScrollXControl.Size = new System.Drawing.Size(733, 89);
      this.chartScrollXControl.TabIndex = 170;
      // 
      // ctrlDisplayObservation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScroll = true;
      this.Controls.Add(this.chartControl);
      this.Controls.Add(this.chartScrollXControl);
      this.Controls.Add(this.lblLoggingActiveHint);
      this.Controls.Add(this.panelButtons);
      this.Controls.Add(this.panelDistance);
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "ctrlDisplayObservation";
      this.ShowHeadline = false;
      this.Size = new System.Drawing.Size(733, 383);
      this.Controls.SetChildIndex(this.panelTop, 0);
      this.Controls.SetChildIndex(this.panelDistance, 0);
      this.Controls.SetChildIndex(this.panelButtons, 0);
      this.Controls.SetChildIndex(this.lblLoggingActiveHint, 0);
      this.Controls.SetChildIndex(this.chartScrollXControl, 0);
      this.Controls.SetChildIndex(this.chartControl, 0);
      this.panelDistance.ResumeLayout(false);
      this.panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    private SELBERO.BaseUI.GenericControl.BaseButton btDelete;
    /// <summary>
    /// Fires once after 1500 ms to hide the logging hint shown by PrepareSetInvisible.
    /// </summary>
    private System.Windows.Forms.Timer timerHintUnload;
    private SELBERO.BaseUI.GenericControl.BaseLabel lblLoggingActiveHint;
    private SELBERO.PF.UC18GS.UI.Controls.ctrlUCF77VariableControl ctrlVarMeasureCycle;
    /// <summary>
    /// Ticks every 1000 ms while logging runs, toggling the stop button image.
    /// </summary>
    private System.Windows.Forms.Timer timerLoggingStop;
    private System.Windows.Forms.Panel panelDistance;
    private SELBERO.PF.BaseUi.UI.Controls.ctrlLED ctrlLEDOutput2;
    private SELBERO.PF.BaseUi.UI.Controls.ctrlLED ctrlLEDOutput1;
    private SELBERO.BaseUI.GenericControl.BaseLabel lblDistance;
    private SELBERO.BaseUI.GenericControl.BaseLabel lblVoltage;
    private SELBERO.BaseUI.GenericControl.BaseButton btLoggingStart;
    private SELBERO.BaseUI.GenericControl.BaseButton btLoggingSettings;
    private SELBERO.BaseUI.GenericControl.BaseButton btHelp;
    private SELBERO.BaseUI.GenericControl.BaseCheckBox chkTrendMeasurementValue;
    private SELBERO.BaseUI.GenericControl.BaseCheckBox chkTrendOutput2;
    private SELBERO.BaseUI.GenericControl.BaseCheckBox chkTrendOutput1;
    private SELBERO.BaseUI.GenericControl.BaseButton btLoggingStop;
    private SELBERO.BaseUI.GenericControl.BaseButton btOpen;
    private SELBERO.BaseUI.GenericControl.BaseButton btSave;
    private SELBERO.BaseUI.GenericControl.BaseCheckBox chkFollowMode;
    private System.Windows.Forms.Panel panelButtons;
    private SELBERO.BaseUI.GenericControl.BaseCheckBox chkTrendOutputAnalog;
    /// <summary>
    /// Main chart with visible axes; it is docked to fill the space between the button panel and
    /// the overview chart.
    /// </summary>
    private SELBERO.Chart.Controls.ChartControl chartControl;
    /// <summary>
    /// Overview chart with hidden or zero-width Y axes; it carries the same curves and the
    /// draggable scroll area.
    /// </summary>
    private SELBERO.Chart.Controls.ChartControl chartScrollXControl;

    #endregion

    /// <summary>
    /// Create a new chart with default values
    /// </summary>
    private void InitChart()
    {
      #region Create X-Axis
      // X-Axis
      m_XAxis = new ChartXAxisDateTime("XAxis");    // Neue X-Axis - interner Name
      // Starts in follow mode; DoOnUpdate switches between FollowNewValues and Fixed from the
      // follow-mode variable.
      m_XAxis.NumberOfTickmarks = 10;               // In der X-Achse sind 10 Tick marks
      m_XAxis.ShowTickLines = true;                 // Die Tick marks müssen angzeigt werden
      m_XAxis.Visible = true;                       // Setze X-Axis zum sichtbar, Standard ist eigentlich schon auf True
      m_XAxis.ScaleMode = enumChartScaleMode.FollowNewValues;   // Folge den Werten. Wenn ein neuer Wert gefüllt wird, dann verschiebt X-Axis

      this.chartControl.AddXAxis(m_XAxis);          // Füge diese X-Axis dem Chart hinzu

      // X-Axis
      m_ScrollXAxis = new ChartXAxisDateTime("XAxis");    // Neue X-Axis - interner Name
      m_ScrollXAxis.ShowTickLines = false;                 // Keine Tick lines
      m_ScrollXAxis.Visible = true;                       // Setze X-Axis zum sichtbar, Standard ist eigentlich schon auf True
      // The overview axis scales automatically so it can span the whole trend while the main axis
      // shows only a window.
      m_ScrollXAxis.ScaleMode = enumChartScaleMode.Auto;

      this.chartScrollXControl.AddXAxis(m_ScrollXAxis);          // Füge diese X-Axis dem Chart hinzu
      #endregion

      #region Y-Axis

      #region Distance Y-Axis

      // Create new Y-Axis for the distance
      m_YAxisDistance = new ChartYAxis("YAxisDistance");
      // Set the legend
      m_YAxisDistance.Legend = "Distance [mm]";
      // Debug: Can change the position of the legend runtime
      m_YAxisDistance.LegendPosition = Chart.Classes.Internal.enumChartLegendPosition.Left;
      // Show tick marks with an offset of 200 between two marks
      m_YAxisDistance.ShowTickMarks = true;
      m_YAxisDistance.TickmarkOffset = 200;
      // Set the minimal value of the Y-Axis to 0
      m_YAxisDistance.MinValue = 0.0f;
      // Set the maximal value of the Y-Axis to 1000
      m_YAxisDistance.MaxValue = 1000.0f;
      // Set the width of the Y-Axis
      m_YAxisDistance.AxisWidth = 40;

      // Rotate the tick mark text
      m_YAxisDistance.TicMarcRotateText = true;

      // Distance values also appear in the overview chart; its copy of this axis has zero width
      // and no tick marks.
      m_YAxisDistance.ScrollArea = true;
        
      m_YAxisDistance.Visible = true;
      // Set the color of the Y-Axis
      m_YAxisDistance.Color = Color.FromArgb(0, 153, 255);

      // Add the Y-Axis to the chart
      chartControl.AddYAxis(m_YAxisDistance);

      // Main-chart distance curve; AddDataToTrend finds it again by the CCURVE_DISTANCE name.
      ChartDataset ds = new ChartDataset(CCURVE_DISTANCE, m_XAxis, m_YAxisDistance);
      ds.Color = m_YAxisDistance.Color;
      ds.ChartType = enumChartType.Line;
      chartControl.AddDataset(ds);

      // Create new Y-Axis for the distance in the scroll chart
      m_ScrollYAxisDistance = new ChartYAxis("YAxisDistance");
      // No tick marks
      m_ScrollYAxisDistance.NumberOfTickmarks = 0;
      // Set the width of the Y-Axis
      m_ScrollYAxisDistance.AxisWidth = 0;

      m_ScrollYAxisDistance.Visible = true;
      m_ScrollYAxisDistance.MinValue = 0.0f;
      m_ScrollYAxisDistance.MaxValue = 1000.0f;
      m_ScrollYAxisDistance.ShowTickMarks = false;
      // Set the color of the Y-Axis
      m_ScrollYAxisDistance.Color = m_YAxisDistance.Color;

      // Add the Y-Axis to the chart
      chartScrollXControl.AddYAxis(m_ScrollYAxisDistance);

      // The overview dataset reuses the curve name; AddDataToTrend later gives it the main
      // dataset's value list after every added value.
      ds = new ChartDataset(CCURVE_DISTANCE, m_ScrollXAxis, m_ScrollYAxisDistance);
      ds.Color = m_YAxisDistance.Color;
      ds.ChartType = enumChartType.Line;
      chartScrollXControl.AddDataset(ds);

      #endregion
      #region Output1 Y-Axis

      // Create new Y-Axis for switching output 1
      m_YAxisOutput1 = new ChartYAxis("YAxisOutput1");
      // Set the legend
      m_YAxisOutput1.Legend = "Switching Signal 1";
      // Debug: Can change the position of the legend runtime
      m_YAxisOutput1.LegendPosition = Chart.Classes.Internal.enumChartLegendPosition.Left;
      // Only 0 and 1 are labelled, since the switching outputs carry binary states.
      m_YAxisOutput1.AxisTickmarks = new Dictionary<float, string>();
      m_YAxisOutput1.AxisTickmarks.Add(0.0f, "0");
      m_YAxisOutput1.AxisTickmarks.Add(1.0f, "1");
      // Show tick marks
      m_YAxisOutput1.ShowTickMarks = true;
      // Set the minimal value of the Y-Axis to -0.2
      m_YAxisOutput1.MinValue = -0.2f;
      // Set the maximal value of the Y-Axis to 1.2
      m_YAxisOutput1.MaxValue = 1.2f;
      // Set the width of the Y-Axis
      m_YAxisOutput1.AxisWidth = 35;
      // Set the position of the axis
      m_YAxisOutput1.AxisPosition = enumYAxisPosition.Right;
      // Set the color of the Y-Axis
      m_YAxisOutput1.Color = Color.FromArgb(0,102,0);

      // Tick lines for output 1 are drawn across the plot area.
      m_YAxisOutput1.ShowTickLines = true;

      // Add the Y-Axis to the chart
      chartControl.AddYAxis(m_YAxisOutput1);

      ds = new ChartDataset(CCURVE_OUTPUT1, m_XAxis, m_YAxisOutput1);
      ds.Color = Color.FromArgb(0, 102, 0);
      ds.ChartType = enumChartType.Line;
      chartControl.AddDataset(ds);
      #endregion
      #region Output2 Y-Axis

      // Create new Y-Axis for switching output 2
      m_YAxisOutput2 = new ChartYAxis("YAxisOutput2");
      // Set the legend
      m_YAxisOutput2.Legend = "Switching Signal 2";
      // Debug: Can change the position of the legend runtime
      m_YAxisOutput2.LegendPosition = Chart.Classes.Internal.enumChartLegendPosition.Left;
      // Show tick marks
      m_YAxisOutput2.AxisTickmarks = new Dictionary<float, string>();
      // Output 2 uses a wider range than output 1 (-0.4..1.4 against -0.2..1.2), so the same state
      // sits at a different height. A value of 1 lies at (1+0.2)/1.4 ≈ 0.86 of the height on
      // output 1 but (1+0.4)/1.8 ≈ 0.78 on output 2; 0 lies at about 0.14 and 0.22.
      m_YAxisOutput2.AxisTickmarks.Add(0.0f, "0");
      m_YAxisOutput2.AxisTickmarks.Add(1.0f, "1");
      m_YAxisOutput2.ShowTickMarks = true;
      // Set the minimal value of the Y-Axis to -0.4
      m_YAxisOutput2.MinValue = -0.4f;
      // Set the maximal value of the Y-Axis to 1.4
      m_YAxisOutput2.MaxValue = 1.4f;
      // Set the width of the Y-Axis
      m_YAxisOutput2.AxisWidth = 35;
      // Set the position of the axis
      m_YAxisOutput2.AxisPosition = enumYAxisPosition.Right;
      // Set the color of the Y-Axis
      m_YAxisOutput2.Color = Color.FromArgb(255, 0, 255);

      m_YAxisOutput2.ShowTickLines = true;

      // Add the Y-Axis to the chart
      chartControl.AddYAxis(m_YAxisOutput2);

      ds = new ChartDataset(CCURVE_OUTPUT2, m_XAxis, m_YAxisOutput2);
      ds.Color = Color.FromArgb(255, 0, 255);
      ds.ChartType = enumChartType.Line;
      chartControl.AddDataset(ds);
      #endregion
      #region Signale Y-Axis

      // Create new hidden Y-Axis for the switching outputs in the scroll chart
      ChartYAxis ydObserve = new ChartYAxis("YAxisOutput");
      // In the overview chart, both switching outputs share this single hidden axis, which copies
      // output 1's range, so their traces coincide there.
      ydObserve.Visible = false;
      ydObserve.MinValue = m_YAxisOutput1.MinValue;
      ydObserve.MaxValue = m_YAxisOutput1.MaxValue;
      ydObserve.Color = m_YAxisOutput1.Color;

      // Add the Y-Axis to the chart
      ChartYAxis ym = ydObserve;
      chartScrollXControl.AddYAxis(ym);

      ds = new ChartDataset(CCURVE_OUTPUT1, m_ScrollXAxis, ym);
      ds.Color = m_YAxisOutput1.Color;
      ds.ChartType = enumChartType.Line;
      chartScrollXControl.AddDataset(ds);

      // The output 2 overview curve keeps its own magenta colour, although it is drawn on the
      // shared axis.
      ds = new ChartDataset(CCURVE_OUTPUT2, m_ScrollXAxis, ym);
      ds.Color = Color.FromArgb(255, 0, 255);
      ds.ChartType = enumChartType.Line;
      chartScrollXControl.AddDataset(ds);
      #endregion
      #region Analog1 Y-Axis

      // Create new Y-Axis for the analog output
      m_YAxisAnalogOutput = new ChartYAxis("YAxisAnalogOutput");
      // Set the legend
      m_YAxisAnalogOutput.Legend = "Analog output [mA/V]";
      // Debug: Can change the position of the legend runtime
      m_YAxisAnalogOutput.LegendPosition = Chart.Classes.Internal.enumChartLegendPosition.Left;
      // Set the minimal value of the Y-Axis to 0
      m_YAxisAnalogOutput.MinValue = 0.0f;
      // Set the maximal value of the Y-Axis to 20
      m_YAxisAnalogOutput.MaxValue = 20.0f;
      // Set the width of the Y-Axis
      m_YAxisAnalogOutput.AxisWidth = 40;
      // Over the 0..20 range, an offset of 5 gives marks at 0, 5, 10, 15 and 20.
      m_YAxisAnalogOutput.TickmarkOffset = 5;
      // Set the position of the axis
      m_YAxisAnalogOutput.AxisPosition = enumYAxisPosition.Right;
      m_YAxisAnalogOutput.TicMarcRotateText = true;
      // Set the color of the Y-Axis
      m_YAxisAnalogOutput.Color = Color.FromArgb(255,153,0);

      m_YAxisAnalogOutput.ShowTickLines = true;
      m_YAxisAnalogOutput.ScrollArea = true;
      // Add the Y-Axis to the chart
      chartControl.AddYAxis(m_YAxisAnalogOutput);

      ds = new ChartDataset(CCURVE_ANALOGOUTPUT, m_XAxis, m_YAxisAnalogOutput);
      ds.Color = m_YAxisAnalogOutput.Color;
      ds.ChartType = enumChartType.Line;
      chartControl.AddDataset(ds);

      // Hidden overview axis for the analog curve, copying the main analog axis range of 0..20.
      ChartYAxis ydSignal2 = new ChartYAxis("YAxisSignal2");
      ydSignal2.Visible = false;
      ydSignal2.MinValue = m_YAxisAnalogOutput.MinValue;
      ydSignal2.MaxValue = m_YAxisAnalogOutput.MaxValue;
      ydSignal2.Color = m_YAxisAnalogOutput.Color;

      ym = ydSignal2;
      chartScrollXControl.AddYAxis(ym);

      ds = new ChartDataset(CCURVE_ANALOGOUTPUT, m_ScrollXAxis, ym);
      ds.Color = m_YAxisAnalogOutput.Color;
      ds.ChartType = enumChartType.Line;
      chartScrollXControl.AddDataset(ds);
      #endregion
      #endregion
      #region Create Scroll Area
      chartScrollXControl.ChartAreaBackColor = Color.FromArgb(240,240,240);

      // The scroll area works in the overview X axis's time units; it stays hidden until data or a
      // load sets a range.
      m_ScrollArea = new ChartScrollXArea("ScrollArea", m_ScrollXAxis);
      m_ScrollArea.Visible = false;
      chartScrollXControl.AddUserArea(m_ScrollArea);
      // Dragging the scroll area drives the main X axis through ScrollArea_RangeChanged.
      m_ScrollArea.RangeChanged += new EventHandler(ScrollArea_RangeChanged);
      #endregion

      // Must run last, because it needs both X axes, the scroll area and every dataset to exist.
      ClearTrend();
    }

    /// <summary>
    /// Add new trend data
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    private DateTime AddDataToTrend(string data, bool fromfile)
    {
      // Returned unchanged when the line is too short or its timestamp fails to parse; callers
      // treat MinValue as "no sample".
      DateTime datetime = DateTime.MinValue;
 
      //  timestamp | distance | output 1 | output 2 | (output analog)

      string[] values = data.Split('|');

      // A line needs at least five fields (timestamp plus four values); fields beyond the fifth
      // are ignored.
      if (values.Length >= 5)
      {
        datetime = DateTime.MinValue;
        try
        {
          // The timestamp must match the pattern exactly, with milliseconds; any mismatch throws,
          // is swallowed, and leaves datetime at MinValue, so the line is skipped.
          datetime = DateTime.ParseExact(values[0], "yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
        }
        catch
        {
        }
        if (datetime > DateTime.MinValue)
        {
          bool ok=true;
          // Loaded lines bypass the throttle. A live sample with exactly the last accepted
          // timestamp also skips the interval check and is plotted.
          if (!fromfile && m_LastUpdate != datetime)
          {
            // Example with a 500 ms interval: if the last accepted sample was at 00.000 s, a
            // sample at 00.300 s (300 < 500) is dropped, and one at 00.600 s is kept and becomes
            // the new m_LastUpdate. After a reset to MinValue, the difference is huge, so the next
            // sample always passes.
            if (datetime.Subtract(m_LastUpdate).TotalMilliseconds < m_TimeIntervall)
              ok = false;
            else
            {
              m_LastUpdate = datetime;
            }
          }
          if (ok)
          {
            // 0..4 values between | ,use 1..4 for Y-Axis and dataset
            for (int i = 1; i < 5; i++)
            {
              string ds;
              // Maps fields to curves in the order the code uses: field 1 to Output1, 2 to
              // Output2, 3 to Distance, 4 to AnalogOutput.
              switch (i)
              {
                default: ds = ""; ok = false; break;
                case 1: ds = CCURVE_OUTPUT1; break;
                case 2: ds = CCURVE_OUTPUT2; break;
                case 3: ds = CCURVE_DISTANCE; break;
                case 4: ds = CCURVE_ANALOGOUTPUT; break;
              }
              if (!ok)
                break;
              float val = 0.0f;
              try
              {
                // Values are parsed with the invariant culture, so the decimal separator is '.'. A
                // bad value stops the loop; values already added for earlier fields stay in the
                // charts, but the line is not stored in m_TrendList.
                val = float.Parse(values[i], System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
              }
              catch
              {
                ok = false;
                break;
              }
              ChartDataset chartset = this.chartControl.GetDataset(ds);
              ChartDataset chartsetscroll = this.chartScrollXControl.GetDataset(ds);
              // Checked per dataset, so the window is reset for each curve that is still empty,
              // even within one line. The window starts at the current clock time and ends two
              // minutes after the sample's timestamp.
              if (chartset.ValueList.Count == 0)
              {
                DateTime nowtime = DateTime.Now;
 
                // First data received, set x axis
                m_XAxis.SetRange(nowtime, datetime.AddMinutes(2));
                // The overview axis mirrors the main axis's new range, and the scroll area shows
                // the same window.
                this.m_ScrollXAxis.SetRange(m_XAxis.MinValue, m_XAxis.MaxValue);
                this.m_ScrollArea.SetRange(nowtime, datetime.AddMinutes(2)); 
                this.m_ScrollArea.Visible = true;
              }
              // Records the main axis end before adding; if adding the value moved the axis
              // (follow mode), the scroll area is shifted to match.
              DateTime dtOld = this.m_XAxis.MaxValue;
              chartset.AddValue(datetime, val);
              // Keeps the overview curve showing the same points as the main curve.
              chartsetscroll.SetValueList(chartset.ValueList);
              if (dtOld < this.m_XAxis.MaxValue)
                m_ScrollArea.SetRange(this.m_XAxis.MinValue, this.m_XAxis.MaxValue);

            }
            // Only lines whose four values all parsed are stored for saving.
            if (ok)
              m_TrendList.Add(data);
          }
        }
      }
      return datetime;
    }

    /// <summary>
    /// Reset trend
    /// </summary>
    private void ClearTrend()
    {
      // Empties every curve in both charts.
      foreach (ChartDataset dset in chartControl.DatasetList)
      {
        dset.ClearValues();
      }
      foreach (ChartDataset dset in chartScrollXControl.DatasetList)
      {
        dset.ClearValues();
      }

      DateTime nowtime = DateTime.Now;
      
      // Resets to an empty two-minute window starting now; the scroll area stays hidden until new
      // data arrives.
      this.m_XAxis.SetRange(nowtime, nowtime.AddMinutes(2));
      this.m_ScrollXAxis.SetRange(m_XAxis.MinValue, m_XAxis.MaxValue);
      this.m_ScrollArea.Visible = false; 

      // After a clear, a save writes an empty string.
      m_TrendList.Clear();
    }

    /// <summary>
    /// Nullable so that the first connection state reported always counts as a change.
    /// </summary>
    private enumSDKConnectionState? m_ConnectState;

    /// <summary>
    /// ConnectionChange event
    /// </summary>
    /// <param name="newstate"></param>
    protected override void OnConnectionStatusChange(enumSDKConnectionState newstate)
    {
      base.OnConnectionStatusChange(newstate);
      // Repeated reports of the same state do nothing; any change to a state other than
      // disconnected wipes the trend, so a disconnect keeps the old data on screen.
      if (newstate != m_ConnectState)
      {
        m_ConnectState = newstate;
        if (newstate != enumSDKConnectionState.FSConnState_Disconnected)
          ClearTrend();
      }
    }

    /// <summary>
    /// make overlays visible
    /// </summary>
    /// <returns></returns>
    public override bool PrepareSetInvisible()
    {
      // While logging runs (the stop button is visible), shows the hint for 1500 ms and returns
      // false instead of the base result.
      bool ret = base.PrepareSetInvisible();

      if (btLoggingStop.Visible)
      {
        lblLoggingActiveHint.Visible = true;
        timerHintUnload.Enabled = true;
        ret = false;
      }
      return ret;
    }

    /// <summary>
    /// Resize
    /// </summary>
    /// <param name="e"></param>
    protected override void OnResize(EventArgs e)
    {
      // always to have the value displays visible
      if (panelDistance != null)
      {
        // Pins the value panel to the bottom of the visible area, or of the scroll minimum when
        // the control is smaller. Example: Height 500 with a 41-pixel panel gives Top 459; Height
        // 300 with a minimum height of 400 gives Top 359.
        if (this.Height > this.AutoScrollMinSize.Height)
          panelDistance.Top = this.Height - panelDistance.Height;
        else
          panelDistance.Top = this.AutoScrollMinSize.Height - panelDistance.Height;
      }

      base.OnResize(e);
    }

    #endregion

    /// <summary>
    /// predeclarationForDelegate
    /// </summary>
    /// <param name="iVariable"></param>
    /// <param name="enObserver"></param>
    /// <param name="newValue"></param>
    delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

    /// <summary>
    /// componentmanager initialized
    /// </summary>
    protected override void OnInitialised()
    {
      // Observers must be registered before base.OnInitialised runs at the end.
      m_ComponentManager = ComponentManager;

      // Each observer gets a fresh id from GetNextId; DoOnUpdate tells variables apart only by
      // these ids, so each field must keep the id it was registered with.
      m_TrendDistanceId = SDKComponentObserverDesc.GetNextId();
      m_ComponentManager.AddComponent(
        m_TrendDistanceId.ToString(),
        new CWSingleObserver(enumSDKAccessType.SDKACCESS_WRITE, VAR.VarTrendDISTANCE.ToString(),
          this, m_TrendDistanceId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVE_VALUE }));
      m_FollowModeId = SDKComponentObserverDesc.GetNextId();
      m_ComponentManager.AddComponent(
        m_FollowModeId.ToString(),
        new CWSingleObserver(enumSDKAccessType.SDKACCESS_WRITE, VAR.VarTrendFollowMode.ToString(),
          this, m_FollowModeId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVE_VALUE }));

      m_TrendOutput1Id = SDKComponentObserverDesc.GetNextId();
      m_ComponentManager.AddComponent(
        m_TrendOutput1Id.ToString(),
        new CWSingleObserver(enumSDKAccessType.SDKACCESS_WRITE, VAR.VarTrendOUTPUT1.ToString(),
          this, m_TrendOutput1Id, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVE_VALUE }));
      m_TrendOutput2Id = SDKComponentObserverDesc.GetNextId();
      m_ComponentManager.AddComponent(
        m_TrendOutput2Id.ToString(),
        new CWSingleObserver(enumSDKAccessType.SDKACCESS_WRITE, VAR.VarTrendOUTPUT2.ToString(),
          this, m_TrendOutput2Id, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVE_VALUE }));
      m_TrendOutputAnalogId = SDKComponentObserverDesc.GetNextId();
      m_ComponentManager.AddComponent(
        m_TrendOutputAnalogId.ToString(),
        new CWSingleObserver(enumSDKAccessType.SDKACCESS_WRITE, VAR.VarTrendOUTPUTANALOG.ToString(),
          this, m_TrendOutputAnalogId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVE_VALUE }));

      // The live sample line is observed with read access; the other variables use write access.
      m_TrendDataId = SDKComponentObserverDesc.GetNextId();
      m_ComponentManager.AddComponent(
        m_TrendDataId.ToString(),
        new CWSingleObserver(enumSDKAccessType.SDKACCESS_READ, VAR.VarTrendData.ToString(),
          this, m_TrendDataId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVE_VALUE }));

      m_TrendDataLoadId = SDKComponentObserverDesc.GetNextId();
      m_ComponentManager.AddComponent(
        m_TrendDataLoadId.ToString(),
        new CWSingleObserver(enumSDKAccessType.SDKACCESS_WRITE, VAR.VarTrendDataLoad.ToString(),
          this, m_TrendDataLoadId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVE_VALUE }));

      m_TrendTimeId = SDKComponentObserverDesc.GetNextId();
      m_ComponentManager.AddComponent(
        m_TrendTimeId.ToString(),
        new CWSingleObserver(enumSDKAccessType.SDKACCESS_WRITE, VAR.VarTrendCycleTime.ToString(),
          this, m_TrendTimeId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVE_VALUE }));

      // Observes the measurement range variable under the name VarTrenMax; its first positive
      // value becomes the distance axis maximum.
      m_MeasurementRangeId = SDKComponentObserverDesc.GetNextId();
      m_ComponentManager.AddComponent(
        m_MeasurementRangeId.ToString(),
        new CWSingleObserver(enumSDKAccessType.SDKACCESS_WRITE, VAR.VarTrenMax.ToString(),
          this, m_MeasurementRangeId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVE_VALUE }));

      base.OnInitialised();
    }

    /// <summary>
    /// Runs on the UI thread through OnUpdate and dispatches on the observer id; progress
    /// notifications are ignored.
    /// </summary>
    private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
    {
      if (enObserver != enumSDKStdAttributeObserver.SDKOBSERVE_PROGRESS)
      {
        if (iVariable == m_TrendDistanceId)
        {
          // A non-zero value shows the curve in both charts; the distance axis itself stays
          // visible either way.
          int trend = ToolFunctions.ToInt(newValue);
          chartControl.GetDataset(CCURVE_DISTANCE).Visible = trend != 0;
          chartScrollXControl.GetDataset(CCURVE_DISTANCE).Visible = trend != 0;
          // A value of 1 resets the throttle, so the next live sample is plotted at once.
          if (((int)newValue) == 1)  // just switched on
            m_LastUpdate = DateTime.MinValue;
        }
        else
          if (iVariable == m_FollowModeId)
          {
            int followMode = ToolFunctions.ToInt(newValue);
            // Follow mode makes the main axis scroll with new samples; otherwise the axis keeps
            // its current range.
            m_XAxis.ScaleMode = followMode != 0 ? enumChartScaleMode.FollowNewValues : enumChartScaleMode.Fixed;
          }
          else
            if (iVariable == m_TrendOutput1Id)
            {
              int trend = ToolFunctions.ToInt(newValue);
              chartControl.GetDataset(CCURVE_OUTPUT1).Visible = trend != 0;
              chartScrollXControl.GetDataset(CCURVE_OUTPUT1).Visible = trend != 0;
              // The output axis is shown or hidden together with its curve.
              this.m_YAxisOutput1.Visible = chartControl.GetDataset(CCURVE_OUTPUT1).Visible;
              if (((int)newValue) == 1)  // just switched on
                m_LastUpdate = DateTime.MinValue;
            }
            else
              if (iVariable == m_TrendOutput2Id)
              {
                int trend = ToolFunctions.ToInt(newValue);
                chartControl.GetDataset(CCURVE_OUTPUT2).Visible = trend != 0;
                chartScrollXControl.GetDataset(CCURVE_OUTPUT2).Visible = trend != 0;
                this.m_YAxisOutput2.Visible = chartControl.GetDataset(CCURVE_OUTPUT2).Visible;
                if (((int)newValue) == 1)  // just switched on
                  m_LastUpdate = DateTime.MinValue;
              }
              else
                if (iVariable == m_TrendOutputAnalogId)
                {
                  int trend = ToolFunctions.ToInt(newValue);
                  chartControl.GetDataset(CCURVE_ANALOGOUTPUT).Visible = trend != 0;
                  chartScrollXControl.GetDataset(CCURVE_ANALOGOUTPUT).Visible = trend != 0;
                  this.m_YAxisAnalogOutput.Visible = trend != 0;
                  if (((int)newValue) == 1)  // just switched on
                    m_LastUpdate = DateTime.MinValue;
                }
                else
                  if (iVariable == m_TrendTimeId)
                  {
                    // Converts the cycle-time selection index into m_TimeIntervall in
                    // milliseconds; an index outside 0..9 gives 0, so any sample not older than
                    // the last accepted one is plotted.
                    int t = (int)newValue;
                    switch (t)
                    {
                      case 0: m_TimeIntervall = 100; break;     // 100ms
                      case 1: m_TimeIntervall = 250; break;    // 0.25s
                      case 2: m_TimeIntervall = 500; break;    // 0.5s
                      case 3: m_TimeIntervall = 1000; break;    // 1s
                      case 4: m_TimeIntervall = 10000; break;     // 10s
                      case 5: m_TimeIntervall = 20000; break;     // 20s
                      case 6: m_TimeIntervall = 60000; break;    // 1min
                      case 7: m_TimeIntervall = 600000; break;    // 10min
                      case 8: m_TimeIntervall = 1800000; break;   // 30min
                      case 9: m_TimeIntervall = 3600000; break;   // 60min
                      default: m_TimeIntervall = 0; break;
                    }
                    // Resets the throttle so the first sample after a cycle change is accepted.
                    m_LastUpdate = DateTime.MinValue;
                  }
                  else
                    if (iVariable == m_TrendDataId)
                    {
                      string newData = (string)newValue;
                      // The first live sample after a load wipes the loaded data before plotting.
                      if (m_DataFromFile)
                      {
                        m_DataFromFile = false;
                        ClearTrend();
                      }
                      // An identical repeated line is ignored, so a notification with unchanged
                      // text adds no second point.
                      if (newData != m_LastTrendData)
                      {
                        m_LastTrendData = newData;
                        AddDataToTrend(newData, false);
                      }
                    }
                    else
                      if (iVariable == m_TrendDataLoadId)
                      {
                        if (m_LastTrendDataLoad != newValue.ToString())
                        {
                          m_LastTrendDataLoad = newValue.ToString();
                          // Changing the value to an empty string only records it; the current
                          // trend is kept.
                          if (m_LastTrendDataLoad != "")
                          {
                            // Each '\n' separated line is one sample, the same layout btSave_Click
                            // produces. Lines that do not parse return MinValue and do not affect
                            // the range.
                            string[] laden = m_LastTrendDataLoad.Split('\n');
                            DateTime datetime = DateTime.MinValue;
                            DateTime min = DateTime.MinValue;
                            DateTime max = DateTime.MinValue;
                            m_DataFromFile = true;
                            ClearTrend();
                            foreach (string ld in laden)
                            {
                              datetime = AddDataToTrend(ld, true);
                              if (datetime != DateTime.MinValue)
                              {
                                // min takes the first valid timestamp and max the last one, in
                                // file order; lines are assumed to be in time order.
                                if (min == DateTime.MinValue)
                                  min = datetime;
                                max = datetime;
                              }
                            }

                            if (min != DateTime.MinValue && max != DateTime.MinValue)
                            {
                              // The main axis, overview axis and scroll area are all set to span
                              // the whole loaded data.
                              this.m_XAxis.SetRange(min, max);
                              this.m_ScrollXAxis.SetRange(min, max);
                              this.m_ScrollArea.SetRange(min, max);
                              this.m_ScrollArea.Visible = true;
                            }
                          }
                        }
                      }
                      else
                        if (iVariable == m_MeasurementRangeId && m_MeasurementDistance == 0)
                        {
                          // Applied only once: example, a first value of 2000 sets both distance
                          // axes to 0..2000, and a later 3000 is ignored because
                          // m_MeasurementDistance is no longer 0. Zero or negative values change
                          // nothing.
                          int maxdist = (int)newValue;
                          if (maxdist > 0)
                          {
                            m_MeasurementDistance = maxdist;
                            m_YAxisDistance.MaxValue = maxdist;
                            m_ScrollYAxisDistance.MaxValue = maxdist;
                          }
                        }
      }
    }

    #region IXPObserverCallback Members

    /// <summary>
    /// OnUpdate
    /// </summary>
    /// <param name="iVariable"></param>
    /// <param name="enObserver"></param>
    /// <param name="newValue"></param>
    void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
    {
      // Notifications that arrive after disposal are dropped.
      if (!IsDisposed)
      {
        if (InvokeRequired)
        {
          // Posts the update to the UI thread without waiting, so the chart is changed only on the
          // thread that owns it.
          BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] { iVariable, enObserver, newValue });
        }
        else
        {
          DoOnUpdate(iVariable, enObserver, newValue);
        }
      }
    }

    #endregion

    /// <summary>
    /// Button save
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void btSave_Click(object sender, EventArgs e)
    {
      System.Text.StringBuilder data = new System.Text.StringBuilder();
      foreach (string trend in m_TrendList)
      {
        // Joins the lines with '\n' and no trailing newline, e.g. three lines A, B, C become
        // "A\nB\nC"; an empty list writes an empty string.
        if (data.Length > 0)
          data.Append("\n");
        data.Append(trend);
      }
      // Follow mode is switched off before the trend is written.
      chkFollowMode.Checked = false;
      this.WriteVariable(enumSDKAccessType.SDKACCESS_WRITE, DisplayManager.WriteMenuName, VAR.VarTrendData.ToString(), data.ToString());
    }

    /// <summary>
    /// Button delete
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btDelete_Click(object sender, EventArgs e)
    {
      ClearTrend();
    }

    /// <summary>
    /// Visible-Change -> Anordnen der Checkboxen "rückend" zu anordnen
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chkTrend_VisibleChanged(object sender, EventArgs e)
    {
      // Packs the visible output checkboxes right after the distance checkbox. Example: distance
      // at Left 5 and Width 82 gives x = 87; with Output 1 (105 wide) visible, Output 2 goes to
      // 192, and with it hidden, Output 2 goes to 87.
      int x = chkTrendMeasurementValue.Left + chkTrendMeasurementValue.Width;
      foreach (BaseCheckBox chk in m_CheckList)
      {
        if (chk.Visible)
        {
          chk.Left = x;
          x += chk.Width;
        }
      }
    }

    /// <summary>
    /// Timer (OverlayHint)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void timerHintUnload_Tick(object sender, EventArgs e)
    {
      try
      {
        // Disables itself so the hint is shown once for one interval.
        timerHintUnload.Enabled = false;
        lblLoggingActiveHint.Visible = false;
      }
      catch
      {
      }
    }

    private void ScrollArea_RangeChanged(object sender, EventArgs e)
    {
      // Moving the scroll area by hand ends follow mode, so new samples do not pull the window
      // away from the chosen range.
      chkFollowMode.Checked = false;
      this.m_XAxis.SetRange(m_ScrollArea.MinValue, m_ScrollArea.MaxValue);
      // Redraws the control and its children so both charts show the new window.
      this.Invalidate(true);
    }

    /// <summary>
    /// True while the stop button shows the normal image; flipped on each blink tick.
    /// </summary>
    bool m_LoggingStopHiglight;
    private void timerLoggingStop_Tick(object sender, EventArgs e)
    {
      // The first tick after logging starts switches to the gray image, because
      // btLoggingStop_VisibleChanged sets the flag to true.
      m_LoggingStopHiglight = !m_LoggingStopHiglight;
      if (m_LoggingStopHiglight)
        btLoggingStop.Image = Properties.Resources.Stop;
      else
        btLoggingStop.Image = Properties.Resources.StopGray;
    }
  }
}
