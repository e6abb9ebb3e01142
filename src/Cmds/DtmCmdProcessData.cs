/*
 * Turns each four-byte process-data frame into display values and an optional log file. Bytes 0
 * and 1 give the distance word, and bits 0 and 1 of byte 3 give the two switch outputs. SetCmdData
 * updates the distance, measurement text and outputs. When enabled, it also maps the distance onto
 * the analog current or voltage range and builds one trend line:
 * timestamp|output1|output2|measurement|analog. If the log switch variable is on, the same line is
 * appended to the log file according to the log mode. Pre-trigger buffering, post-trigger counting
 * and separator rows use the m_Before, m_After, m_LastWrite and m_Last fields. OnLogActiveChanged
 * resets all of that state, and m_LockObject serialises the logging block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SELBERO.DTM.General;
using SELBERO.PF.UC18GS.Dtm;
using DATASET = CWBaseDefinitions.DATASET;

namespace SELBERO.PF.UC18GS.Cmds
{
    /// <summary>
    /// The CVAR constants follow the constructor's order: the distance id is position 0, and
    /// measurement, outputs and trend data follow as 1 to 4.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class DtmCmdProcessData : DtmBaseCmd
    {
        /// <summary>
        /// var距离测量值
        /// </summary>
        private const int CVARDISTANCE = 0;
        /// <summary>
        /// var测量值
        /// </summary>
        private const int CVARMEASUREMENT = 1;
        /// <summary>
        /// var开关输出1
        /// </summary>
        private const int CVAROUTPUT1 = 2;
        /// <summary>
        /// var开关输出2
        /// </summary>
        private const int CVAROUTPUT2 = 3;
        /// <summary>
        /// var趋势数据
        /// </summary>
        private const int CVARTRENDDATA = 4;

        /// <summary>
        /// Set from the constructor. When false, no analog value is computed and the trend line
        /// gets "0" in the analog field.
        /// </summary>
        private bool m_CalculateAnalogValue;
        /// <summary>
        /// Guards the logging block in SetCmdData, which reads and updates the buffer and history
        /// fields below.
        /// </summary>
        private object m_LockObject = new object();

        /// <summary>
        /// These three are the log switch, log file name and log mode variables from the RW
        /// dataset, fetched once in the constructor.
        /// </summary>
        private CWGenericBase.CWGenericDataType m_StateObj;
        private CWGenericBase.CWGenericDataType m_FileObj;
        private CWGenericBase.CWGenericDataType m_ModeObj;
        /// <summary>
        /// Interval timer for log mode 1. It is null until the first sample after logging is
        /// switched on, and is set back to null when logging is switched off.
        /// </summary>
        private SELBERO.DTM.General.PerformanceTime m_Timer;
        /// <summary>
        /// Rolling buffer of recent trend lines kept while waiting for a trigger. It is flushed
        /// ahead of the triggering line.
        /// </summary>
        private List<string> m_BeforeList;
        /// <summary>
        /// Counts the lines written after the last trigger. It is reset to 0 whenever a trigger
        /// line is written.
        /// </summary>
        private int m_AfterCount=0;
        /// <summary>
        /// Chooses between the quoted CSV line format and the name=value format in WriteFileValue.
        /// It is refreshed from the file extension when logging is switched on.
        /// </summary>
        private bool m_CsvMode=true;

        /// <summary>
        /// Values from the previous logged sample, used by the trigger comparisons. Null means no
        /// sample has been seen since logging was last toggled.
        /// </summary>
        private int? m_LastMeasurementValue = null;
        private int? m_LastAnalogValue = null;
        private int? m_LastOutput1 = null;
        private int? m_LastOutput2 = null;

        /// <summary>
        /// Last analog value computed from a valid distance. It is used when the no-echo error mode
        /// is 0, and is 0 until the first valid reading.
        /// </summary>
        private float m_LastValidValue = 0;

        /// <summary>
        /// Default display texts, replaced by localized strings in OnLanguageChange.
        /// </summary>
        private string m_NoEchoStr = "No Echo"; 
        private string m_OutOfRangeLowStr = "Out of range (-)"; 
        private string m_OutOfRangeHighStr = "Out of range (+)"; 

        /// <summary>
        /// 上一次写入的数据
        /// </summary>
        private string m_LastWriteValue = "";

        /// <summary>
        /// Value placed in the trend line and used for log comparisons in place of the three
        /// special distance codes.
        /// </summary>
        private int m_NoEchoTrendValue = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bo"></param>
        /// <param name="direction"></param>
        /// <param name="ucprogirindex"></param>
        /// <param name="calculateanalogvalue">矩阵卡需要计算</param>
        /// <param name="noechotrendvalue"></param>
        /// <param name="vardistance"></param>
        /// <param name="varmeasurement"></param>
        /// <param name="varoutput1"></param>
        /// <param name="varoutput2"></param>
        /// <param name="vartrenddata"></param>
        public DtmCmdProcessData(SELBERO.DTM.BusinessObject.BaseBo bo, CWIoLinkCommunication.enumIOLinkDirection direction, ushort ucprogirindex, bool calculateanalogvalue, int noechotrendvalue,
            int vardistance, int varmeasurement, int varoutput1, int varoutput2, int vartrenddata)
            : base(bo, direction, ucprogirindex, vardistance,
            new int[] { varmeasurement, varoutput1, varoutput2, vartrenddata })
        {
            // The constructor takes an IO-Link direction instead of an index, and registers five
            // variables with the base class.
            m_NoEchoTrendValue = noechotrendvalue;
            m_CalculateAnalogValue = calculateanalogvalue;
            m_StateObj = bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogActive);
            m_ModeObj = bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogMode);
            // The handler resets the logging state whenever the log switch changes. Dispose
            // removes it again.
            m_StateObj.AddDelegate(this.OnLogActiveChanged);
            m_FileObj = bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogFilename);
            m_BeforeList = new List<string>();

            bo.DTMModule.Delegates.DelegateLanguageChanged += this.OnLanguageChange;
            // Loading the texts right away means the first frame already shows localized strings
            // rather than the defaults.
            this.OnLanguageChange(bo.DTMModule.LanguageId);

        }

        /// <summary>
        /// Handlers are detached only once: m_StateObj is cleared afterwards, so a second call
        /// skips the removal.
        /// </summary>
        protected override bool Dispose(bool disposing)
        {
            if (disposing && m_StateObj != null)
            {
                base.Bo.DTMModule.Delegates.DelegateLanguageChanged -= this.OnLanguageChange;
                m_StateObj.RemoveDelegate(this.OnLogActiveChanged);
            }
            m_StateObj = null;
            return base.Dispose(disposing);
        }

        /// <summary>
        /// Fetches the three status texts by variable name, falling back to the English defaults.
        /// </summary>
        private void OnLanguageChange(int langid)
        {
            m_NoEchoStr = base.Bo.GetLangString(SELBERO.PF.UC18GS.Dtm.VAR.LabelNoEcho.ToString(), "No Echo");
            m_OutOfRangeLowStr = base.Bo.GetLangString(SELBERO.PF.UC18GS.Dtm.VAR.LabelOutOfRangeLow.ToString(), "Out of range (-)");
            m_OutOfRangeHighStr = base.Bo.GetLangString(SELBERO.PF.UC18GS.Dtm.VAR.LabelOutOfRangeHigh.ToString(), "Out of range (+)");
        }

        /// <summary>
        /// 文件开关变更
        /// </summary>
        /// <param name="Changed"></param>
        private void OnLogActiveChanged(CWGenericBase.CWGenericDataType Changed)
        {
            // Only changes to the RW copy of the log switch are handled. Other datasets are
            // ignored.
            Tracer.TraceIn();
            if (Changed.DataSet == DATASET.DATASET_RW)
            {
                

                // Switching off drops the interval timer, so interval mode logs the first sample
                // immediately after the next switch-on.
                if (Changed.Int == 0)
                {
                    m_Timer = null;
                }
                else
                {
                    // The format follows the file extension, ignoring case, so "LOG.CSV" gives CSV
                    // lines and "log.txt" gives name=value lines.
                    m_CsvMode =  System.IO.Path.GetExtension(m_FileObj.String).ToLower() == ".csv";
                }
                // Both on and off clear all history, buffers and counters, so no trigger compares
                // against a value from an earlier session.
                m_LastAnalogValue = null;
                m_LastMeasurementValue = null;
                m_LastOutput1 = null;
                m_LastOutput2 = null;
                m_BeforeList.Clear();
                m_AfterCount = 0;
                m_LastValidValue = 0;
                m_LastWriteValue = "";
            }
            Tracer.TraceOut();
        }

        /// <summary>
        /// Writes one trend line, either as "VarTrendData";"line" in CSV mode or as
        /// VarTrendData=line otherwise.
        /// </summary>
        private void WriteFileValue(System.IO.StreamWriter writer, string trenddata)
        {
            if (m_CsvMode)
            {
                writer.WriteLine("\"" + SELBERO.PF.UC18GS.Dtm.VAR.VarTrendData.ToString() + "\";\"" + trenddata + "\"");
            }
            else
            {
                writer.WriteLine(SELBERO.PF.UC18GS.Dtm.VAR.VarTrendData.ToString() + "=" + trenddata);
            }

        }



        /// <summary>
        /// 设置响应数据
        /// </summary>
        /// <param name="response"></param>
        protected override bool   SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool bret = false;
            // Needs at least four bytes. Byte 2 is not read.
            if (response != null && response.Length >= 4)
            {
                CWGenericBase.CWGenericDataType genericdata = null;
                CWGenericBase.CWGenericDataType genrGraph = null;

                System.Text.StringBuilder sbGraphValue = new System.Text.StringBuilder();
                System.DateTime dt = System.DateTime.Now;
                float analogvalue = 0f;
                int output1 = 0;
                int output2 = 0;

                // The timestamp is the first trend field. The log code later parses it back with
                // the same format and the invariant culture.
                sbGraphValue.Append(dt.ToString("yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture));


                genrGraph = GetObject(CVARTRENDDATA);

                // Each output appends its field even when the variable is missing, writing "0" in
                // that case, so the trend line keeps five fields in fixed positions.
                genericdata = GetObject(CVAROUTPUT1);
                sbGraphValue.Append("|");
                if (genericdata != null)
                {
                    
                    // Bit 0 of byte 3 is output 1. The value is kept in output1 for the edge
                    // triggers in log mode 2.
                    int bvalue = ToolFunctions.GetBit(response[3], 0);
                    output1 = bvalue;
                    sbGraphValue.Append(bvalue.ToString());

                    // Normalises the bit to exactly 0 or 1 before it is compared and stored.
                    if (bvalue == 1)
                    {
                        bvalue = 1;
                    }
                    else
                    {
                        bvalue = 0;
                    }
                    // Value is assigned only when it differs from the stored Int.
                    if (genericdata.Int != bvalue)
                    {
                        genericdata.Value = bvalue;
                    }
                }
                else
                {
                    sbGraphValue.Append("0");
                }

                genericdata = GetObject(CVAROUTPUT2);
                sbGraphValue.Append("|");
                if (genericdata != null)
                {
                    // Bit 1 of byte 3 is output 2, handled the same way as output 1.
                    int bvalue = ToolFunctions.GetBit(response[3], 1);
                    output2 = bvalue;
                    sbGraphValue.Append(bvalue.ToString());

                    if (bvalue == 1)
                    {
                        bvalue = 1;
                    }
                    else
                    {
                        bvalue = 0;
                    }
                    if (genericdata.Int != bvalue)
                    {
                        genericdata.Value = bvalue;
                    }
                }
                else
                {
                    sbGraphValue.Append("0");
                }

                
                // The distance word is kept as a non-negative int. The switches below cast it to
                // ushort to match the three special codes.
                int meausrement = ToolFunctions.MakeWord(response[0], response[1]);

                genericdata = GetObject(CVARDISTANCE);

                if (genericdata != null)
                {
                    // The numeric distance variable shows 0 for any of the three special codes,
                    // and the raw word otherwise.
                    switch ((ushort)meausrement)
                    {
                        case 0x7FF8:
                        case 0x7FFC:
                        case 0x8008:
                            genericdata.Value = 0;
                            break;
                        default:
                            genericdata.Value = meausrement;
                            break;
                    }

                }
                genericdata = GetObject(CVARMEASUREMENT);
                sbGraphValue.Append("|");

                // The measurement text shows a status string for each special code, or the value
                // with " mm". The trend field gets m_NoEchoTrendValue for the codes and the raw
                // number otherwise.
                switch ((ushort)meausrement)
                {
                    case 0x7FF8:
                        if (genericdata != null)
                        {
                            genericdata.Value = m_OutOfRangeHighStr; 
                        }
                        sbGraphValue.Append(m_NoEchoTrendValue.ToString());
                        break;
                    case 0x7FFC:
                        if (genericdata != null)
                        {
                            genericdata.Value = m_NoEchoStr;
                        }
                        sbGraphValue.Append(m_NoEchoTrendValue.ToString());
                        break;
                    case 0x8008:
                        if (genericdata != null)
                        {
                            genericdata.Value = m_OutOfRangeLowStr;
                        }
                        sbGraphValue.Append(m_NoEchoTrendValue.ToString());
                        break;
                    default:
                        if (genericdata != null)
                        {
                            genericdata.Value = (meausrement.ToString() + " mm");
                        }
                        sbGraphValue.Append(meausrement.ToString());
                        break;
                }
                
                sbGraphValue.Append("|");
                // The limits are read from the RO dataset on every frame, so parameter changes
                // take effect on the next frame.
                if (m_CalculateAnalogValue)
                {
                    float realvalue = 0;

                    // The output type picks current (0, in mA) or voltage, and the output mode picks normal or
                    // inverted direction; inverted swaps the lower and upper analog limits.
                    int outputType = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarOutputTypeAnalog1).Int;
                    int outputMode = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarOutputModeAnalog1).Int;

                    // The unit text depends only on the output type: "mA" for 0, "V" for any other
                    // value.
                    string strUnit = outputType == 0 ? "mA" : "V";

                    float lowerlimitma = 0;
                    float upperlimitma = 0;

                    if (outputType == 0)
                    {
                        //4-20mA

                        if (outputMode == 0)
                        {
                            lowerlimitma = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarLowerOutputCurrent1).Float;
                            upperlimitma = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarUpperOutputCurrent1).Float;
                        }
                        else
                        {
                            //反向
                            upperlimitma = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarLowerOutputCurrent1).Float;
                            lowerlimitma = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarUpperOutputCurrent1).Float;
                        }
                    }
                    else
                    {
                        if (outputMode == 0)
                        {
                            lowerlimitma = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarLowerOutputVoltage1).Float;
                            upperlimitma = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarUpperOutputVoltage1).Float;
                        }
                        else
                        {
                            //反向
                            upperlimitma = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarLowerOutputVoltage1).Float;
                            lowerlimitma = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarUpperOutputVoltage1).Float;
                        }
                    }

                    switch ((ushort)meausrement)
                    {
                        // Only the no-echo code is handled specially here. Every other word,
                        // including the other two codes, goes through the limit mapping in the
                        // default branch.
                        case 0x7FFC:
                            // No echo: with VarNoEcho at 0 the text shows "-/-" and the trend gets
                            // 0; otherwise VarErrorModeAnalogOutput1 selects hold last value, upper limit, or a
                            // fixed substitute value.
                            if (base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarNoEcho).Int == 0)
                            {
                                // In this case realvalue stays 0, which is what the trend field
                                // receives.
                                base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarAnalogOutputText).String = "-/-";
                            }
                            else
                            {

                                switch (base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarErrorModeAnalogOutput1).Int)
                                {
                                    case 0:
                                        // Error mode 0 holds the last analog value computed from a
                                        // valid distance.
                                        realvalue = m_LastValidValue;
                                        break;
                                    case 1:
                                        // upperlimitma is the already swapped limit, so in
                                        // inverted mode this gives the configured lower output
                                        // value.
                                        realvalue = upperlimitma;
                                        break;
                                    default:
                                        if (outputType == 0)
                                        {
                                            realvalue = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarErrorReplacementValueCurrentOutput1).Float;
                                        }
                                        else
                                        {
                                            realvalue = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarErrorReplacementValueVoltageOutput1).Float;
                                        }
                                        break;
                                }
                                base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarAnalogOutputText).String = realvalue.ToString("0.00") + " " + strUnit;
                            }
                            // analogvalue is not set on this path, so the log comparisons and
                            // m_LastAnalogValue see 0 for a no-echo sample.
                            sbGraphValue.Append(realvalue.ToString(System.Globalization.CultureInfo.InvariantCulture));
                            break;
                        default:
                            int distancelowerlimit = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarNearLimit1).Int;
                            int distanceupperlimit = base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarFarLimit1).Int;

                            // Distances at or beyond the near and far limits clamp to the end
                            // values of the output range.
                            if (meausrement <= distancelowerlimit)
                            {
                                realvalue = lowerlimitma;
                            }
                            else if (meausrement >= distanceupperlimit)
                            {
                                realvalue = upperlimitma;
                            }
                            else
                            {
                                //真实变化
                                realvalue = lowerlimitma + (meausrement - distancelowerlimit) / (float)(distanceupperlimit - distancelowerlimit) * (upperlimitma - lowerlimitma);
                            }

                            analogvalue = realvalue;
                            // Remembered for error mode 0, which holds this value when later
                            // frames report no echo.
                            m_LastValidValue = realvalue;
                            base.Bo.GetObject(DATASET.DATASET_RO, (int)VAR.VarAnalogOutputText).String = realvalue.ToString("0.00") + " " + strUnit;
                            // The trend field uses the invariant culture so the decimal separator
                            // stays a dot, while the display text above uses the current culture.
                            sbGraphValue.Append(realvalue.ToString(System.Globalization.CultureInfo.InvariantCulture));
                            break;

                    }


                }
                else
                {
                    sbGraphValue.Append("0");
                }

                // The trend variable gets the full line on every frame, whether or not logging is
                // on.
                if (genrGraph != null)
                {
                    genrGraph.Value = sbGraphValue.ToString();
                }

                // Everything from here on reads and writes the shared logging state, so it runs
                // under the lock.
                lock (m_LockObject)
                {
                    //var文件记录激活
                    if (m_StateObj.Int != 0)
                    {
                        bool blog = false;

                        bool logafter = false;
                        // The special codes are replaced so that comparisons and the stored
                        // history use the no-echo trend value, not the raw code.
                        switch ((ushort)meausrement)
                        {
                            case 0x7FF8:
                            case 0x7FFC:
                            case 0x8008:
                                meausrement = m_NoEchoTrendValue;
                                break;
                        }

                        // blog means "write this sample now". logafter, set by modes 2 to 4, turns
                        // on pre-trigger buffering and post-trigger lines.
                        switch (m_ModeObj.Int)
                        {
                            case 0:
                                //var定时间隔模式
                                blog = true;
                                break;
                            case 1:
                                //var定时间隔 
                                if (m_Timer == null)
                                {
                                    //var第一次
                                    blog = true;
                                    m_Timer = new DTM.General.PerformanceTime();
                                    m_Timer.SetStart();
                                }
                                else
                                {
                                    //是否超过设置的时间
                                    if (m_Timer.TimeElapstMS > base.Bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogTimeInterval).Int * 100)
                                    {
                                        blog = true;
                                        m_Timer.SetStart();
                                    }
                                }
                                break;
                            case 2:
                                //var输出范围模式
                                logafter = true;
                                // Edges can only be found once a previous sample exists. The first
                                // sample after logging starts never triggers in mode 2.
                                if (m_LastOutput1.HasValue)
                                {


                                    // VarLogOutput1 and VarLogOutput2 select the edge per output: 1 falling, 2
                                    // rising, 3 any change; other values never trigger.
                                    switch (base.Bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogOutput1).Int)
                                    {
                                        case 1:
                                            blog = m_LastOutput1.Value == 1 && output1 == 0;
                                            break;
                                        case 2:
                                            blog = m_LastOutput1.Value == 0 && output1 == 1;
                                            break;
                                        case 3:
                                            blog = m_LastOutput1.Value != output1;
                                            break;
                                    }
                                }
                                // Output 2 is checked only when output 1 did not trigger, so one
                                // frame gives at most one trigger line.
                                if (!blog)
                                {
                                    if (m_LastOutput2.HasValue)
                                    {
                                        switch (base.Bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogOutput2).Int)
                                        {
                                            case 1:
                                                blog = m_LastOutput2.Value == 1 && output2 == 0;
                                                break;
                                            case 2:
                                                blog = m_LastOutput2.Value == 0 && output2 == 1;
                                                break;
                                            case 3:
                                                blog = m_LastOutput2.Value != output2;
                                                break;
                                        }
                                    }
                                }

                                break;
                            case 3:
                                //var测量值
                                logafter = true;
                                // With no previous sample, mode 3 cannot trigger. The sample only
                                // becomes the baseline.
                                if (m_LastMeasurementValue.HasValue)
                                {
                                    int toleranceUnit = base.Bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogToleranceUnit).Int;
                                    int toleranceMode = base.Bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogToleranceMode).Int;

                                    // With toleranceMode not 0 the analog value is compared truncated to a
                                    // whole number.
                                    float currValue = toleranceMode == 0 ? meausrement : (int)analogvalue;
                                    float lastValue = toleranceMode == 0 ? m_LastMeasurementValue.Value : m_LastAnalogValue.Value;
                                    float limitValue = base.Bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogToleranceValue).Float;

                                    // Tolerance unit 0 is absolute: for example, last 500, current
                                    // 512 and a limit of 10 gives 12 > 10, so the sample is
                                    // logged.
                                    if (toleranceUnit == 0)
                                    {
                                       blog =  Math.Abs(lastValue - currValue) > limitValue;
                                    }
                                    else
                                    {
                                        // A zero last value has no percentage base, so any
                                        // non-zero current value triggers.
                                        if (lastValue == 0)
                                        {
                                            blog = currValue != 0;

                                        }
                                        else
                                        {
                                            // Relative mode logs when the value moves by more
                                            // than the limit in percent of the last; for example
                                            // last 200, current 250 gives 25.
                                            blog = Math.Abs((currValue - lastValue) / lastValue * 100) > limitValue;
                                        }
                                    }

                                }
                                break;
                            case 4:
                                int limitMode = base.Bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogLimitMode).Int;
                                // Mode 4 compares against a fixed threshold, either the distance
                                // or the truncated analog value. Without a previous sample the
                                // last value counts as 0.
                                float currValueN = limitMode == 0 ? meausrement : (int)analogvalue;
                                float lastValueN = 0;
                                float limitValueN = base.Bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogLimitValue).Float;

                                logafter = true;
                                if (m_LastMeasurementValue.HasValue)
                                {
                                    lastValueN = limitMode == 0 ? m_LastMeasurementValue.Value : m_LastAnalogValue.Value;
                                }
                                
                                
                                // Trigger 0 fires on a crossing in either direction. For example,
                                // with a limit of 500, moving from 480 to 520 or from 520 to 480
                                // logs; a value that lands exactly on 500 does not. Any other
                                // trigger value fires on every sample above the limit.
                                if ( base.Bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogLimitTrigger).Int == 0)
                                {
                                    if (lastValueN < limitValueN)
                                    {
                                        blog = currValueN > limitValueN;
                                    }
                                    else
                                    {
                                        blog = currValueN < limitValueN;
                                    }
                                }
                                else
                                {
                                    blog = currValueN > limitValueN;
                                }

                                break;
                        }

                        //数值记录
                        try
                        {                            
                            if (blog)
                            {
                                // The file is opened in append mode for each write and closed
                                // straight afterwards, so it is never held open between frames.
                                using (System.IO.Stream logOutputFile = new System.IO.FileStream(m_FileObj.String, System.IO.FileMode.Append, System.IO.FileAccess.Write))
                                {
                                    System.IO.StreamWriter swLog = new System.IO.StreamWriter(logOutputFile);

                                    string writeLine = sbGraphValue.ToString();

                                    // In modes 2 to 4 a trigger first writes a separator row 10 ms
                                    // before the oldest buffered line, or before the current line
                                    // if the buffer is empty. The buffered lines follow, then the
                                    // current line.
                                    if (logafter)
                                    {
                                        if (m_BeforeList.Count > 0)
                                        {
                                            writeLine = m_BeforeList[0];
                                        }

                                        System.DateTime cleardt = System.DateTime.MinValue;
                                        string[] pring = writeLine.Split(new char[] { '|' });
                                        try
                                        {
                                            // A timestamp that fails to parse leaves cleardt at
                                            // MinValue, and the separator row is then skipped.
                                            cleardt = System.DateTime.ParseExact(pring[0], "yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
                                        }
                                        catch
                                        {
                                        }
                                        if (cleardt > System.DateTime.MinValue)
                                        {
                                            cleardt = cleardt.AddMilliseconds(-10);
                                            // The "-1" fields mark a break in the recorded series
                                            // ahead of the buffered block.
                                            WriteFileValue(swLog, cleardt.ToString("yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "|-1|-1|-1|-1");
                                        }

                                        foreach (string strvalue in m_BeforeList)
                                        {
                                            WriteFileValue(swLog, strvalue);
                                        }
                                    }

                                    // The buffer is emptied and the post-trigger count restarted,
                                    // so the next frames count as "after" lines for this trigger.
                                    m_BeforeList.Clear();
                                    WriteFileValue(swLog, sbGraphValue.ToString());
                                    m_LastWriteValue = sbGraphValue.ToString();
                                    swLog.Close();
                                    logOutputFile.Close();
                                    m_AfterCount = 0;

                                }

                            }
                            else
                            {
                               
                                // After a trigger, up to VarLogAfter further samples are written;
                                // after that, samples go into a rolling pre-trigger buffer of
                                // VarLogBefore entries.
                                if (logafter)
                                {
                                    //后面读取
                                    int logAfterCount = base.Bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogAfter).Int;

                                    // Post-trigger lines are written only while a line has been
                                    // written and has not yet been closed off by a separator.
                                    if (m_LastWriteValue != "" && logAfterCount > 0 && m_AfterCount < logAfterCount)
                                    {
                                        using (System.IO.Stream logOutputFile = new System.IO.FileStream(m_FileObj.String, System.IO.FileMode.Append, System.IO.FileAccess.Write))
                                        {
                                            System.IO.StreamWriter swLog = new System.IO.StreamWriter(logOutputFile);
                                            WriteFileValue(swLog, sbGraphValue.ToString());
                                            m_LastWriteValue = sbGraphValue.ToString();
                                            swLog.Close();
                                            logOutputFile.Close();
                                            m_AfterCount++;
                                        }
                                    }
                                    else
                                    {
                                        //读取前
                                        int logBeforeCount = base.Bo.GetObject(DATASET.DATASET_RW, (int)VAR.VarLogBefore).Int;

                                        if (logBeforeCount > 0) 
                                        {
                                            // The buffer only fills when VarLogBefore is positive.
                                            // With 0, triggers write just the separator and the
                                            // current line.
                                            m_BeforeList.Add(sbGraphValue.ToString());
                                            // Keeps only the newest logBeforeCount samples by
                                            // dropping the oldest first.
                                            while (m_BeforeList.Count > logBeforeCount)
                                            {
                                                m_BeforeList.RemoveAt(0);
                                            }
                                        }
                                        //添加一条清0记录

                                        if (m_LastWriteValue != "")
                                        {
                                            System.DateTime cleardt = System.DateTime.MinValue;
                                            string[] pring = m_LastWriteValue.Split(new char[] { '|' });
                                            try
                                            {
                                                cleardt = System.DateTime.ParseExact(pring[0], "yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
                                            }
                                            catch
                                            {
                                            }
                                            if (cleardt > System.DateTime.MinValue)
                                            {
                                                cleardt = cleardt.AddMilliseconds(10);
                                                using (System.IO.Stream logOutputFile = new System.IO.FileStream(m_FileObj.String, System.IO.FileMode.Append, System.IO.FileAccess.Write))
                                                {
                                                    System.IO.StreamWriter swLog = new System.IO.StreamWriter(logOutputFile);
                                                    WriteFileValue(swLog, cleardt.ToString("yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "|-1|-1|-1|-1");
                                                    swLog.Close();
                                                    logOutputFile.Close();
                                                    m_AfterCount++;
                                                }
                                            }
                                            m_LastWriteValue = "";
                                        }
                                    }

                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            //写日志错误
                            SELBERO.DTM.General.ToolFunctions.ShowErrorMessage(base.Bo.DTMModule, SELBERO.PF.UC18GS.Dtm.VAR.MsgLogWriteError.ToString(),ex.Message);
                            //记录文件错误
                            m_StateObj.Value = 0;
                        }
                        // History is updated on every frame while logging is on, whether or not
                        // the frame was written, so the triggers compare consecutive frames.
                        m_LastAnalogValue = (int)analogvalue;
                        m_LastMeasurementValue = meausrement;
                        m_LastOutput1 = output1;
                        m_LastOutput2 = output2;
                        
                    }
                }

                
                // True whenever the frame had at least four bytes, even if logging failed.
                bret = true;
            }
            return bret;
        }
    }
}
