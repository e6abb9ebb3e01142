/*
 * Handles finished device transactions and keeps the device variables in the ACC data set
 * consistent with each other. OnTransactionResponse starts a new upload after a successful factory
 * reset on IO-Link or UCProgIr. It then passes each read or write result to the command registered
 * under the transaction's hash key and, while an up- or download is active, records at most one
 * error per transaction. The On...Changed handlers set the Validity, Handling or Unit of dependent
 * variables from one controlling value, and some re-run other handlers so that chained
 * dependencies stay current. Finishing the initial upload block triggers the online/offline data
 * check.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using CWBaseSDKControl;
using CWGenericBase;
using CWBaseDefinitions;
using CWIoLinkCommunication;
using SELBERO.PROTOCOL.IOLINK.BusinessObject;
using SELBERO.PF.UC18GS.DeviceDescription;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Cmds;
using SELBERO.UTIL;
using SELBERO.DTM;
using SELBERO.DTM.Communication;
using SELBERO.DTM.General;
using SELBERO.PF.UC18GS.Cmds;
using SELBERO.PROTOCOL.UCPROGIR.Communication;

namespace SELBERO.PF.UC18GS.Dtm
{
    public partial class DtmBo : IoLinkBaseBo
    {
        #region Transaction-Response
        /// <summary>
        /// The reset check does not return, so a reset write also goes on to the general command
        /// lookup below and can reach its command's OnWriteTransactionResponse.
        /// </summary>
        public override void OnTransactionResponse(BaseTransactionInfo TInfo)
        {
            int nSensorIndex = 0;
            if (TInfo is CWIoLinkCommunication.IOLinkWriteTransactionInfo)
            {
                IOLinkWriteTransactionInfo info = TInfo as IOLinkWriteTransactionInfo;
                // A write to the system command index whose first data byte is the reset command counts as the factory-reset
                // request here. No other IO-Link write reaches this branch.
                if (info.WriteIndex == DtmConsts.CINDEX_SYSTEMCOMMAND &&
                    info.DataRequest[0] == DtmConsts.CCMD_RETOREFACTORYSETTINGS)
                {
                    // Success needs both a clean transport (COMM_ERR_NONE) and an IO-Link error
                    // code of 0. Only then does DtmComm perform a new upload. The cast requires
                    // CommModule to be a DtmComm.
                    if (info.CommError == CommErrors.COMM_ERR_NONE && info.IoLinkErrorCode == 0)
                    {
                        ((DtmComm)CommModule).PerformUpload();
                    }
                    else
                    {
                        string sErrorMsg = "";
                        string sMessage = "";
                        // A transport error takes precedence in the message. The device's IO-Link
                        // error code and additional code are shown only when the transport itself
                        // succeeded.
                        if (info.CommError == CommErrors.COMM_ERR_NONE)
                            sErrorMsg = string.Format("ErrorCode: {0} AdditionalCode: {1}", info.IoLinkErrorCode.ToString(), info.IoLinkAdditionalCode.ToString());
                        else
                            sErrorMsg = info.CommError.ToString();
                        // The detail text is filled into the localized restore-failed message and
                        // raised as an error event. No upload is started in this case.
                        sMessage = GetLangStringMsg(VAR.MsgRestoreFactorySettingsFail.ToString(), sErrorMsg);
                        DTMModule.Events.OnErrorMessage(sMessage);
                    }
                }
            }

            else if (TInfo is UCProgIrWriteTransactionInfo)
            {
                UCProgIrWriteTransactionInfo info = TInfo as UCProgIrWriteTransactionInfo;
                // On the infrared link, a write to the reset index counts as the factory-reset request.
                // No IO-Link error code exists on this link, so only CommError decides success.
                if (info.Index == DtmConsts.CINDEX_UCPROGIR_RETOREFACTORYSETTINGS)
                {
                    if (info.CommError == CommErrors.COMM_ERR_NONE)
                    {
                        ((DtmComm)CommModule).PerformUpload();
                    }
                    else
                    {
                        string sErrorMsg = "";
                        string sMessage = "";
                        // Joins the CommError name and the link's ErrorInfo text with one space.
                        sErrorMsg = string.Format("{0} {1}", info.CommError.ToString(), info.ErrorInfo);
                        sMessage = GetLangStringMsg(VAR.MsgRestoreFactorySettingsFail.ToString(), sErrorMsg);
                        DTMModule.Events.OnErrorMessage(sMessage);
                    }
                }

            }

            if (0 == nSensorIndex)
            {
                // Looks up the command in two passes: first with the key built with false, then,
                // if nothing is registered under it, with the key built with true. An empty first
                // key means the transaction maps to no command, and nothing further happens.
                string hashKey = DtmBaseCmd.GetHashKey(TInfo, false);
                if (hashKey != "")
                {
                    BaseCmd cmd = null;
                    cmd = GetCmd(hashKey);
                    if (cmd == null)
                    {
                        hashKey = DtmBaseCmd.GetHashKey(TInfo, true);
                        cmd = GetCmd(hashKey);
                    }
                    if (cmd != null)
                    {
                        // Read results (parameter reads, process data reads and UCProgIr reads)
                        // are handed to the command before any error check, so the command also
                        // sees failed reads.
                        if (TInfo is IOLinkReadTransactionInfo || TInfo is IOLinkReadProcessDataInfo || TInfo is UCProgIrReadTransactionInfo)
                        {
                            // When online variables are supported, service-type reads are applied
                            // to the DEV data set explicitly. Every other read uses the command's
                            // default overload.
                            if (SupportOnlineVariables && TInfo.Type == TRANSACTION_TYPE.SERVICE)
                                cmd.OnReadTransactionResponse(DATASET.DEV, TInfo);
                            else
                                cmd.OnReadTransactionResponse(TInfo);

                            // During an up- or download, a failed transaction adds one line to the
                            // error collection. The transport error is checked before the IO-Link
                            // error code, and each case returns after logging, so one transaction
                            // is never logged twice.
                            if (UpdownloadActive)
                            {
                                string sError = "";
                                if (TInfo is IOLinkReadTransactionInfo)
                                {
                                    IOLinkReadTransactionInfo info = TInfo as IOLinkReadTransactionInfo;
                                    if (TInfo.CommError != CommErrors.COMM_ERR_NONE)
                                    {
                                        // With ReadIndex 64 and ReadSubIndex 2 this builds "Index:
                                        // 64 SubIndex: 2: <CommError>". A subindex of 0 is left
                                        // out, giving "Index: 64: <CommError>".
                                        sError = string.Format("Index: {0}", info.ReadIndex.ToString());
                                        if (info.ReadSubIndex != 0)
                                            sError = string.Format("{0} SubIndex: {1}", sError, info.ReadSubIndex.ToString());
                                        sError = string.Format("{0}: {1}", sError, info.CommError);
                                        AddUpDownloadError(sError);
                                        return;
                                    }
                                    if (info.IoLinkErrorCode != 0)
                                    {
                                        sError = string.Format("Index: {0}", info.ReadIndex.ToString());
                                        if (info.ReadSubIndex != 0)
                                            sError = string.Format("{0} SubIndex: {1}", sError, info.ReadSubIndex.ToString());
                                        sError = string.Format("{0}: ErrorCode: {1} AdditionalCode: {2}", sError, info.IoLinkErrorCode.ToString(), info.IoLinkAdditionalCode.ToString());
                                        AddUpDownloadError(sError);
                                        return;
                                    }
                                }
                                else if (TInfo is IOLinkReadProcessDataInfo)
                                {
                                    // Process data have no index, so the message names the
                                    // transfer direction instead.
                                    IOLinkReadProcessDataInfo info = TInfo as IOLinkReadProcessDataInfo;
                                    if (TInfo.CommError != CommErrors.COMM_ERR_NONE)
                                    {
                                        sError = string.Format("ProcessData Direction: {0}: {1}", info.IoLinkDirection.ToString(), info.CommError.ToString());
                                        AddUpDownloadError(sError);
                                        return;
                                    }
                                    if (info.IoLinkErrorCode != 0)
                                    {
                                        sError = string.Format("ProcessData Direction: {0}: ErrorCode: {1} AdditionalCode: {2}", info.IoLinkDirection.ToString(), info.IoLinkErrorCode.ToString(), info.IoLinkAdditionalCode.ToString());
                                        AddUpDownloadError(sError);
                                        return;
                                    }
                                }
                                else if (TInfo is UCProgIrReadTransactionInfo)
                                {
                                    // A UCProgIr read has no IO-Link error code, so only CommError
                                    // is checked, and its ErrorInfo text is appended.
                                    UCProgIrReadTransactionInfo info = TInfo as UCProgIrReadTransactionInfo;
                                    if (TInfo.CommError != CommErrors.COMM_ERR_NONE)
                                    {
                                        sError = string.Format("Index: {0}: {1} {2}", info.Index.ToString(), info.CommError.ToString(), info.ErrorInfo);
                                        AddUpDownloadError(sError);
                                        return;
                                    }
                                }
                            }
                        }
                        else if (TInfo is IOLinkWriteTransactionInfo || TInfo is UCProgIrWriteTransactionInfo)
                        {
                            if (cmd!=null)
                            {
                                // As with reads, the command gets the write result before any
                                // error is recorded.
                                cmd.OnWriteTransactionResponse(TInfo);
                            }
                            // Write errors are logged the same way as read errors: transport
                            // first, then the IO-Link error code, with the subindex shown only
                            // when it is not 0.
                            if (UpdownloadActive)
                            {
                                string sError = "";

                                if (TInfo is IOLinkWriteTransactionInfo)
                                {
                                    IOLinkWriteTransactionInfo info = TInfo as IOLinkWriteTransactionInfo;
                                    if (info.CommError != CommErrors.COMM_ERR_NONE)
                                    {
                                        sError = string.Format("Index: {0}", info.WriteIndex.ToString());
                                        if (info.WriteSubIndex != 0)
                                            sError = string.Format("{0} SubIndex: {1}", sError, info.WriteSubIndex.ToString());
                                        sError = string.Format("{0}: {1}", sError, info.CommError);
                                        AddUpDownloadError(sError);
                                        return;
                                    }
                                    if (info.IoLinkErrorCode != 0)
                                    {
                                        sError = string.Format("Index: {0}", info.WriteIndex.ToString());
                                        if (info.WriteSubIndex != 0)
                                            sError = string.Format("{0} SubIndex: {1}", sError, info.WriteSubIndex.ToString());
                                        sError = string.Format("{0}: ErrorCode: {1} AdditionalCode: {2}", sError, info.IoLinkErrorCode.ToString(), info.IoLinkAdditionalCode.ToString());
                                        AddUpDownloadError(sError);
                                        return;
                                    }
                                }
                                else if (TInfo is UCProgIrWriteTransactionInfo)
                                {
                                    UCProgIrWriteTransactionInfo info = TInfo as UCProgIrWriteTransactionInfo;
                                    if (info.CommError != CommErrors.COMM_ERR_NONE)
                                    {
                                        sError = string.Format("Index: {0}: {1} {2}", info.Index.ToString(), info.CommError.ToString(), info.ErrorInfo);
                                        AddUpDownloadError(sError);
                                        return;
                                    }
                                }
                            }
                        }
                        else if (TInfo is IOLinkWriteOutputProcessDataInfo)
                        {
                            // Output process data writes are not passed to the command. They
                            // matter here only during an up- or download, where their errors are
                            // recorded with the "OutputProcessData" prefix.
                            IOLinkWriteOutputProcessDataInfo info = TInfo as IOLinkWriteOutputProcessDataInfo;
                            if (UpdownloadActive)
                            {
                                if (info.CommError != CommErrors.COMM_ERR_NONE)
                                {
                                    AddUpDownloadError(string.Format("OutputProcessData: {0}", info.CommError.ToString()));
                                    return;
                                }
                                if (info.IoLinkErrorCode != 0)
                                {
                                    AddUpDownloadError(string.Format("OutputProcessData: ErrorCode: {0} AdditionalCode: {1}", info.IoLinkErrorCode.ToString(), info.IoLinkAdditionalCode.ToString()));
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Transaction-Block-State-Change
        /// <summary>
        /// The base handling runs first. The online/offline comparison runs only when the block
        /// that finished is DtmComm's initial upload block, matched by InvokeId, and the private
        /// dialog is enabled. Other states of that block, and any other block, do nothing more
        /// here.
        /// </summary>
        public override void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState)
        {
            base.OnTransactionBlockStateChange(TBlock, blockState);

            //Überprüfung Online-/Offlinedaten
            if (TBlock.InvokeId == ((DtmComm)CommModule).InitalUploadBlockGuid && blockState == TBLOCK_STATE.FINISHED && DTMModule.IsPrivateDialogEnabled)
            {
                ValidateOnlineOfflineData();
            }
        }
        #endregion

        #region API-Functions

        public override void LoadPersistentData(Hashtable dict)
        {
            // UpdateDependentVariables runs after the base load, so it sees the restored values
            // rather than those from before the load.
            base.LoadPersistentData(dict);
            UpdateDependentVariables();
        }

        #endregion

        #region DependentVariableFunctions

        private void OnLanguageChanged(int languageid)
        {
            // Replaces the $(LCID) placeholder with the current language id in uppercase
            // hexadecimal; for example, id 1031 gives "407".
            string helpfilename = DeviceDescriptor.HelpFilename.Replace("$(LCID)", DTMModule.LanguageId.ToString("X"));
            if (!File.Exists(helpfilename))
            {
                // If the language-specific file is missing, the default help path gets the same
                // substitution and is used without an existence check.
                helpfilename = DeviceDescriptor.DefHelpFilename.Replace("$(LCID)", DTMModule.LanguageId.ToString("X"));
            }
            // ShowHelp later opens the path stored in this variable.
            GetObject(DATASET.ACC, (int)VAR.VarHelpFile).Value = helpfilename;
        }

        private void OnErrorModeAnalogChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            // Only changes in the ACC data set are handled, as in every handler below.
            if (Changed.DataSet == DATASET.ACC)
            {
                bool isAnalogOut = false;

                // Both replacement values stay hidden unless output type 2 of the device is analog
                // and the error mode is ERROR_MODE_0mA_30V.
                isAnalogOut = (((UC18GSDeviceDescriptor)DeviceDescriptor).OutputType2 == enumOutputKind.Analog);

                if (isAnalogOut)
                {
                    isAnalogOut = Changed.Int == (int)ERROR_MODE_ANALOG.ERROR_MODE_0mA_30V;
                }
                if (!isAnalogOut)
                {
                    GetObject(DATASET.ACC, (int)VAR.VarErrorReplacementValueCurrentOutput1).Validity = false;
                    GetObject(DATASET.ACC, (int)VAR.VarErrorReplacementValueVoltageOutput1).Validity = false;
                }
                else
                {
                    // When they may be shown, the analog output 1 type chooses one of them: the
                    // current value for 0–20 mA, the voltage value for 2–10 V, and neither for any
                    // other type.
                    CWGenericDataType cwType = null;
                    cwType = GetObject(DATASET.ACC, (int)VAR.VarOutputTypeAnalog1);
                    GetObject(DATASET.ACC, (int)VAR.VarErrorReplacementValueCurrentOutput1).Validity = cwType.Int == (int)ANALOGOUT.Analog_0_20_mAInt;
                    GetObject(DATASET.ACC, (int)VAR.VarErrorReplacementValueVoltageOutput1).Validity = cwType.Int == (int)ANALOGOUT.Analog_2_10_VInt;
                }
            }
            Tracer.TraceOut();
        }

        private void OnEchoSuppressionChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            if (Changed.DataSet == DATASET.ACC)
            {
                // The echo filter is offered only when echo suppression is DISABLE_1. Any other
                // value hides it.
                if (Changed.Int == (int)ENABLE_DISABLE.DISABLE_1)
                {
                    GetObject(DATASET.ACC, (int)VAR.VarOEREchoFilter).Validity = true;
                }
                else
                {
                    GetObject(DATASET.ACC, (int)VAR.VarOEREchoFilter).Validity = false;
                }
            }
            Tracer.TraceOut();
        }

        private void OnEvaluationMethodChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            if (Changed.DataSet == DATASET.ACC)
            {
                // Weighting belongs to FIXED_BACKGROUND. Skip count, allowed deviation and skip
                // time belong to AUTO_BACKGROUND. Any other method hides all four.
                switch (Changed.Int)
                {
                    //FIXED BACKGROUND
                    case (int)EVALUATION_METHODE.FIXED_BACKGROUND:
                        {
                            GetObject(DATASET.ACC, (int)VAR.VarWeighting).Validity = true;
                            GetObject(DATASET.ACC, (int)VAR.VarAverageSkipCount).Validity = false;
                            GetObject(DATASET.ACC, (int)VAR.VarAllowedDeviation).Validity = false;
                            GetObject(DATASET.ACC, (int)VAR.VarSkipTime).Validity = false;
                            break;
                        }
                    //AUTO BACKGROUND
                    case (int)EVALUATION_METHODE.AUTO_BACKGROUND:
                        {
                            GetObject(DATASET.ACC, (int)VAR.VarWeighting).Validity = false;
                            GetObject(DATASET.ACC, (int)VAR.VarAverageSkipCount).Validity = true;
                            GetObject(DATASET.ACC, (int)VAR.VarAllowedDeviation).Validity = true;
                            GetObject(DATASET.ACC, (int)VAR.VarSkipTime).Validity = true;
                            break;
                        }
                    //Default
                    default:
                        {
                            GetObject(DATASET.ACC, (int)VAR.VarWeighting).Validity = false;
                            GetObject(DATASET.ACC, (int)VAR.VarAverageSkipCount).Validity = false;
                            GetObject(DATASET.ACC, (int)VAR.VarAllowedDeviation).Validity = false;
                            GetObject(DATASET.ACC, (int)VAR.VarSkipTime).Validity = false;
                            break;
                        }
                }

            }
            Tracer.TraceOut();
        }

        private void OnTemperatureCompensationChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            if (Changed.DataSet == DATASET.ACC)
            {

                // The method is read from the stored ACC variable rather than from Changed. This
                // lets other handlers re-run this one with the current compensation object.
                if (GetObject(DATASET.ACC, (int)VAR.VarEvaluationMethod).Int == (int)EVALUATION_METHODE.USE_TEACH_IN)
                {
                    GetObject(DATASET.ACC, (int)VAR.VarTeachInControlTemperature).Validity = false;
                }
                else
                {
                    // The teach-in control temperature is shown only when the compensation is
                    // neither TEMPCOMP_A nor TEMPCOMP_B.
                    switch (Changed.Int)
                    {
                        case (int)TEMPERATURECOMPENSATION.TEMPCOMP_A:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarTeachInControlTemperature).Validity = false;
                                break;
                            }
                        case (int)TEMPERATURECOMPENSATION.TEMPCOMP_B:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarTeachInControlTemperature).Validity = false;
                                break;
                            }
                        default:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarTeachInControlTemperature).Validity = true;
                                break;
                            }
                    }
                }
            }
            Tracer.TraceOut();
        }

        private void OnEvaluationViewSelectionChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            if (Changed.DataSet == DATASET.ACC)
            {
                // Any view other than BASIC shows the advanced evaluation variables. BASIC hides
                // all ten of them.
                bool change = Changed.Int != (int)ViewSelection.BASIC;
                // Recomputes the teach-in control temperature from the current method and
                // compensation. The view itself does not affect that variable.
                OnTemperatureCompensationChanged(GetObject(DATASET.ACC, (int)VAR.VarTemperatureCompensation));
                GetObject(DATASET.ACC, (int)VAR.VarSignalOfEmptySensor).Validity = change;
                GetObject(DATASET.ACC, (int)VAR.VarEchoSuppression).Validity = change;
                GetObject(DATASET.ACC, (int)VAR.VarNumberOfEchoRefectionsSuppressed).Validity = change;
                GetObject(DATASET.ACC, (int)VAR.VarSensitivity).Validity = change;
                GetObject(DATASET.ACC, (int)VAR.VarTemperatureCompensation).Validity = change;
                GetObject(DATASET.ACC, (int)VAR.VarFilterType).Validity = change;
                GetObject(DATASET.ACC, (int)VAR.VarFilterStrength).Validity = change;
                GetObject(DATASET.ACC, (int)VAR.VarSignalQuality).Validity = change;
                GetObject(DATASET.ACC, (int)VAR.VarButtonShowEchoCurve).Validity = change;
                GetObject(DATASET.ACC, (int)VAR.VarEchoLossTime).Validity = change;
            }
            Tracer.TraceOut();
        }

        private void OnOutputTypeAnalogChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            if (Changed.DataSet == DATASET.ACC)
            {
                // Only analog output 1 is handled. Any other variable routed here changes nothing.
                if (Changed.Name == VAR.VarOutputTypeAnalog1.ToString())
                {
                    // For 0–20 mA the current limits are shown and the voltage limits hidden.
                    // Every other type shows the voltage limits instead.
                    if (Changed.Int == (int)ANALOGOUT.Analog_0_20_mAInt)
                    {
                        GetObject(DATASET.ACC, (int)VAR.VarLowerOutputCurrent1).Validity = true;
                        GetObject(DATASET.ACC, (int)VAR.VarUpperOutputCurrent1).Validity = true;
                        GetObject(DATASET.ACC, (int)VAR.VarLowerOutputVoltage1).Validity = false;
                        GetObject(DATASET.ACC, (int)VAR.VarUpperOutputVoltage1).Validity = false;
                    }
                    else
                    {
                        GetObject(DATASET.ACC, (int)VAR.VarLowerOutputCurrent1).Validity = false;
                        GetObject(DATASET.ACC, (int)VAR.VarUpperOutputCurrent1).Validity = false;
                        GetObject(DATASET.ACC, (int)VAR.VarLowerOutputVoltage1).Validity = true;
                        GetObject(DATASET.ACC, (int)VAR.VarUpperOutputVoltage1).Validity = true;
                    }
                    // The error replacement values and the unit of the log target distance both
                    // depend on the analog output type, so their handlers are re-run with the
                    // current stored values.
                    OnErrorModeAnalogChanged(GetObject(DATASET.ACC, (int)VAR.VarErrorModeAnalogOutput1));
                    OnLogLimitModeChanged(GetObject(DATASET.ACC, (int)VAR.VarLogLimitMode));
                }
            }
            Tracer.TraceOut();
        }

        private void OnLogModeChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            if (Changed.DataSet == DATASET.ACC)
            {
                // Starts from "logging on, no specific group" and switches on only the group that
                // matches the mode. OFF clears varLogActive. An unlisted mode leaves only the two
                // always-on variables shown.
                bool varLogActive = true;
                bool varLogTargetSwitch = false;
                bool varLogDistance = false;
                bool varLogLimitOutputAnalog = false;
                bool varLogP2SwitchPoint = false;

                switch (Changed.Int)
                {
                    case (int)LOG_MODE.OFF:
                        varLogActive = false;
                        break;
                    case (int)LOG_MODE.TARGET_CHANGE:
                        varLogTargetSwitch = true;
                        break;
                    case (int)LOG_MODE.SWITCH_POINT_CHANGE_IN_MV:
                        varLogP2SwitchPoint = true;
                        break;
                    case (int)LOG_MODE.DISTANCE:
                        varLogDistance = true;
                        break;
                    case (int)LOG_MODE.LIMIT_ANALOG_OUTPUTS_ONLY:
                        varLogLimitOutputAnalog = true;
                        break;
                }

                // The switch point goes with TARGET_CHANGE, the three distance variables with
                // DISTANCE, and the limit mode and the two target distances with
                // LIMIT_ANALOG_OUTPUTS_ONLY.
                GetObject(DATASET.ACC, (int)VAR.VarLogSwitchpoint1).Validity = varLogTargetSwitch;
                GetObject(DATASET.ACC, (int)VAR.VarLogAnalogOutput1SignalStrengthDeltaSP1).Validity = varLogDistance;
                GetObject(DATASET.ACC, (int)VAR.VarLogAnalogOutput1LimitSP1).Validity = varLogDistance;
                GetObject(DATASET.ACC, (int)VAR.VarLogAnalogOutput1SignalStrengthDeltaP1SW1).Validity = varLogDistance;
                GetObject(DATASET.ACC, (int)VAR.VarLogLimitMode).Validity = varLogLimitOutputAnalog;
                GetObject(DATASET.ACC, (int)VAR.VarLogAnalogOutput1TargetDistanceP1).Validity = varLogLimitOutputAnalog;
                GetObject(DATASET.ACC, (int)VAR.VarLogAnalogOutput2TargetDistance).Validity = varLogLimitOutputAnalog;
                // Background distance and analog output 1 distance are shown in every mode except
                // OFF.
                GetObject(DATASET.ACC, (int)VAR.VarLogBackgroundDistFixed).Validity = varLogActive;
                GetObject(DATASET.ACC, (int)VAR.VarLogAnalogOutput1DistanceSP1).Validity = varLogActive;
                // The millivolt limits also need the matching device output to be a switch output:
                // output type 1 for limit 1 and output type 2 for limit 2.
                GetObject(DATASET.ACC, (int)VAR.VarLogSwitchPoint1LimitInMV).Validity = varLogP2SwitchPoint && ((UC18GSDeviceDescriptor)DeviceDescriptor).OutputType1 == enumOutputKind.Switch;
                GetObject(DATASET.ACC, (int)VAR.VarLogSwitchPoint2LimitInMV).Validity = varLogP2SwitchPoint && ((UC18GSDeviceDescriptor)DeviceDescriptor).OutputType2 == enumOutputKind.Switch;

            }
            Tracer.TraceOut();
        }
        private void OnLogActiveChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            if (Changed.DataSet == DATASET.ACC)
            {

                // The start and the stop button are shown in opposite states. While logging is on,
                // the echo-curve log flag is hidden.
                bool varLogActive = Changed.Int != (int)LOG_ACTIVE.OFF;
                GetObject(DATASET.ACC, (int)VAR.ButtonLogStart).Validity = !varLogActive;
                GetObject(DATASET.ACC, (int)VAR.ButtonLogStop).Validity = varLogActive;
                // Handling is changed here instead of Validity, so the flag becomes invisible
                // while logging runs and returns to read-write when logging is off.
                GetObject(DATASET.ACC, (int)VAR.VarEchoCurveLogActive).Handling = varLogActive ? HANDLING.INVISIBLE : HANDLING.READ_WRITE;
            }
            Tracer.TraceOut();
        }

        private void OnLogLimitModeChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            if (Changed.DataSet == DATASET.ACC)
            {
                // In ANLOG_OUTPUT_VAL mode the target distance is in millimetres. Otherwise its
                // unit follows the analog output 1 type: "mA" for 0–20 mA and "V" for any other
                // type. OnOutputTypeAnalogChanged calls this handler again after a type change.
                if (Changed.Int == (int)LOG_LIMIT_MODE.ANLOG_OUTPUT_VAL)
                {
                    GetObject(DATASET.ACC, (int)VAR.VarLogAnalogOutput2TargetDistance).Unit = "mm";
                }
                else
                {
                    if (GetObject(DATASET.ACC, (int)VAR.VarOutputTypeAnalog1).Int == (int)ANALOGOUT.Analog_0_20_mAInt)
                        GetObject(DATASET.ACC, (int)VAR.VarLogAnalogOutput2TargetDistance).Unit = "mA";
                    else
                        GetObject(DATASET.ACC, (int)VAR.VarLogAnalogOutput2TargetDistance).Unit = "V";


                }

            }
            Tracer.TraceOut();
        }

        private void OnOutputModeChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            if (Changed.DataSet == DATASET.ACC)
            {
                // Output 1 is recognized by name. Any other variable routed here is treated as
                // output 2. An unlisted mode value leaves validity unchanged.
                if (Changed.Name == VAR.VarOutputMode1.ToString())
                {
                    switch (Changed.Int)
                    {
                        // HNO shows the lower threshold, logic mode and on delay. HNC adds the off
                        // delay and the signal strength threshold. WINDOW hides both thresholds
                        // but keeps the other four. ANALOG_OUTPUT shows both thresholds, logic
                        // mode and on delay. DISABLED hides all six.
                        case (int)SWITCHOUTPUT.HNO:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarLowerThreshold1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarUpperThreshold1).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarOutputLogicMode1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOnDelay1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOffDelay1).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarSignalStrengthThreshold1).Validity = false;
                                break;
                            }
                        case (int)SWITCHOUTPUT.HNC:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarLowerThreshold1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarUpperThreshold1).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarOutputLogicMode1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOnDelay1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOffDelay1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarSignalStrengthThreshold1).Validity = true;
                                break;
                            }
                        case (int)SWITCHOUTPUT.WINDOW:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarLowerThreshold1).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarUpperThreshold1).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarOutputLogicMode1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOnDelay1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOffDelay1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarSignalStrengthThreshold1).Validity = true;
                                break;
                            }
                        case (int)SWITCHOUTPUT.ANALOG_OUTPUT:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarLowerThreshold1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarUpperThreshold1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOutputLogicMode1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOnDelay1).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOffDelay1).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarSignalStrengthThreshold1).Validity = false;

                                break;
                            }
                        case (int)SWITCHOUTPUT.DISABLED:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarLowerThreshold1).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarUpperThreshold1).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarOutputLogicMode1).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarOnDelay1).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarOffDelay1).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarSignalStrengthThreshold1).Validity = false;
                                break;
                            }
                    }
                }
                else
                //VarOutputMode2
                {
                    // Uses the same validity table as output 1, applied to the output 2 variables,
                    // so the two switches must be changed together.
                    switch (Changed.Int)
                    {
                        case (int)SWITCHOUTPUT.HNO:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarLowerThreshold2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarUpperThreshold2).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarOutputLogicMode2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOnDelay2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOffDelay2).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarSignalStrengthThreshold2).Validity = false;
                                break;
                            }
                        case (int)SWITCHOUTPUT.HNC:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarLowerThreshold2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarUpperThreshold2).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarOutputLogicMode2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOnDelay2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOffDelay2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarSignalStrengthThreshold2).Validity = true;
                                break;
                            }
                        case (int)SWITCHOUTPUT.WINDOW:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarLowerThreshold2).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarUpperThreshold2).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarOutputLogicMode2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOnDelay2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOffDelay2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarSignalStrengthThreshold2).Validity = true;
                                break;
                            }
                        case (int)SWITCHOUTPUT.ANALOG_OUTPUT:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarLowerThreshold2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarUpperThreshold2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOutputLogicMode2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOnDelay2).Validity = true;
                                GetObject(DATASET.ACC, (int)VAR.VarOffDelay2).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarSignalStrengthThreshold2).Validity = false;

                                break;
                            }
                        case (int)SWITCHOUTPUT.DISABLED:
                            {
                                GetObject(DATASET.ACC, (int)VAR.VarLowerThreshold2).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarUpperThreshold2).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarOutputLogicMode2).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarOnDelay2).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarOffDelay2).Validity = false;
                                GetObject(DATASET.ACC, (int)VAR.VarSignalStrengthThreshold2).Validity = false;
                                break;
                            }
                    }

                }
            }
            Tracer.TraceOut();
        }
        #endregion

        #region Event
        /// <summary>
        /// Event: Called by SDK on a change of the active workspace (Instance change)
        /// </summary>
        /// <param name="bOpened">True when a workspace was opened or changed (maybe only the instance has changed)</param>
        /// <param name="functionId">FunctionId you can use to select special instance start settings like VIEW-mode</param>
        /// <param name="instanceId">Current instance path but format could change</param>
        /// <param name="nInstances">Number of instances already running</param>
        /// <remarks>
        /// For Master DTMs: Instance-handling is application specific, so you need to handle this function yourself.
        /// </remarks>
        public void OnActiveXChange(bool bOpened, int functionId, string instanceId, int nInstances)
        {
            Tracer.TraceIn();
            Tracer.TraceOut();
        }
        #endregion
        #region Specials

        /// <summary>
        /// Opens the help file of the device.
        /// </summary>
        internal bool ShowHelp()
        {
            // Passes the help file path stored by OnLanguageChanged to the shell and returns the
            // result of that call.
            return ToolFunctions.RunShellExecute(GetObject(DATASET.ACC, (int)VAR.VarHelpFile).String);
        }
        #endregion
    }
}
