/*
 * Turns values written from the user interface into device actions, once the base class has
 * accepted the write; the switch mixes variable, event and base-event IDs, which the compiler
 * requires to be distinct. Depending on the ID, it copies online configuration values into the
 * offline variables, queues read or write transactions, starts or stops cyclic echo reading, runs
 * file imports and exports, or asks the user to confirm. A few fields carry state between calls.
 * The log-settings snapshot is taken by SaveLogSettings and consumed by the log OK and Cancel
 * buttons. The echo reader's Enabled flag decides which echo sample button is valid. The
 * suppression object lists are shared by the suppression area buttons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGenericBase;
using CWIoLinkCommunication;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Communication;
using SELBERO.DTM.General;
using SELBERO.PF.UCProgIr.Dtm;
using SELBERO.PROTOCOL.IOLINK.BusinessObject;
using SELBERO.PROTOCOL.IOLINK.Cmds;
using SELBERO.PROTOCOL.UCPROGIR;
using SELBERO.PROTOCOL.UCPROGIR.Communication;
using Jigfdt.Fdt100;
namespace SELBERO.PF.UC18GS.Dtm
{
	/// <summary>
	/// Represents the main business object implementing the Dtm-specific logic for handling Business Logic aspects 
	/// of the ultrasonic sensor UC18GS
	/// </summary>
	public partial class DtmBo : IoLinkBaseBo
	{
		/// <summary>
		/// Handles the echo reader's Enabled change, so the buttons follow every start and stop,
		/// including stops the reader makes on its own.
		/// </summary>
		private void CyclicEchoArrayReader_EnabledChanged(object sender, EventArgs e)
		{
			// The echo sample stop and start buttons are always valid in opposite states. Only one of
			// them can be used at a time, depending on whether cyclic echo reading is running.
			GetObject(DATASET.DataSetVariables, (int)VAR.ButtonEchoSampleStop).Validity = m_CyclicEchoArrayReader.Enabled;
			GetObject(DATASET.DataSetVariables, (int)VAR.ButtonEchoSampleStart).Validity = !m_CyclicEchoArrayReader.Enabled;
		}

		/// <summary>
		/// Call this method to correctly initialize the data model
		/// </summary>
		protected override void OnInitializeFinished()
		{
			// The base initialization runs first, so the data sets exist before dependent
			// variables are computed from them.
			base.OnInitializeFinished();
			// Update Data-set dependent variables after import of Data set successfully done
			UpdateDependentVariables();
		}

		/// <summary>
		/// Maps an object ID to its VAR enum name; an ID outside the enum yields its number as
		/// text, as Enum.ToString does for undefined values.
		/// </summary>
		protected override string GetVariableName(int var)
		{
			return ((VAR)var).ToString();
		}
		public override bool WriteGUIValue(DATASET enDataSet, int ObjectId, object Value)
		{
			// The base result is returned unchanged; the device side effects below run only when
			// the base accepted the value.
			bool result = false;
			string sMsg = "";

			result = base.WriteGUIValue(enDataSet, ObjectId, Value);

			if (result)
			{
				switch (ObjectId)
				{
					case (int)VAR.VarConnectUpdownload:
						// The value carries a command word; UPLOAD and DOWNLOAD are handled, and
						// any other word is treated as a disconnect request.
						string command = Value.ToString();
						switch (command)
						{
							case "UPLOAD":
								// compare online and offline values and download to offline if differ
								foreach (string paramName in ParameterList)
								{
									// The configuration data set holds the online device values,
									// and the variables data set holds the offline copy that is
									// edited.
									CWGenericDataType online = GetObject(DATASET.DataSetConfiguration, GetIdByName(DATASET.DataSetConfiguration, paramName));
									CWGenericDataType offline = GetObject(DATASET.DataSetVariables, GetIdByName(DATASET.DataSetVariables, paramName));

									// Comparison is on string forms, so values that print the same
									// are left alone; the locator indication is never copied.
									if (online.Value.ToString() != offline.Value.ToString()
										&& offline.ID != (int)VAR.VarLocatorIndication)
									{
										offline.Value = online.Value;
										// The copied value is marked consistent, because it now
										// matches the device.
										offline.Status = OBJECT_STATUS.ConsistentDownloaded;
									}
								}
								break;
							case "DOWNLOAD":
								((DeviceComm)CommModule).PerformDownload();
								break;
							default:
								// A current-user registry value DeviceStateIcon equal to YES, in
								// any letter case, suppresses the disconnect; the default NO lets
								// it run.
								if (ToolFunctions.GetRegValue(Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\DORDEVEL+QUADALIO\\DTMS\\PFUC18GSDtm", "DeviceStateIcon", "NO").ToUpper() == "YES") // Flag for Tool Bar Button to DeviceState?
									break;

								CommModule.DisconnectRequest();
								break;
						}
						break;
					case (int)VAR.ButtonLogSettings:
						//save current log settings
						SaveLogSettings();
						// The snapshot is taken before the modal dialog opens, so Cancel can undo
						// whatever the dialog changes.
						OpenModalDialog((int)ID_FORM.LogConfigurationWindow);
						break;
					case (int)VAR.ButtonLogOK:
						//Discard saved log settings
						m_SavedLogSettingList = null;
						break;
					case (int)VAR.ButtonLogCancel:
						//Set back logsettings
						if (m_SavedLogSettingList != null)
						{
							// Each saved value is written back to its variable in the variables
							// data set, and then the snapshot is dropped.
							foreach (KeyValuePair<VAR, object> entry in m_SavedLogSettingList)
							{
								GetObject(DATASET.DataSetVariables, (int)entry.Key).Value = entry.Value;
							}

							m_SavedLogSettingList = null;
						}
						break;
					case (int)VAR.ButtonLogStop:
					case (int)VAR.VarLogFilename:
						// Stop, and changing the filename, stop any running log, so later entries do
						// not go to the old file.
						GetObject(DATASET.DataSetVariables, (int)VAR.VarLogActive).Value = 0;
						break;
					case (int)VAR.ButtonLogStart:
						//only start logging if trend window is open (actual reading finished, ...)
						if (DTMModule.CurrentState != FDT_STATE.Connected)
							break;

						//only restart logging if stopped already
						CWGenericDataType log = GetObject(DATASET.DataSetVariables, (int)VAR.VarLogActive);
						// A nonzero VarLogActive means a log is already running, so the start is
						// ignored rather than reopening the file.
						if (log.Int != 0)
							break;

						string errorMsg = "";
						//check filename setting, if not empty, check if filename alredy exists, prompt user to overwrite
						string filename = GetObject(DATASET.DataSetVariables, (int)VAR.VarLogFilename).String;
						// An empty name fails here and reports an error. If the user refuses to
						// overwrite an existing file, the name is cleared instead, so logging does
						// not start and no error is shown.
						if (filename == "")
						{
							errorMsg = "No log file specified";
						}
						else
						{
							if (File.Exists(filename))
							{
								// The message text is XML-escaped before display, so a file name
								// containing characters such as & or < is shown literally.
								sMsg = SecurityElement.Escape(GetLangStringMsg(VAR.MsgLogFileExists.ToString(), filename));
								if (DTMModule.Dialog.FdtMessageBox(sMsg, MSGBOXTYPE.msgInformation, MSGBOXBTNGROUP.YESNO, MSGBOXBTN.btnNo) == MSGBOXBTN.btnNo)
									filename = "";
							}
						}

						// only start logging if valid file specified
						if (filename != "")
						{
							ExportImportDeviceData logExport = new ExportImportDeviceData(Tracer, this);
							logExport.CSVSeparator = ";";

							//clear augmented area
							GetObject(DATASET.DataSetVariables, (int)VAR.VarTrendNotificationMessageArea).Value = "";

							// The export is what creates the log file, with the trend data as its
							// content. VarLogActive is set to 1 only when the export succeeds, so
							// a failed export leaves logging off.
							if (logExport.ExportToFile(filename, enumExportType.Logging, VAR.VarTrendData.ToString()) == false)
							{
								// A blank string is used when there is no exception text, so
								// errorMsg is still non-empty and the error box still appears,
								// with an empty detail.
								if (logExport.LastWriteException != null)
									errorMsg = logExport.LastWriteException.Message;
								else
									errorMsg = " ";
							}
							else
							{
								log.Value = 1;
							}
						}

						if (errorMsg != "")
						{
							ToolFunctions.ShowErrorMessage(DTMModule, VAR.MsgLogStartError.ToString(), errorMsg);
						}

						break;

					case (int)VAR.VarOutputEvent1:
					case (int)VAR.VarOutputEvent2:
					case (int)VAR.VarLogInput1OnDelay:
					case (int)VAR.VarLogInput1OffDelay:
						//download output settings
						if (DTMModule.CurrentState != FDT_STATE.Connected)
							break;

						// This queues a read of the threshold info command; the answer arrives
						// through this object's ITransactionCallback.
						CommModule.TransactionRequest(m_CmdThresholdInfo.GetReadTransaction(CommModule.CommunicationReference), (ITransactionCallback)this);
						
						break;

					case (int)VAR.ButtonEchoSampleStart:
						//start reading of echo array if active state is start -> will be disabled when online data upload is finished
						if (DTMModule.CurrentState != FDT_STATE.Connected)
							break;
						
						int count = 0;
						// The echo sample mode sets how many echo arrays are read: 1 for state
						// 0 and 50 for state 1. Any other state gives a count of 0.
						int activeState = GetObject(DATASET.DataSetVariables, (int)VAR.VarEchoSampleMode).Int;
						// Example: with mode 1, count is 50, so the reader counts down 50 echo
						// array reads before it stops.
						if (activeState == 0)
						{
							count = 1;
						}
						else if (activeState == 1)
						{
							count = 50;
						}

						
						// The online echo array is cleared first, so a display does not show the
						// previous sample while the new reads are pending.
						GetObject(DATASET.DataSetConfiguration, (int)VAR.VarEchoArray).Value = "";

						m_CyclicEchoArrayReader.StartCountDownRead(count);
						// Setting Enabled fires CyclicEchoArrayReader_EnabledChanged, which swaps
						// the validity of the start and stop buttons.
						m_CyclicEchoArrayReader.Enabled = true;
							

						break;
						
					case (int)VAR.ButtonEchoSampleStop:
						if (DTMModule.CurrentState != FDT_STATE.Connected)
							break;

						m_CyclicEchoArrayReader.Enabled = false;

						break;

					case (int)ID_EVENT.EventLoaded:
						((DeviceComm)CommModule).PerformUpload();
						break;
					case (int)ID_EVENT.EventModeChanged:
						((DeviceComm)CommModule).PerformDownload();
						break;
					case (int)VAR.ButtonRestoreFactorySettings:
						if (DTMModule.CurrentState == FDT_STATE.Connected)
						{
							sMsg = GetLangStringMsg(VAR.MsgRestoreFactorySettings.ToString(), "");
							// Only an explicit Yes continues; closing the box or answering No
							// leaves the device untouched.
							if (DTMModule.Dialog.FdtMessageBox(sMsg, MSGBOXTYPE.msgInformation, MSGBOXBTNGROUP.YESNO, MSGBOXBTN.btnNo) != MSGBOXBTN.btnYes)
								break;

							byte[] data = new byte[1];

							// The reset is sent in the format of the active protocol. The
							// programming-interface protocol gets the value 1 at its own reset
							// index. Otherwise an IO-Link system command byte goes to the system
							// command index, with no subindex.
							if (((DeviceComm)CommModule).CurrentProtocolId == DtmComm.CUCProgIrId)
							{
								data[0] = 1;
								((DeviceComm)CommModule).TransactionRequest(UCProgIrWriteTransactionInfo.MakeWriteTransaction(CommModule.CommunicationReference, DtmConsts.CINDEX_UCPROGIR_RETOREFACTORYSETTINGS, data), (ITransactionCallback)this);
							}
							else
							{
								data[0] = DtmConsts.CCMD_RETOREFACTORYSETTINGS;
								((DeviceComm)CommModule).TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(CommModule.CommunicationReference, DtmConsts.CINDEX_SYSTEMCOMMAND, CDefinesValues.CSUBINDEX_NA, data), (ITransactionCallback)this);
							}
						}
						else
						{
							// With no connection, only the offline values are reset, under their
							// own message key.
							ResetAllValuesToDefault(VAR.MsgRestoreDTMFactorySettings.ToString());
						}
						break;

					case (int)VAR.ButtonSaveData:
						ExportImportDeviceData exportOffline = new ExportImportDeviceData(Tracer, this);
						exportOffline.CSVSeparator = ";";
						exportOffline.ExportToFile("");
						break;

					case (int)VAR.ButtonLoadData:
						ExportImportDeviceData importOffline = new ExportImportDeviceData(Tracer, this);
						importOffline.CSVSeparator = ";";
						// Online and offline data are checked only after an import that succeeded;
						// a cancelled or failed import changes nothing further.
						if (importOffline.ImportFromFile("", "", "") == true)
						{
							ValidateOnlineOfflineData();
						}
						break;
					case (int)VAR.ButtonTrendSave: //save actual trend to file
						ExportImportDeviceData exportTrend = new ExportImportDeviceData(Tracer, this);
						exportTrend.CSVSeparator = ";";
						exportTrend.ExportToFile(VAR.VarTrendData.ToString());
						GetObject(DATASET.DataSetVariables, (int)VAR.VarTrendNotificationMessageArea).Value = "";
						break;

					case (int)VAR.ButtonTrendOpen: //load trend from file
						ExportImportDeviceData importTrend = new ExportImportDeviceData(Tracer, this);
						importTrend.CSVSeparator = ";";
						// The load target is cleared before the import, so the trend view does not
						// mix old and new content; a localized text, or Invalid File, is the error
						// shown for a file without trend data.
						GetObject(DATASET.DataSetVariables, (int)VAR.VarTrendDataLoad).Value = "";
						importTrend.ImportFromFile(VAR.VarTrendDataLoad.ToString(), VAR.VarTrendData.ToString(), GetLangString(VAR.MsgDataFileLoadErrorNoTrendInformation.ToString(), "Invalid File"));
						break;

					case (int)VAR.ButtonEchoLoadFile:
						ExportImportDeviceData importEchoArr = new ExportImportDeviceData(Tracer, this);
						importEchoArr.CSVSeparator = ";";

						// Both echo targets are cleared before the import, which fills the echo
						// array and the threshold info from the same file.
						GetObject(DATASET.DataSetVariables, (int)VAR.VarEchoArray).Value = "";
						GetObject(DATASET.DataSetVariables, (int)VAR.VarThresholdInfoLoadFromFile).Value = "";

						importEchoArr.ImportFromFile(VAR.VarEchoArray.ToString(),
													VAR.VarEchoArray.ToString(),
													GetLangString(VAR.MsgDataFileLoadErrorNoEchoInformation.ToString(), "Invalid File"),
													VAR.VarThresholdInfo.ToString());
						break;
					case (int)VAR.ButtonEchoSaveFile:
						ExportImportDeviceData exportEchoArr = new ExportImportDeviceData(Tracer, this);
						exportEchoArr.CSVSeparator = ";";
						exportEchoArr.ExportToFile(VAR.VarEchoArray.ToString(), VAR.VarThresholdInfo.ToString());

						// After saving, the same two variables are cleared, leaving no file-loaded
						// echo data on display.
						GetObject(DATASET.DataSetVariables, (int)VAR.VarEchoArray).Value = "";
						GetObject(DATASET.DataSetVariables, (int)VAR.VarThresholdInfoLoadFromFile).Value = "";

						break;

					case (int)ID_EVENT.EventPrintRequest:
						// handle the print request from framework
						IDtmEvents container = ((DtmMain)DTMModule).FdtContainer as IDtmEvents;
						// If the container does not implement IDtmEvents, the print request is
						// silently dropped.
						if (container != null)
						{
							// The XML names the configuration function ID, so the container prints
							// that function's view.
							string functionCallInfo = @"<?xml version=""1.0""?>
<FDT xmlns=""x-schema:DTMFunctionCallSchema.xml"" xmlns:func=""x-schema:DTMFunctionsSchema.xml"">
 <FDTFunctionCall func:functionId=""" + DtmConsts.CFUNCID_CONFIGURATION.ToString() + @""" />
</FDT>";
							container.OnPrint(DTMModule.SystemTag, functionCallInfo);
						}
						break;

					case (int)ID_EVENT.EventCommandHelp:
						// Call Online Help
						ShowHelp();
						break;

					case (int)VAR.ButtonStartAutomaticEchoSuppression:
						{
							string combiSupps = GetObject(DATASET.DataSetVariables, (int)VAR.VarAutomaticEchoSuppressionAreas).String;

							List<SuppressionArea> commonSuppArea = new List<SuppressionArea>();
							if (combiSupps != "")
							{
								// Each newline-separated line of the string is parsed into one
								// SuppressionArea, numbered from 0 in order.
								string[] strSuppAreas = combiSupps.Split('\n');
								int areaIndex = 0;
								foreach (string str in strSuppAreas)
								{
									commonSuppArea.Add(new SuppressionArea(areaIndex++, str));
								}

								sMsg = GetLangStringMsg(VAR.MsgOverrideSuppressionAreas.ToString(), "");
							}
							else
							{
								sMsg = GetLangStringMsg(VAR.MsgClearAllSuppressionAreas.ToString(), "");
							}

							// The prompt is about overriding when areas were found, and about
							// clearing all areas when the string is empty; either way, only Yes
							// continues.
							if (DTMModule.Dialog.FdtMessageBox(sMsg, MSGBOXTYPE.msgInformation, MSGBOXBTNGROUP.YESNO, MSGBOXBTN.btnNo) != MSGBOXBTN.btnYes)
								break;

							int pos = 0;
							// Areas are assigned to the dictionary entries in its enumeration
							// order, with entries 0 to 2 of each list taking start point,
							// amplitude and length. Example: two parsed lines fill the first two
							// entries, and every later entry is set to zero.
							foreach (KeyValuePair<VAR, List<CWGenericDataType>> objList in m_SuppressionObjList)
							{
								if (pos < commonSuppArea.Count)
								{
									SuppressionArea actSuppArea = commonSuppArea[pos++];

									objList.Value[0].Value = actSuppArea.StartPoint;
									objList.Value[1].Value = actSuppArea.Amplitude;
									objList.Value[2].Value = actSuppArea.Length;
								}
								else
								{
									foreach (CWGenericDataType obj in objList.Value)
									{
										obj.Value = 0;
									}
								}
							}

							// Offline, only the variable values change; the device writes below
							// need a connection.
							if (DTMModule.CurrentState != FDT_STATE.Connected)
								break;

							foreach (IoLinkBaseCmd supprCmd in m_CmdSuppressionList)
							{
								// Commands the current protocol does not support are skipped, and
								// the rest are queued without a callback.
								if (supprCmd.IsCmdSupported(((DeviceComm)CommModule).CurrentProtocolId) == false)
									continue;

								CommModule.TransactionRequest(supprCmd.GetWriteTransaction(CommModule.CommunicationReference));
							}

							foreach (KeyValuePair<VAR, List<CWGenericDataType>> objList in m_SuppressionObjList)
							{
								foreach (CWGenericDataType obj in objList.Value)
								{
									// Afterwards the configuration data set is given the same
									// values, so the online view matches what was written.
									GetObject(DATASET.DataSetConfiguration, obj.ID).Value = obj.Value;
								}
							}
						}

						break;
					
					case (int)VAR.ButtonClearAllSuppressionAreas:
						sMsg = GetLangStringMsg(VAR.MsgClearAllSuppressionAreas.ToString(), "");

						if (DTMModule.Dialog.FdtMessageBox(sMsg, MSGBOXTYPE.msgInformation, MSGBOXBTNGROUP.YESNO, MSGBOXBTN.btnNo) != MSGBOXBTN.btnYes)
							break;

						// Every suppression value is zeroed, then written and mirrored in the same
						// way as the automatic suppression case.
						foreach (KeyValuePair<VAR, List<CWGenericDataType>> objList in m_SuppressionObjList)
						{
							foreach (CWGenericDataType obj in objList.Value)
							{
								obj.Value = 0;
							}
						}

						if (DTMModule.CurrentState != FDT_STATE.Connected)
							break;

						foreach (IoLinkBaseCmd supprCmd in m_CmdSuppressionList)
						{
							if (supprCmd.IsCmdSupported(((DeviceComm)CommModule).CurrentProtocolId) == false)
								continue;

							CommModule.TransactionRequest(supprCmd.GetWriteTransaction(CommModule.CommunicationReference));
						}

						foreach (KeyValuePair<VAR, List<CWGenericDataType>> objList in m_SuppressionObjList)
						{
							foreach (CWGenericDataType obj in objList.Value)
							{
								GetObject(DATASET.DataSetConfiguration, obj.ID).Value = obj.Value;
							}
						}

						break;

					case (int)VAR.ButtonClearSuppressionArea1:
					case (int)VAR.ButtonClearSuppressionArea2:
					case (int)VAR.ButtonClearSuppressionArea3:
					case (int)VAR.ButtonClearSuppressionArea4:
					case (int)VAR.ButtonClearSuppressionArea5:
					case (int)VAR.ButtonClearSuppressionArea6:
					case (int)VAR.ButtonClearSuppressionArea7:
					case (int)VAR.ButtonClearSuppressionArea8:
					case (int)VAR.ButtonClearSuppressionArea9:
					case (int)VAR.ButtonClearSuppressionArea10:
						bool doResetSuppArea;

						// A value of -1 clears the area without asking; any other value asks the
						// user first.
						doResetSuppArea = ToolFunctions.ToInt(Value) == -1;
						if (!doResetSuppArea)
						{
							sMsg = GetLangStringMsg(VAR.MsgClearSuppressionArea.ToString(), "");
							if (DTMModule.Dialog.FdtMessageBox(sMsg, MSGBOXTYPE.msgInformation, MSGBOXBTNGROUP.YESNO, MSGBOXBTN.btnNo) == MSGBOXBTN.btnYes)
							{
								doResetSuppArea = true;
							}
						}

						if (!doResetSuppArea)
							break;

						// The lookup is keyed by the clicked button's ID, so each clear button
						// zeroes and downloads only its own area's values.
						List<CWGenericDataType> suppObjList = m_SuppressionObjList[(VAR)ObjectId];
						foreach (CWGenericDataType obj in suppObjList)
						{
							obj.Value = 0;
						}

						if (DTMModule.CurrentState != FDT_STATE.Connected)
							break;

						foreach (CWGenericDataType obj in suppObjList)
						{
							DownloadValue(obj.ID);
						}
						break;
					case (int)ID_BASE_EVENT.EventComboBoxClosed:
						// The value carries a variable name; a name that does not parse to VAR is
						// ignored, otherwise that variable is downloaded.
						VAR enumValue = ToolFunctions.ParseEnum<VAR>(Value.ToString(), VAR.Invalid);
						if (enumValue == VAR.Invalid)
							break;
						DownloadValue((int)enumValue);
						break;
					case (int)VAR.ButtonTeachNearLimit1:
						{
							// Teach-in takes the currently measured distance from the online data
							// as the new limit.
							object dataBeingDownloaded = GetObject(DATASET.DataSetConfiguration, (int)VAR.VarDistance).Value;
							bool valueChanged = false;
							// When the sensor reports no echo, m_NoEchoTeachInValue is taught
							// instead of the NO_ECHO marker.
							if ((int)dataBeingDownloaded == (int)IDVAL.NO_ECHO)
								dataBeingDownloaded = m_NoEchoTeachInValue;

							// Validation may adjust the value through the ref parameter; if it
							// rejects the value, nothing is stored or downloaded.
							if (Validator.ValidateValue((int)VAR.VarNearLimit1, ref dataBeingDownloaded, ref valueChanged) == false)
								break;

							// select the data to download
							GetObject(DATASET.DataSetVariables, (int)VAR.VarNearLimit1).Value = dataBeingDownloaded;

							// The offline variable is set first, because DownloadValue sends that
							// variable by ID.
							DownloadValue((int)VAR.VarNearLimit1);
						}
						break;
					case (int)VAR.ButtonTeachFarLimit1:
						{
							// The same teach-in steps as the near limit, applied to the far limit.
							object dataBeingDownloaded = GetObject(DATASET.DataSetConfiguration, (int)VAR.VarDistance).Value;
							bool valueChanged = false;
							if ((int)dataBeingDownloaded == (int)IDVAL.NO_ECHO)
								dataBeingDownloaded = m_NoEchoTeachInValue;

							if (Validator.ValidateValue((int)VAR.VarFarLimit1, ref dataBeingDownloaded, ref valueChanged) == false)
								break;

							// select the data to download
							GetObject(DATASET.DataSetVariables, (int)VAR.VarFarLimit1).Value = dataBeingDownloaded;

							DownloadValue((int)VAR.VarFarLimit1);
						}
						break;
					case (int)VAR.ButtonTeachSwitchPoint11:
						{
							// The same teach-in steps, applied to switch point 11.
							object dataBeingDownloaded = GetObject(DATASET.DataSetConfiguration, (int)VAR.VarDistance).Value;
							bool valueChanged = false;
							if ((int)dataBeingDownloaded == (int)IDVAL.NO_ECHO)
								dataBeingDownloaded = m_NoEchoTeachInValue;

							if (Validator.ValidateValue((int)VAR.VarSwitchPoint11, ref dataBeingDownloaded, ref valueChanged) == false)
								break;

							// select the data to download
							GetObject(DATASET.DataSetVariables, (int)VAR.VarSwitchPoint11).Value = dataBeingDownloaded;

							DownloadValue((int)VAR.VarSwitchPoint11);
						}
						break;
					case (int)VAR.ButtonTeachSwitchPoint12:
						{
							// The same teach-in steps, applied to switch point 12.
							object dataBeingDownloaded = GetObject(DATASET.DataSetConfiguration, (int)VAR.VarDistance).Value;
							bool valueChanged = false;
							if ((int)dataBeingDownloaded == (int)IDVAL.NO_ECHO)
								dataBeingDownloaded = m_NoEchoTeachInValue;

							if (Validator.ValidateValue((int)VAR.VarSwitchPoint12, ref dataBeingDownloaded, ref valueChanged) == false)
								break;

							// select the data to download
							GetObject(DATASET.DataSetVariables, (int)VAR.VarSwitchPoint12).Value = dataBeingDownloaded;

							DownloadValue((int)VAR.VarSwitchPoint12);
						}
						break;
					case (int)VAR.ButtonTeachSwitchPoint21:
						{
							// The same teach-in steps, applied to switch point 21.
							object dataBeingDownloaded = GetObject(DATASET.DataSetConfiguration, (int)VAR.VarDistance).Value;
							bool valueChanged = false;
							if ((int)dataBeingDownloaded == (int)IDVAL.NO_ECHO)
								dataBeingDownloaded = m_NoEchoTeachInValue;

							if (Validator.ValidateValue((int)VAR.VarSwitchPoint21, ref dataBeingDownloaded, ref valueChanged) == false)
								break;

							// select the data to download
							GetObject(DATASET.DataSetVariables, (int)VAR.VarSwitchPoint21).Value = dataBeingDownloaded;

							DownloadValue((int)VAR.VarSwitchPoint21);
						}
						break;
					case (int)VAR.ButtonTeachSwitchPoint22:
						{
							// The same teach-in steps, applied to switch point 22.
							object dataBeingDownloaded = GetObject(DATASET.DataSetConfiguration, (int)VAR.VarDistance).Value;
							bool valueChanged = false;
							if ((int)dataBeingDownloaded == (int)IDVAL.NO_ECHO)
								dataBeingDownloaded = m_NoEchoTeachInValue;

							if (Validator.ValidateValue((int)VAR.VarSwitchPoint22, ref dataBeingDownloaded, ref valueChanged) == false)
								break;

							// select the data to download
							GetObject(DATASET.DataSetVariables, (int)VAR.VarSwitchPoint22).Value = dataBeingDownloaded;

							DownloadValue((int)VAR.VarSwitchPoint22);
						}
						break;
					case (int)VAR.VarLocatorIndication:
						//start sending locator indications
						CommModule.TransactionRequest(m_CmdLocatorIndication.GetWriteTransaction(CommModule.CommunicationReference), (ITransactionCallback)this);
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// Saves the current log settings, which ButtonLogCancel restores; the Log Settings screen calls it when it opens.
		/// </summary>
		internal void SaveLogSettings()
		{
			// A new dictionary replaces any earlier snapshot, so only the most recent opening of
			// the dialog can be restored. The 13 log variables below are the full set that Cancel
			// puts back.
			m_SavedLogSettingList = new Dictionary<VAR, object>();
			m_SavedLogSettingList.Add(VAR.VarLogFilename, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogFilename).Value);
			m_SavedLogSettingList.Add(VAR.VarLogMode, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogMode).Value);
			m_SavedLogSettingList.Add(VAR.VarLogTimeInterval, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogTimeInterval).Value);
			m_SavedLogSettingList.Add(VAR.VarLogBefore, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogBefore).Value);
			m_SavedLogSettingList.Add(VAR.VarLogAfter, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogAfter).Value);
			m_SavedLogSettingList.Add(VAR.VarLogToleranceMode, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogToleranceMode).Value);
			m_SavedLogSettingList.Add(VAR.VarLogToleranceValue, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogToleranceValue).Value);
			m_SavedLogSettingList.Add(VAR.VarLogToleranceUnit, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogToleranceUnit).Value);
			m_SavedLogSettingList.Add(VAR.VarLogLimitMode, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogLimitMode).Value);
			m_SavedLogSettingList.Add(VAR.VarLogLimitTrigger, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogLimitTrigger).Value);
			m_SavedLogSettingList.Add(VAR.VarLogLimitValue, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogLimitValue).Value);
			m_SavedLogSettingList.Add(VAR.VarLogOutput1, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogOutput1).Value);
			m_SavedLogSettingList.Add(VAR.VarLogOutput2, GetObject(DATASET.DataSetVariables, (int)VAR.VarLogOutput2).Value);
		}
	}
}
