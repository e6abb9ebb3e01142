/*
 * Builds the device's whole data model in one pass. It reads the device descriptor and a registry
 * switch, creates every data object, binds those objects to device read and write commands and
 * cyclic readers, and assembles the print tree. The descriptor's two output kinds decide which
 * switch or analog objects, commands and print entries exist. Those same conditions recur in each
 * stage, so they must stay in step. Every object is created before any command, reader, print
 * entry or handler that names it. Several commands and readers are kept in fields and lists for
 * other members, and the language handler is hooked up last.
 */
using System;
using System.Collections.Generic;
using CWBaseDefinitions;
using CWBaseSDKControl;
using CWGenericBase;
using CWIoLinkCommunication;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Cmds;
using SELBERO.DTM.Communication;
using SELBERO.DTM.DeviceDescription;
using SELBERO.DTM.General;
using SELBERO.DTM.Printing;
using SELBERO.PF.UC18GS.Cmds;
using SELBERO.PF.UC18GS.DeviceDescription;
using SELBERO.PROTOCOL.IOLINK.BusinessObject;
using SELBERO.PROTOCOL.IOLINK.Cmds;
using Microsoft.Win32;

namespace SELBERO.PF.UC18GS.Dtm
{
	public partial class DtmBo : IoLinkBaseBo
	{
		/// <summary>
		/// The overridden initialization hook runs in a fixed order: identity fields, data objects,
		/// commands and cyclic readers, the print tree, the extra helper objects, and then the
		/// language texts. Each stage refers to objects by their VAR id, so an object must already
		/// be registered when a later stage names it. Moving a command above the AddObjectInt call
		/// for its object would leave the command bound to an id that does not yet exist.
		/// </summary>
		protected override void OnInitializeDataset(DeviceDescriptor devdesc)
		{
			// TraceIn is paired with the TraceOut call at the very end of the method. There is no
			// try/finally, so TraceOut runs only when every step in between completes without
			// throwing.
			Tracer.TraceIn();
			// The descriptor must be a UC18GSDeviceDescriptor. The `as` cast yields null for any
			// other type, and the first member access after it then throws NullReferenceException.
			UC18GSDeviceDescriptor descriptor = devdesc as UC18GSDeviceDescriptor;
			// obj holds an object returned by AddObjectInt only when that object needs more setup
			// after creation. Here that means the valid enum sets of VarProgrammingButtons and
			// VarLogMode and the Handling of the two log mode objects. Its null starting value is
			// never read.
			CWGenericDataType obj = null;
			// This registry switch, read from the current user's hive, picks a second set of
			// command indices for the button state, analog switch points, threshold and echo array
			// commands. The value is upper-cased before the comparison, so "yes" and "Yes" also
			// count. When the key or value is absent the default "NO" applies.
			bool oldFirmware = ToolFunctions.GetRegValue(Registry.CurrentUser, "SOFTWARE\\DORDEVEL+FUCHS\\DTMS\\BelteTo", "OldFirmWare", "NO").ToUpper() == "YES";
			// index is reused for four firmware-dependent choices: the button state, the analog
			// set points (inside the analog branch only), the threshold and the echo array
			// commands. Each use assigns it in an if/else just before the constructor call, so the
			// starting value 0 is never passed to a command.
			ushort index = 0;
			// The five IO-Link identity values and the no-echo teach-in value are copied from the
			// descriptor into instance fields before any object is built. This method does not
			// read those fields again.
			m_IOLinkVendorId1 = descriptor.IoLinkVendorId1;
			m_IOLinkVendorId2 = descriptor.IoLinkVendorId2;
			m_IOLinkDeviceId1 = descriptor.IoLinkDeviceId1;
			m_IOLinkDeviceId2 = descriptor.IoLinkDeviceId2;
			m_IOLinkDeviceId3 = descriptor.IoLinkDeviceId3;
			// The descriptor has two no-echo values, and they take different routes.
			// NoEchoTeachInValue is stored in a field here, while NoEchoTrendValue is passed
			// straight into the process data command further down.
			m_NoEchoTeachInValue = descriptor.NoEchoTeachInValue;
			// Menu entries such as MenuParameter are created as objects with an empty string
			// value, E_PERSISTENT, no handler and no dataset. The print tree later names menus by
			// VAR member names (VAR.X.ToString()), so renaming a VAR member changes the key a
			// print node uses.
			AddObjectInt((int)VAR.MenuParameter, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// VarDtmName and VarDeviceName both start with the descriptor's DeviceName.
			// VarDeviceName is also the target of the product name string command registered
			// below, so a device read replaces this starting text. VarDtmName has no command and
			// keeps the descriptor value.
			AddObjectInt((int)VAR.VarDtmName, devdesc.DeviceName, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false);
			AddObjectInt((int)VAR.VarDeviceName, devdesc.DeviceName, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			// GetObject looks the object up in DATASET.DEV, so this lookup has to follow the
			// AddObjectInt call for VarDeviceName. OnDeviceTypeConnectedChanged is therefore
			// attached to the same object that the CINDEX_PRODUCTNAME command targets.
			GetObject(DATASET.DEV, (int)VAR.VarDeviceName).AddDelegate(OnDeviceTypeConnectedChanged);
			// The output kinds are stored as their enum member names. With the members used in
			// this method that means "Switch", "Analog" or "None".
			AddObjectInt((int)VAR.VarOutputKind1, descriptor.OutputType1.ToString(), "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false);
			AddObjectInt((int)VAR.VarOutputKind2, descriptor.OutputType2.ToString(), "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false);
			AddObjectInt((int)VAR.VarHelpFile, descriptor.DefHelpFilename.ToString(), "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false);
			// The two auto offsets, the device picture, the range maximum and the trend maximum
			// are copied from the descriptor into objects at initialization. No command in this
			// method reads or writes them, so they keep their descriptor values.
			AddObjectInt((int)VAR.VarAutoAmplitudeOffset, descriptor.AutoAmplitudeOffset, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false);
			AddObjectInt((int)VAR.VarAutoDistanceOffset, descriptor.AutoDistanceOffset, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false);
			AddObjectInt((int)VAR.PictureDeviceLogo, devdesc.DevicePicture, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarRangeMax, descriptor.RangeMax, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarTrenMax, descriptor.TrendMaxValue, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// VarTag and VarWriteValue use the long overload. Only VarTag names
			// DATASET.DS_VARIABLE as its last argument; VarWriteValue passes null there.
			AddObjectInt((int)VAR.VarTag, "", "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, enumExtensionVariable.All, DATASET.DS_VARIABLE);
			AddObjectInt((int)VAR.VarWriteValue, "", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, enumExtensionVariable.All, null);
			// Upload and Download are created with enumReadOnlyHandling.Always, while the save,
			// load, print and help buttons use OnlyOnline. All six start with value 1 and have no
			// handler attached here.
			AddObjectInt((int)VAR.ButtonUpload, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonDownload, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonSaveData, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonLoadData, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonPrint, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonHelp, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.VarValidateVariable, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarLastValidationFailVariable, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// This call has to follow the creation of the two validation objects. Moving it above them would
			// reference objects that are not yet registered.
			SetValidationVariables((int)VAR.VarValidateVariable, (int)VAR.VarLastValidationFailVariable);
			// The identification objects all carry "-/-" twice, as the starting value and again as
			// the tenth argument, and they are placed in DATASET.DS_FACTORY. The print entries for
			// the manufacturer, name, part number, serial and operation hours name DS_FACTORY as
			// well.
			AddObjectInt((int)VAR.VarDeviceManufacturer, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			AddObjectInt((int)VAR.VarDeviceFamily, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			AddObjectInt((int)VAR.VarDevicePartNumber, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			AddObjectInt((int)VAR.VarDeviceSerial, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			AddObjectInt((int)VAR.VarOperationHours, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			// The function and location tags use the longest overload. It adds
			// HANDLING.C_HANDLING_NORMAL and two true flags where most objects pass false. Both
			// tags are later written and read by DtmCmdString commands that take an extra leading
			// 32.
			AddObjectInt((int)VAR.VarFunctionTag, "", "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, null, HANDLING.C_HANDLING_NORMAL, DATASET.DS_VARIABLE, null, null, null);
			AddObjectInt((int)VAR.VarLocationTag, "", "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, null, HANDLING.C_HANDLING_NORMAL, DATASET.DS_VARIABLE, null, null, null);
			// VarApplicationTag uses the short overload, unlike the other two tags, although it is
			// bound to the same kind of 32-argument tag command below.
			AddObjectInt((int)VAR.VarApplicationTag, "", "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			// VarAnalogOutputText is enabled when either output is analog, while VarOutput1 and VarOutput2 below follow
			// only their own output being a switch.
			AddObjectInt((int)VAR.VarAnalogOutputText, "-/-", "", PERSISTENT.E_PERSISTENT, descriptor.OutputType1 == enumOutputKind.Analog || descriptor.OutputType2 == enumOutputKind.Analog, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			AddObjectInt((int)VAR.VarDistanceText, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			// VarDistance is an integer in mm placed in DS_FACTORY. The cyclic process data
			// command writes it together with VarDistanceText, so both show the current
			// measurement.
			AddObjectInt((int)VAR.VarDistance, 0, "mm", PERSISTENT.E_PERSISTENT, true, null, false, null, DATASET.DS_FACTORY);
			// VarOutput1 and VarOutput2 start at 0, and the argument in fifth position is true
			// only when that output is a switch. The process data command targets both of them
			// whatever the output kinds are.
			AddObjectInt((int)VAR.VarOutput1, 0, "", PERSISTENT.C_PERSISTENT, descriptor.OutputType1 == enumOutputKind.Switch, null, enumReadOnlyHandling.Never, false, false, 0, null, DATASET.DS_FACTORY);
			AddObjectInt((int)VAR.VarOutput2, 0, "", PERSISTENT.C_PERSISTENT, descriptor.OutputType2 == enumOutputKind.Switch, null, enumReadOnlyHandling.Never, false, false, 0, null, DATASET.DS_FACTORY);
			// Output 1 gets its switch objects only when it is a switch. There is no analog branch
			// for output 1 here.
			if (descriptor.OutputType1 == enumOutputKind.Switch)
			{
				// A change to the output mode triggers OnOutputModeChanged. The same handler
				// serves output 2 at VarOutputMode2.
				AddObjectInt((int)VAR.VarOutputMode1, 1, "", PERSISTENT.C_PERSISTENT, true, OnOutputModeChanged, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				// The output 1 switch objects are all C_PERSISTENT in DS_VARIABLE with OnlyOnline
				// handling. Only the mode defaults to 1; the logic, type, switch points, offset,
				// hysteresis and delays start at 0.
				AddObjectInt((int)VAR.VarOutputLogic1, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarOutputType1, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				// The two switch points are written through two routes. One is the
				// DtmCmdSwitchPoints group command at CINDEX_SWITCHPARAMETER1, which covers both;
				// the other is a DtmCmdInt per point at its own UCPROGIR index.
				AddObjectInt((int)VAR.VarSwitchPoint11, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarSwitchPoint21, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				// The retro-reflective offset is the object sent at the
				// SWITCHCONFIGURATIONEXTENDED1_SP1OFFSET index, and it is the first object of the
				// extended configuration group command.
				AddObjectInt((int)VAR.VarRetroReflectiveModeOffset1, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarSwitchingHysteresis1, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarSwitchOnDelay1, 0, "ms", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarSwitchOffDelay1, 0, "ms", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				// Teach buttons exist only for switch outputs. They use
				// enumReadOnlyHandling.Always, and no command here binds them. The analog branch
				// has its own near and far limit teach buttons instead.
				AddObjectInt((int)VAR.ButtonTeachSwitchPoint11, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
				AddObjectInt((int)VAR.ButtonTeachSwitchPoint21, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
			}
			// When output 2 is not a switch, the else branch registers the analog output objects.
			// This covers any non-switch kind, not just Analog, and the analog commands and print
			// entries further down follow the same split.
			if (descriptor.OutputType2 == enumOutputKind.Switch)
			{
				// The output 2 block mirrors output 1 one for one, with the suffix 2.
				// VarOutputMode2 shares OnOutputModeChanged with VarOutputMode1, so that handler
				// serves both outputs.
				AddObjectInt((int)VAR.VarOutputMode2, 1, "", PERSISTENT.C_PERSISTENT, true, OnOutputModeChanged, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarOutputLogic2, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarOutputType2, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarSwitchPoint12, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarSwitchPoint22, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarRetroReflectiveModeOffset2, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarSwitchingHysteresis2, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarSwitchOnDelay2, 0, "ms", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarSwitchOffDelay2, 0, "ms", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.ButtonTeachSwitchPoint12, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
				AddObjectInt((int)VAR.ButtonTeachSwitchPoint22, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
			}
			else
			{
				// Although this branch is chosen by OutputType2, the analog objects carry the
				// suffix 1 (VarOutputModeAnalog1, VarNearLimit1 and so on). In these names the
				// suffix counts analog outputs, not the output number.
				AddObjectInt((int)VAR.VarOutputModeAnalog1, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				// Changing the analog output kind triggers OnOutputTypeAnalogChanged, which is the
				// only handler attached in the analog block.
				AddObjectInt((int)VAR.VarOutputTypeAnalog1, 0, "", PERSISTENT.C_PERSISTENT, true, OnOutputTypeAnalogChanged, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				// The near and far limits are in mm. They are later bound to a DtmCmdSwitchPoints
				// command, the same class used for switch points, and its index depends on the
				// firmware flag.
				AddObjectInt((int)VAR.VarNearLimit1, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarFarLimit1, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				// The current and voltage limits are created with a float default, 0f. The
				// per-object DtmCmdCurrentVoltage commands further down are the ones that read and
				// write them.
				AddObjectInt((int)VAR.VarLowerOutputCurrent1, 0f, "mA", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarUpperOutputCurrent1, 0f, "mA", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarLowerOutputVoltage1, 0f, "V", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt((int)VAR.VarUpperOutputVoltage1, 0f, "V", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				// Unlike the switch branch, the analog branch has only one pair of teach buttons,
				// for the near limit and the far limit. Both use enumReadOnlyHandling.Always.
				AddObjectInt((int)VAR.ButtonTeachNearLimit1, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
				AddObjectInt((int)VAR.ButtonTeachFarLimit1, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
			}
			AddObjectInt((int)VAR.MenuSensorConfiguration, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.MenuSensorSynchronization, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// VarSynchronizationMode uses the short overload with true in seventh position and
			// DS_VARIABLE. Its byte command is created from both a main index and a UCPROGIR
			// index, unlike the per-object commands that use CIOLinkIndexNA.
			AddObjectInt((int)VAR.VarSynchronizationMode, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.MenuSensorEvaluation, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// VarEvaluationViewSelection has the OnEvaluationViewSelectionChanged handler. No
			// command in this method reads or writes it, so its value changes only through the
			// user or that handler's callers.
			AddObjectInt((int)VAR.VarEvaluationViewSelection, 0, "", PERSISTENT.C_PERSISTENT, true, OnEvaluationViewSelectionChanged, enumReadOnlyHandling.OnlyOnline, true, false, 0, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarBeamWidth, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			// The small, medium and wide beam widths default to 10, while VarBeamWidth defaults to
			// 0. All four belong to the evaluation configuration group command and also each have
			// their own DtmCmdByte.
			AddObjectInt((int)VAR.VarSmallBeamWidth, 10, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarMediumBeamWidth, 10, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarWideBeamWidth, 10, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarEchoEvaluation, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			// VarEvaluationMethod, together with VarTemperatureCompensation below, has a change
			// handler. The method object is also one of the seven objects of the DtmCmdEcho group
			// command.
			AddObjectInt((int)VAR.VarEvaluationMethod, 0, "", PERSISTENT.C_PERSISTENT, true, OnEvaluationMethodChanged, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarAverageSkipCount, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarWeighting, 0, "%", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarSkipTime, 0, "ms", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarAllowedDeviation, 0, "%", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			// OnTemperatureCompensationChanged is attached here. The reader that polls the
			// temperature command, m_TempratureCompensationStateReader, is created disabled
			// further down.
			AddObjectInt((int)VAR.VarTemperatureCompensation, 0, "", PERSISTENT.C_PERSISTENT, true, OnTemperatureCompensationChanged, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarOperatingTemperature, 0, "°C", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarForegroundSuppression, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarSensorCycleTime, 0, "ms", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarBackgroundSuppression, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarPulseLength, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			// The separator line and the two context help buttons are plain E_PERSISTENT objects
			// with value 0, no handler and no command.
			AddObjectInt((int)VAR.LineEvaluationSeparator, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.ButtonContextHelpEvaluation1, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.ButtonContextHelpEvaluation2, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.MenuSensorErrorHandling, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// VarNoEcho is the second object of the DtmCmdEcho group and is also sent alone at the
			// ECHOMODE_NOECHOMODE index.
			AddObjectInt((int)VAR.VarNoEcho, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			// Validity is set on the returned object after creation, so VarErrorModeOutput1 is offered only when
			// output 1 is a switch. The same pattern follows for VarErrorModeOutput2, which needs output 2 as a
			// switch, and for the three analog error objects after it, which need output 2 as analog.
			AddObjectInt((int)VAR.VarErrorModeOutput1, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null).Validity = descriptor.OutputType1 == enumOutputKind.Switch;
			AddObjectInt((int)VAR.VarErrorModeOutput2, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null).Validity = descriptor.OutputType2 == enumOutputKind.Switch;
			// VarErrorModeAnalogOutput1 is the only error mode object with a handler,
			// OnErrorModeAnalogChanged. It is the seventh of the nine objects passed to
			// DtmCmdAnalogOutput.
			AddObjectInt((int)VAR.VarErrorModeAnalogOutput1, 0, "", PERSISTENT.C_PERSISTENT, true, OnErrorModeAnalogChanged, true, DATASET.DS_VARIABLE, null).Validity = descriptor.OutputType2 == enumOutputKind.Analog;
			// The error replacement current defaults to 3.6 mA. The voltage replacement on the
			// next line defaults to 0 V.
			AddObjectInt((int)VAR.VarErrorReplacementValueCurrentOutput1, 3.6f, "mA", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null).Validity = descriptor.OutputType2 == enumOutputKind.Analog;
			AddObjectInt((int)VAR.VarErrorReplacementValueVoltageOutput1, 0f, "V", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null).Validity = descriptor.OutputType2 == enumOutputKind.Analog;
			AddObjectInt((int)VAR.MenuSensorLocalControls, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			obj = AddObjectInt((int)VAR.VarProgrammingButtons, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			// The set of allowed values for VarProgrammingButtons depends on the descriptor. Value 2 is accepted
			// only when the descriptor reports the programming buttons as locked; otherwise only 0
			// and 1 are valid.
			if (!descriptor.ProgrammingButtonsLocked)
			{
				obj.SetValidEnums(new int[] { 0, 1 });
			}
			else
			{
				obj.SetValidEnums(new int[] { 0, 1, 2 });
			}
			// Both local control states start at -1, both as the value and as the tenth argument.
			// They are the two targets of the button state command polled by a cyclic reader.
			AddObjectInt((int)VAR.VarProgrammingButton1, -1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, -1, null, null);
			// The second button state object counts as valid whenever OutputType2 is not None.
			AddObjectInt((int)VAR.VarProgrammingButton2, -1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, -1, null, null).Validity = descriptor.OutputType2 != enumOutputKind.None;
			AddObjectInt((int)VAR.MenuSensorAnalysis, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// VarEchoSuppression carries OnEchoSuppressionChanged. It is the first argument of the
			// DtmCmdEchoSuppression group command and is also sent alone at the
			// ECHOSUPPRESSION_ENABLE index.
			AddObjectInt((int)VAR.VarEchoSuppression, 0, "", PERSISTENT.C_PERSISTENT, true, OnEchoSuppressionChanged, true, DATASET.DS_VARIABLE, null);
			// The automatic suppression area text and the start button have no command in this
			// method.
			AddObjectInt((int)VAR.VarAutomaticEchoSuppressionAreas, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.ButtonStartAutomaticEchoSuppression, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false);
			// The sample mode and display mode pass false in seventh position, while most
			// DS_VARIABLE parameters pass true. No command binds them.
			AddObjectInt((int)VAR.VarEchoSampleMode, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, DATASET.DS_VARIABLE, null);
			AddObjectInt((int)VAR.VarEchoDisplayMode, 1, "", PERSISTENT.C_PERSISTENT, true, null, false, DATASET.DS_VARIABLE, null);
			// Start and stop pairs differ in the argument in fifth position: the start buttons
			// pass true and the stop buttons false. ButtonLogStart and ButtonLogStop follow the
			// same pattern.
			AddObjectInt((int)VAR.ButtonEchoSampleStart, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
			AddObjectInt((int)VAR.ButtonEchoSampleStop, 0, "", PERSISTENT.E_PERSISTENT, false, null, enumReadOnlyHandling.Always, false);
			// Loading an echo file uses enumReadOnlyHandling.OnlyWhenDeviceStopped, as
			// ButtonTrendOpen does, while saving uses OnlyOnline.
			AddObjectInt((int)VAR.ButtonEchoLoadFile, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyWhenDeviceStopped, false);
			AddObjectInt((int)VAR.ButtonEchoSaveFile, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false);
			AddObjectInt((int)VAR.PanelEchoSuppression, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// The ten per-area clear buttons are the keys of m_SuppressionObjList built below.
			// ButtonClearAllSuppressionAreas is not a key.
			AddObjectInt((int)VAR.ButtonClearAllSuppressionAreas, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonClearSuppressionArea1, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonClearSuppressionArea2, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonClearSuppressionArea3, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonClearSuppressionArea4, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonClearSuppressionArea5, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonClearSuppressionArea6, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonClearSuppressionArea7, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonClearSuppressionArea8, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonClearSuppressionArea9, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt((int)VAR.ButtonClearSuppressionArea10, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			// VarThresholdInfo and VarEchoArray are the targets of m_CmdThresholdInfo and
			// m_CmdEchoArray. VarSuppressionAreas has no command here.
			AddObjectInt((int)VAR.VarThresholdInfo, "", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, "", null, null);
			AddObjectInt((int)VAR.VarSuppressionAreas, "", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, "", null, null);
			AddObjectInt((int)VAR.VarEchoArray, "", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, "", null, null);
			// The selected echo details start as "-/-" or, for the suppressed flag, -1. No command
			// in this method writes them.
			AddObjectInt((int)VAR.VarSelectedEchoIndex, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.VarSelectedEchoDistance, "-/-", "mm", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.VarSelectedEchoAmpltude, "-/-", "%", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.VarSelectedEchoSuppressed, -1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, -1, null, null);
			AddObjectInt((int)VAR.VarSelectedEchoReserve, "-/-", "%", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.VarSelectedEchoFrequency, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			// The dictionary is recreated on every initialization. Each key maps a clear-area
			// button to its three objects, in the order mm, %, mm.
			m_SuppressionObjList = new Dictionary<VAR, List<CWGenericDataType>>();
			// A new list is created for each area before its three objects are added. The
			// dictionary keeps a reference to each list, so adding to the previous list instead
			// would merge two areas under both keys.
			List<CWGenericDataType> list = new List<CWGenericDataType>();
			// Each object is created inside list.Add, which relies on AddObjectInt returning the
			// object it registers. These objects pass null as the dataset, unlike most other
			// parameters, which pass DS_VARIABLE.
			list.Add(AddObjectInt((int)VAR.VarSuppressionStartPoint1, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionAmplitude1, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionLength1, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			// Dictionary.Add throws ArgumentException on a duplicate key. Because the dictionary
			// was just recreated, that can only happen if one button appears twice within this
			// method.
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea1, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt((int)VAR.VarSuppressionStartPoint2, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionAmplitude2, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionLength2, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea2, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt((int)VAR.VarSuppressionStartPoint3, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionAmplitude3, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionLength3, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea3, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt((int)VAR.VarSuppressionStartPoint4, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionAmplitude4, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionLength4, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea4, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt((int)VAR.VarSuppressionStartPoint5, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionAmplitude5, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionLength5, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea5, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt((int)VAR.VarSuppressionStartPoint6, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionAmplitude6, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionLength6, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea6, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt((int)VAR.VarSuppressionStartPoint7, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionAmplitude7, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionLength7, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea7, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt((int)VAR.VarSuppressionStartPoint8, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionAmplitude8, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionLength8, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea8, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt((int)VAR.VarSuppressionStartPoint9, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionAmplitude9, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionLength9, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea9, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt((int)VAR.VarSuppressionStartPoint10, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionAmplitude10, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt((int)VAR.VarSuppressionLength10, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea10, list);
			AddObjectInt((int)VAR.ButtonLogSettings, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false);
			AddObjectInt((int)VAR.ButtonLogStart, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
			AddObjectInt((int)VAR.ButtonLogStop, 0, "", PERSISTENT.E_PERSISTENT, false, null, enumReadOnlyHandling.Always, false);
			AddObjectInt((int)VAR.ButtonTrendSave, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false);
			AddObjectInt((int)VAR.ButtonTrendOpen, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyWhenDeviceStopped, false);
			// The trend objects use the short overload with false in seventh position and no
			// dataset. VarTrendFollowMode and VarTrendDISTANCE default to 1; the trend output
			// selections default to 0.
			AddObjectInt((int)VAR.VarTrendCycleTime, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarTrendFollowMode, 1, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarTrendData, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarTrendDataLoad, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarTrendDISTANCE, 1, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			// The trend output objects use the argument in fifth position to follow the output
			// kinds. OUTPUT1 and OUTPUT2 follow their output being a switch, and OUTPUTANALOG
			// follows output 2 being analog.
			AddObjectInt((int)VAR.VarTrendOUTPUT1, 0, "", PERSISTENT.C_PERSISTENT, descriptor.OutputType1 == enumOutputKind.Switch, null, false, null, null);
			AddObjectInt((int)VAR.VarTrendOUTPUT2, 0, "", PERSISTENT.C_PERSISTENT, descriptor.OutputType2 == enumOutputKind.Switch, null, false, null, null);
			AddObjectInt((int)VAR.VarTrendOUTPUTANALOG, 0, "", PERSISTENT.C_PERSISTENT, descriptor.OutputType2 == enumOutputKind.Analog, null, false, null, null);
			AddObjectInt((int)VAR.MenuLogSettings, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.ButtonLogCancel, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.ButtonLogOK, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// VarLogActive, VarLogMode and VarLogLimitMode are the log objects with handlers:
			// OnLogActiveChanged, OnLogModeChanged and OnLogLimitModeChanged.
			AddObjectInt((int)VAR.VarLogActive, 0, "", PERSISTENT.E_PERSISTENT, true, OnLogActiveChanged, false, null, null);
			AddObjectInt((int)VAR.VarLogFilename, "", "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			obj = AddObjectInt((int)VAR.VarLogMode, 0, "", PERSISTENT.C_PERSISTENT, true, OnLogModeChanged, false, null, null);
			// Log mode value 2 is allowed only when at least one output is a switch. With no
			// switch output the valid values are 0, 1, 3 and 4.
			if (descriptor.OutputType1 != enumOutputKind.Switch && descriptor.OutputType2 != enumOutputKind.Switch)
			{
				obj.SetValidEnums(new int[] { 0, 1, 3, 4 });
			}
			else
			{
				obj.SetValidEnums(new int[] { 0, 1, 2, 3, 4 });
			}
			obj = AddObjectInt((int)VAR.VarLogToleranceMode, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			// VarLogToleranceMode and VarLogLimitMode stay read-write but are hidden when output 2 is analog, and
			// visible otherwise.
			obj.Handling = ((descriptor.OutputType2 != enumOutputKind.Analog) ? HANDLING.C_HANDLING_RW : HANDLING.C_HANDLING_HIDDEN_RW);
			// The tolerance value and the limit value are created with the float default 0f, while
			// the unit, trigger and time settings are integers. VarLogTimeInterval is the only one
			// with a non-zero default, 5.
			AddObjectInt((int)VAR.VarLogToleranceUnit, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarLogToleranceValue, 0f, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			obj = AddObjectInt((int)VAR.VarLogLimitMode, 0, "", PERSISTENT.C_PERSISTENT, true, OnLogLimitModeChanged, false, null, null);
			obj.Handling = ((descriptor.OutputType2 != enumOutputKind.Analog) ? HANDLING.C_HANDLING_RW : HANDLING.C_HANDLING_HIDDEN_RW);
			AddObjectInt((int)VAR.VarLogLimitValue, 0f, "mm", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarLogLimitTrigger, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarLogOutput1, 0, "", PERSISTENT.C_PERSISTENT, descriptor.OutputType1 == enumOutputKind.Switch, null, false, null, null);
			AddObjectInt((int)VAR.VarLogOutput2, 0, "", PERSISTENT.C_PERSISTENT, descriptor.OutputType2 == enumOutputKind.Switch, null, false, null, null);
			AddObjectInt((int)VAR.VarLogTimeInterval, 5, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarLogBefore, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarLogAfter, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.MenuService, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// The restore button passes -1 as its tenth argument. VarLocatorIndication starts at 0
			// and is the target of m_CmdLocatorIndication.
			AddObjectInt((int)VAR.ButtonRestoreFactorySettings, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, -1, null, null);
			AddObjectInt((int)VAR.VarLocatorIndication, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false, false, 0, null, null);
			AddObjectInt((int)VAR.MenuInformation, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.MenuInformationSensor, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarHardwareRevision, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.VarFirmwareRevision, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.MenuInformationIoLink, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// Each IO-Link id is held twice, with the units "dec" and "hex". Both forms are filled
			// by the DtmCmdIdParameter command and again by DtmCmdIdVendor or DtmCmdIdDevice.
			AddObjectInt((int)VAR.VarIOLinkVendorId, "-/-", "dec", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.VarIOLinkVendorIdHex, "-/-", "hex", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.VarIOLinkDeviceId, "-/-", "dec", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.VarIOLinkDeviceIdHex, "-/-", "hex", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.VarIOLinkProtocolVersion, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			// The SIO support object is an integer that starts at -1, unlike the string "-/-"
			// placeholders next to it.
			AddObjectInt((int)VAR.VarIOLinkSIOSupport, -1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, -1, null, null);
			AddObjectInt((int)VAR.VarIOLinkMinCylceTime, "-/-", "ms", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.VarIOLinkMasterCylceTime, "-/-", "ms", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.VarIOLinkDataInput, "-/-", "bit", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt((int)VAR.VarIOLinkDataOutput, "-/-", "bit", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			// VarDtmInformation is fixed text, and VarDtmVersion and VarDtmBuildDate come from
			// DtmConsts constants. None of them depends on the device.
			AddObjectInt((int)VAR.VarDtmInformation, "UC-18GS series", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarDtmVersion, DtmConsts.CDEV_VERSION, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// The build date is turned into text with ToShortDateString, so its format follows the
			// culture current at initialization.
			AddObjectInt((int)VAR.VarDtmBuildDate, DtmConsts.CDEV_DATE.ToShortDateString(), "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.MenuConnectUpDownload, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt((int)VAR.VarConnectUpdownload, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// cmd is reused for every command that needs more than one call after construction:
			// registration plus a cyclic reader, a list entry, or both.
			IoLinkBaseCmd cmd = null;
			if (oldFirmware)
			{
				index = DtmConsts.CINDEX_BUTTONSTATE_OLD;
			}
			else
			{
				index = DtmConsts.CINDEX_BUTTONSTATE_NEW;
			}
			// The button state command is built with the firmware-dependent index chosen just above.
			// It is polled every 100 rather than read or written with the parameter set, which is
			// why all four AddCmd flags are false.
			cmd = new DtmCmdButtonState(this, index, DtmConsts.CINDEX_UCPROGIR_BUTTONSTATE, (int)VAR.VarProgrammingButton1, (int)VAR.VarProgrammingButton2);
			AddCmd(cmd, false, false, false, false);
			// Both the button state and the process data readers are registered with 100 and
			// false. The process data command is built with the input direction.
			AddCyclicDataReader(new CyclicCmdReader(DTMModule, cmd, 100, false));
			// Process data is read on the input direction. The analog argument depends only on
			// OutputType2, and its results land in VarDistance, VarDistanceText, VarOutput1, VarOutput2 and VarTrendData, so those
			// objects must already exist before this line.
			cmd = new DtmCmdProcessData(this, CWIoLinkCommunication.enumIOLinkDirection.enumIOLinkInput, DtmConsts.CINDEX_UCPROGIR_PROCESSDATA, descriptor.OutputType2 == enumOutputKind.Analog, descriptor.NoEchoTrendValue, (int)VAR.VarDistance, (int)VAR.VarDistanceText, (int)VAR.VarOutput1, (int)VAR.VarOutput2, (int)VAR.VarTrendData);
			AddCmd(cmd, false, false, false, false);
			AddCyclicDataReader(new CyclicCmdReader(DTMModule, cmd, 100, false));
			// The identification string commands pass only the third AddCmd flag as true. Each
			// takes a main index and a UCPROGIR index and writes one object.
			AddCmd(new DtmCmdString(this, DtmConsts.CINDEX_VENDOR, DtmConsts.CINDEX_UCPROGIR_VENDOR, (int)VAR.VarDeviceManufacturer), false, false, true, false);
			// This command fills VarDeviceName, the object watched by
			// OnDeviceTypeConnectedChanged, so a name read from the device reaches that handler's
			// object.
			AddCmd(new DtmCmdString(this, DtmConsts.CINDEX_PRODUCTNAME, DtmConsts.CINDEX_UCPROGIR_PRODUCTNAME, (int)VAR.VarDeviceName), false, false, true, false);
			AddCmd(new DtmCmdString(this, DtmConsts.CINDEX_PRODUCTTEXT, DtmConsts.CINDEX_UCPROGIR_PRODUCTTEXT, (int)VAR.VarDeviceFamily), false, false, true, false);
			AddCmd(new DtmCmdString(this, DtmConsts.CINDEX_PRODUCTID, DtmConsts.CINDEX_UCPROGIR_PRODUCTID, (int)VAR.VarDevicePartNumber), false, false, true, false);
			AddCmd(new DtmCmdString(this, DtmConsts.CINDEX_SERIALNUMBER, DtmConsts.CINDEX_UCPROGIR_SERIALNUMBER, (int)VAR.VarDeviceSerial), false, false, true, false);
			// For every group command, each object it covers is also registered on its own, with
			// CIOLinkIndexNA as the first argument and its own second index. Objects added to a group need
			// a matching per-object command.
			if (descriptor.OutputType1 == enumOutputKind.Switch)
			{
				// The group command takes only a main index. The per-object commands take
				// CDefinesValues.CIOLinkIndexNA as the main index plus their own UCPROGIR index,
				// and all use the flags true, true, true, false.
				AddCmd(new DtmCmdSwitchPoints(this, DtmConsts.CINDEX_SWITCHPARAMETER1, (int)VAR.VarSwitchPoint11, (int)VAR.VarSwitchPoint21), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHPARAMETER1_POINT1, (int)VAR.VarSwitchPoint11), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHPARAMETER1_POINT2, (int)VAR.VarSwitchPoint21), true, true, true, false);
				// In the switch configuration group, logic and mode each get a DtmCmdByte and
				// hysteresis gets a DtmCmdInt. The group's argument order is logic, mode,
				// hysteresis.
				AddCmd(new DtmCmdSwitchConfiguration(this, DtmConsts.CINDEX_SWITCHCONFIGURATION1, (int)VAR.VarOutputLogic1, (int)VAR.VarOutputMode1, (int)VAR.VarSwitchingHysteresis1), true, true, true, false);
				AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATION1_LOGIC, (int)VAR.VarOutputLogic1), true, true, true, false);
				AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATION1_MODE, (int)VAR.VarOutputMode1), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATION1_HYSTERESIS, (int)VAR.VarSwitchingHysteresis1), true, true, true, false);
				// The extended group takes offset, off delay, on delay and error mode in that
				// order, which places off delay before on delay, the reverse of their creation
				// order. VarErrorModeOutput1 is included here.
				AddCmd(new DtmCmdSwitchConfigurationExtended(this, DtmConsts.CINDEX_SWITCHCONFIGURATIONEXTENDED1, (int)VAR.VarRetroReflectiveModeOffset1, (int)VAR.VarSwitchOffDelay1, (int)VAR.VarSwitchOnDelay1, (int)VAR.VarErrorModeOutput1), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED1_SP1OFFSET, (int)VAR.VarRetroReflectiveModeOffset1), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED1_OFFDELAY, (int)VAR.VarSwitchOffDelay1), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED1_ONDELAY, (int)VAR.VarSwitchOnDelay1), true, true, true, false);
				AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED1_ERRORMODE, (int)VAR.VarErrorModeOutput1), true, true, true, false);
			}
			if (descriptor.OutputType2 == enumOutputKind.Switch)
			{
				// The output 2 commands mirror output 1 with the SWITCHPARAMETER2,
				// SWITCHCONFIGURATION2 and SWITCHCONFIGURATIONEXTENDED2 indices.
				AddCmd(new DtmCmdSwitchPoints(this, DtmConsts.CINDEX_SWITCHPARAMETER2, (int)VAR.VarSwitchPoint12, (int)VAR.VarSwitchPoint22), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHPARAMETER2_POINT1, (int)VAR.VarSwitchPoint12), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHPARAMETER2_POINT2, (int)VAR.VarSwitchPoint22), true, true, true, false);
				AddCmd(new DtmCmdSwitchConfiguration(this, DtmConsts.CINDEX_SWITCHCONFIGURATION2, (int)VAR.VarOutputLogic2, (int)VAR.VarOutputMode2, (int)VAR.VarSwitchingHysteresis2), true, true, true, false);
				AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATION2_LOGIC, (int)VAR.VarOutputLogic2), true, true, true, false);
				AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATION2_MODE, (int)VAR.VarOutputMode2), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATION2_HYSTERESIS, (int)VAR.VarSwitchingHysteresis2), true, true, true, false);
				AddCmd(new DtmCmdSwitchConfigurationExtended(this, DtmConsts.CINDEX_SWITCHCONFIGURATIONEXTENDED2, (int)VAR.VarRetroReflectiveModeOffset2, (int)VAR.VarSwitchOffDelay2, (int)VAR.VarSwitchOnDelay2, (int)VAR.VarErrorModeOutput2), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED2_SP1OFFSET, (int)VAR.VarRetroReflectiveModeOffset2), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED2_OFFDELAY, (int)VAR.VarSwitchOffDelay2), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED2_ONDELAY, (int)VAR.VarSwitchOnDelay2), true, true, true, false);
				AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_SWITCHCONFIGURATIONEXTENDED2_ERRORMODE, (int)VAR.VarErrorModeOutput2), true, true, true, false);
			}
			else
			{
				// The analog group covers nine objects: type, mode, the four current and voltage
				// limits, error mode and the two error replacement values. Each also has its own
				// command below.
				AddCmd(new DtmCmdAnalogOutput(this, DtmConsts.CINDEX_ANALOGOUTPUT, (int)VAR.VarOutputTypeAnalog1, (int)VAR.VarOutputModeAnalog1, (int)VAR.VarLowerOutputCurrent1, (int)VAR.VarUpperOutputCurrent1, (int)VAR.VarLowerOutputVoltage1, (int)VAR.VarUpperOutputVoltage1, (int)VAR.VarErrorModeAnalogOutput1, (int)VAR.VarErrorReplacementValueCurrentOutput1, (int)VAR.VarErrorReplacementValueVoltageOutput1), true, true, true, false);
				AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ANALOGOUTPUT_TYPE, (int)VAR.VarOutputTypeAnalog1), true, true, true, false);
				AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ANALOGOUTPUT_MODE, (int)VAR.VarOutputModeAnalog1), true, true, true, false);
				// The current and voltage limits and the two error replacement values use
				// DtmCmdCurrentVoltage, matching their float defaults. Type, mode and error mode
				// use DtmCmdByte.
				AddCmd(new DtmCmdCurrentVoltage(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ANALOGOUTPUT_CURRENT_LOWER, (int)VAR.VarLowerOutputCurrent1), true, true, true, false);
				AddCmd(new DtmCmdCurrentVoltage(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ANALOGOUTPUT_CURRENT_UPPER, (int)VAR.VarUpperOutputCurrent1), true, true, true, false);
				AddCmd(new DtmCmdCurrentVoltage(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ANALOGOUTPUT_VOLTAGE_LOWER, (int)VAR.VarLowerOutputVoltage1), true, true, true, false);
				AddCmd(new DtmCmdCurrentVoltage(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ANALOGOUTPUT_VOLTAGE_UPPER, (int)VAR.VarUpperOutputVoltage1), true, true, true, false);
				AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ANALOGOUTPUT_ERRORMODE, (int)VAR.VarErrorModeAnalogOutput1), true, true, true, false);
				AddCmd(new DtmCmdCurrentVoltage(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ANALOGOUTPUT_CURRENT_ERRORVALUE, (int)VAR.VarErrorReplacementValueCurrentOutput1), true, true, true, false);
				AddCmd(new DtmCmdCurrentVoltage(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ANALOGOUTPUT_VOLTAGE_ERRORVALUE, (int)VAR.VarErrorReplacementValueVoltageOutput1), true, true, true, false);
				// The switch points of the analog output use the old or new index depending on the
				// registry flag, and their near and far limits are VarNearLimit1 and VarFarLimit1.
				if (oldFirmware)
				{
					index = DtmConsts.CINDEX_ANALOGSETPOINTS_OLD;
				}
				else
				{
					index = DtmConsts.CINDEX_ANALOGSETPOINTS_NEW;
				}
				// The analog limits reuse DtmCmdSwitchPoints with the firmware-dependent index.
				// Their per-object commands use CINDEX_ANALOGSETPOINTS_POINT1 and _POINT2, which
				// do not change with the firmware flag.
				AddCmd(new DtmCmdSwitchPoints(this, index, (int)VAR.VarNearLimit1, (int)VAR.VarFarLimit1), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_ANALOGSETPOINTS_POINT1, (int)VAR.VarNearLimit1), true, true, true, false);
				AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_ANALOGSETPOINTS_POINT2, (int)VAR.VarFarLimit1), true, true, true, false);
			}
			// The evaluation group covers eight objects. Five of them are sent alone with
			// DtmCmdByte and three (cycle time, foreground, background) with DtmCmdInt.
			AddCmd(new DtmCmdEvaluationConfiguration(this, DtmConsts.CINDEX_EVALUATIONCONFIGURATION, (int)VAR.VarBeamWidth, (int)VAR.VarSmallBeamWidth, (int)VAR.VarMediumBeamWidth, (int)VAR.VarWideBeamWidth, (int)VAR.VarPulseLength, (int)VAR.VarSensorCycleTime, (int)VAR.VarForegroundSuppression, (int)VAR.VarBackgroundSuppression), true, true, true, false);
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_BEAMWIDTH, (int)VAR.VarBeamWidth), true, true, true, false);
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_SMALLBEAMWIDTH, (int)VAR.VarSmallBeamWidth), true, true, true, false);
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_MEDIUMBEAMWIDTH, (int)VAR.VarMediumBeamWidth), true, true, true, false);
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_WIDEBEAMWIDTH, (int)VAR.VarWideBeamWidth), true, true, true, false);
			// VarPulseLength is the object sent at the EVALUATIONCONFIGURATION_BURSTTIME index.
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_BURSTTIME, (int)VAR.VarPulseLength), true, true, true, false);
			AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_CYCLETIME, (int)VAR.VarSensorCycleTime), true, true, true, false);
			AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_FOREGROUND, (int)VAR.VarForegroundSuppression), true, true, true, false);
			AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_EVALUATIONCONFIGURATION_BACKGROUND, (int)VAR.VarBackgroundSuppression), true, true, true, false);
			// The locator indication command is kept in a field so it can be sent later. Its
			// AddCmd flags differ from the plain parameter commands, with the second flag false.
			m_CmdLocatorIndication = new DtmCmdByte(this, DtmConsts.CINDEX_LOCATORINDICATION, DtmConsts.CINDEX_UCPROGIR_LOCATORINDICATION, (int)VAR.VarLocatorIndication);
			AddCmd(m_CmdLocatorIndication, true, false, true, false);
			// The temperature group command covers compensation and operating temperature. It is
			// registered with AddCmd before the reader that polls it is created.
			cmd = new DtmCmdTemperature(this, DtmConsts.CINDEX_TEMPERATURE, (int)VAR.VarTemperatureCompensation, (int)VAR.VarOperatingTemperature);
			AddCmd(cmd, true, true, true, false);
			// The reader polls the temperature command. It starts disabled and never polls until
			// something sets Enabled; once enabled it runs at 500.
			m_TempratureCompensationStateReader = new CyclicCmdReader(DTMModule, cmd, 500, false);
			m_TempratureCompensationStateReader.Enabled = false;
			AddCyclicDataReader(m_TempratureCompensationStateReader);
			// The per-object temperature commands are registered after the reader and are not
			// polled by it.
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_TEMPERATURE_COMPENSATION, (int)VAR.VarTemperatureCompensation), true, true, true, false);
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_TEMPERATURE_WORKTEMP, (int)VAR.VarOperatingTemperature), true, true, true, false);
			// `cmd` is reused here. This byte command and the echo command registered after it
			// both refer to VarSynchronizationMode.
			cmd = new DtmCmdByte(this, DtmConsts.CINDEX_SYCHRONISATIONMODE, DtmConsts.CINDEX_UCPROGIR_SYCHRONISATIONMODE, (int)VAR.VarSynchronizationMode);
			AddCmd(cmd, true, true, true, false);
			// DtmCmdEcho takes seven objects in this order: echo evaluation, no echo, method, skip
			// count, weighting, deviation and skip time. Each then gets its own byte or int
			// command.
			AddCmd(new DtmCmdEcho(this, DtmConsts.CINDEX_ECHOMODE, (int)VAR.VarEchoEvaluation, (int)VAR.VarNoEcho, (int)VAR.VarEvaluationMethod, (int)VAR.VarAverageSkipCount, (int)VAR.VarWeighting, (int)VAR.VarAllowedDeviation, (int)VAR.VarSkipTime), true, true, true, false);
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOMODE_ECHOSELECT, (int)VAR.VarEchoEvaluation), true, true, true, false);
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOMODE_NOECHOMODE, (int)VAR.VarNoEcho), true, true, true, false);
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOMODE_METHOD, (int)VAR.VarEvaluationMethod), true, true, true, false);
			// VarAverageSkipCount is the object at the ECHOMODE_MXN index, and weighting,
			// deviation and skip time are at the PT1 indices.
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOMODE_MXN, (int)VAR.VarAverageSkipCount), true, true, true, false);
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOMODE_PT1WEIGHT, (int)VAR.VarWeighting), true, true, true, false);
			AddCmd(new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOMODE_PT1DEVIATION, (int)VAR.VarAllowedDeviation), true, true, true, false);
			AddCmd(new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOMODE_PT1SKIPTIME, (int)VAR.VarSkipTime), true, true, true, false);
			// VarProgrammingButtons gets a single command built from both indices and no separate
			// per-object command. Its allowed values were limited above to {0,1} or {0,1,2}.
			cmd = new DtmCmdByte(this, DtmConsts.CINDEX_LOCKING, DtmConsts.CINDEX_UCPROGIR_LOCKING, (int)VAR.VarProgrammingButtons);
			AddCmd(cmd, true, true, true, false);
			// The three tag commands use the DtmCmdString overload with an extra leading 32, while
			// the identification strings above use the overload without it.
			AddCmd(new DtmCmdString(this, 32, DtmConsts.CINDEX_FUNCTIONTAG, DtmConsts.CINDEX_UCPROGIR_FUNCTIONTAG, (int)VAR.VarFunctionTag), true, true, true, false);
			AddCmd(new DtmCmdString(this, 32, DtmConsts.CINDEX_LOCATIONTAG, DtmConsts.CINDEX_UCPROGIR_LOCATIONTAG, (int)VAR.VarLocationTag), true, true, true, false);
			AddCmd(new DtmCmdString(this, 32, DtmConsts.CINDEX_APPLICATIONSPECIFICTAG, DtmConsts.CINDEX_UCPROGIR_APPLICATIONSPECIFICTAG, (int)VAR.VarApplicationTag), true, true, true, false);
			// Operating hours are registered with only the third flag set, like the identification
			// strings.
			AddCmd(new DtmCmdOperatingHours(this, DtmConsts.CINDEX_OPERATIONHOURS, DtmConsts.CINDEX_UCPROGIR_OPERATIONHOURS, (int)VAR.VarOperationHours), false, false, true, false);
			if (oldFirmware)
			{
				index = DtmConsts.CINDEX_THRESHOLDINFO_OLD;
			}
			else
			{
				index = DtmConsts.CINDEX_THRESHOLDINFO_NEW;
			}
			// Threshold and echo array commands get firmware-dependent indices. When the flag is set,
			// the echo array takes 238, the value the threshold uses when it is not set, so the
			// two choices must be changed as a pair.
			m_CmdThresholdInfo = new DtmCmdThreshold(this, index, DtmConsts.CINDEX_UCPROGIR_THRESHOLDINFO, (int)VAR.VarThresholdInfo);
			AddCmd(m_CmdThresholdInfo, true, false, true, false);
			if (oldFirmware)
			{
				index = DtmConsts.CINDEX_ECHOARRAY_OLD;
			}
			else
			{
				index = DtmConsts.CINDEX_ECHOARRAY_NEW;
			}
			// The echo array command is registered with all four flags false. It is reached
			// through m_CmdEchoArray and its reader.
			m_CmdEchoArray = new DtmCmdEchoArray(this, index, DtmConsts.CINDEX_UCPROGIR_ECHOARRAY, (int)VAR.VarEchoArray);
			AddCmd(m_CmdEchoArray, false, false, false, false);
			// The echo array reader polls at 15, far faster than the 100 used by the other cyclic
			// readers. It starts disabled, and the EnabledChanged handler is attached before the
			// reader is registered so that the first switch-on is observed.
			m_CyclicEchoArrayReader = new CyclicCmdReader(DTMModule, m_CmdEchoArray, 15, false);
			m_CyclicEchoArrayReader.Enabled = false;
			m_CyclicEchoArrayReader.EnabledChanged += CyclicEchoArrayReader_EnabledChanged;
			AddCyclicDataReader(m_CyclicEchoArrayReader);
			// These 30 objects must match, in order, the ten three-object groups stored in
			// m_SuppressionObjList above: area 1 is VarSuppressionStartPoint1 to VarSuppressionLength1 and area 10 is VarSuppressionStartPoint10 to VarSuppressionLength10. If an
			// area is added or renumbered, this array, the dictionary and the per-object commands
			// below must change together.
			cmd = new DtmCmdEchoSuppression(this, DtmConsts.CINDEX_ECHOSUPPRESSION, (int)VAR.VarEchoSuppression, new int[] { (int)VAR.VarSuppressionStartPoint1, (int)VAR.VarSuppressionAmplitude1, (int)VAR.VarSuppressionLength1, (int)VAR.VarSuppressionStartPoint2, (int)VAR.VarSuppressionAmplitude2, (int)VAR.VarSuppressionLength2, (int)VAR.VarSuppressionStartPoint3, (int)VAR.VarSuppressionAmplitude3, (int)VAR.VarSuppressionLength3, (int)VAR.VarSuppressionStartPoint4, (int)VAR.VarSuppressionAmplitude4, (int)VAR.VarSuppressionLength4, (int)VAR.VarSuppressionStartPoint5, (int)VAR.VarSuppressionAmplitude5, (int)VAR.VarSuppressionLength5, (int)VAR.VarSuppressionStartPoint6, (int)VAR.VarSuppressionAmplitude6, (int)VAR.VarSuppressionLength6, (int)VAR.VarSuppressionStartPoint7, (int)VAR.VarSuppressionAmplitude7, (int)VAR.VarSuppressionLength7, (int)VAR.VarSuppressionStartPoint8, (int)VAR.VarSuppressionAmplitude8, (int)VAR.VarSuppressionLength8, (int)VAR.VarSuppressionStartPoint9, (int)VAR.VarSuppressionAmplitude9, (int)VAR.VarSuppressionLength9, (int)VAR.VarSuppressionStartPoint10, (int)VAR.VarSuppressionAmplitude10, (int)VAR.VarSuppressionLength10 });
			// The group command receives VarEchoSuppression plus the 30 area objects. It is the
			// first entry added to m_CmdSuppressionList by this call.
			AddCmd(cmd, true, true, true, false);
			// The list is not created here, so each call appends to whatever it already holds.
			// Every suppression command, the group command and the 31 per-object commands, goes
			// into it so they can be handled as one set.
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_ENABLE, (int)VAR.VarEchoSuppression);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			// Each area adds three per-object commands: start point as DtmCmdInt, amplitude as
			// DtmCmdByte and length as DtmCmdInt at the WIDTH index. Each is also appended to
			// m_CmdSuppressionList.
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT1, (int)VAR.VarSuppressionStartPoint1);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP1, (int)VAR.VarSuppressionAmplitude1);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH1, (int)VAR.VarSuppressionLength1);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT2, (int)VAR.VarSuppressionStartPoint2);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP2, (int)VAR.VarSuppressionAmplitude2);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH2, (int)VAR.VarSuppressionLength2);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT3, (int)VAR.VarSuppressionStartPoint3);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP3, (int)VAR.VarSuppressionAmplitude3);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH3, (int)VAR.VarSuppressionLength3);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT4, (int)VAR.VarSuppressionStartPoint4);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP4, (int)VAR.VarSuppressionAmplitude4);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH4, (int)VAR.VarSuppressionLength4);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT5, (int)VAR.VarSuppressionStartPoint5);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP5, (int)VAR.VarSuppressionAmplitude5);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH5, (int)VAR.VarSuppressionLength5);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT6, (int)VAR.VarSuppressionStartPoint6);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP6, (int)VAR.VarSuppressionAmplitude6);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH6, (int)VAR.VarSuppressionLength6);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT7, (int)VAR.VarSuppressionStartPoint7);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP7, (int)VAR.VarSuppressionAmplitude7);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH7, (int)VAR.VarSuppressionLength7);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT8, (int)VAR.VarSuppressionStartPoint8);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP8, (int)VAR.VarSuppressionAmplitude8);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH8, (int)VAR.VarSuppressionLength8);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT9, (int)VAR.VarSuppressionStartPoint9);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP9, (int)VAR.VarSuppressionAmplitude9);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH9, (int)VAR.VarSuppressionLength9);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_STARTPOINT10, (int)VAR.VarSuppressionStartPoint10);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			cmd = new DtmCmdByte(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_AMP10, (int)VAR.VarSuppressionAmplitude10);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			// This is the last area command. One call of this method adds 32 entries to
			// m_CmdSuppressionList: the group, the enable command and 3 × 10 area commands.
			cmd = new DtmCmdInt(this, CDefinesValues.CIOLinkIndexNA, DtmConsts.CINDEX_UCPROGIR_ECHOSUPPRESSION_WIDTH10, (int)VAR.VarSuppressionLength10);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionList.Add(cmd);
			// The identification commands fill the objects from VarHardwareRevision to VarIOLinkDataOutput. These objects start as
			// "-/-" so the report shows a placeholder until the device has been read.
			AddCmd(new DtmCmdString(this, 7, DtmConsts.CINDEX_HARDWAREVERSION, DtmConsts.CINDEX_UCPROGIR_HARDWAREVERSION, (int)VAR.VarHardwareRevision), false, false, true, false);
			AddCmd(new DtmCmdString(this, 7, DtmConsts.CINDEX_FIRMWAREVERSION, DtmConsts.CINDEX_UCPROGIR_FIRMWAREVERSION, (int)VAR.VarFirmwareRevision), false, false, true, false);
			// The vendor and device id objects are written by DtmCmdIdParameter at CINDEX_STANDARD
			// and again by the single-index DtmCmdIdVendor and DtmCmdIdDevice commands.
			AddCmd(new DtmCmdIdParameter(this, DtmConsts.CINDEX_STANDARD, (int)VAR.VarIOLinkVendorId, (int)VAR.VarIOLinkVendorIdHex, (int)VAR.VarIOLinkDeviceId, (int)VAR.VarIOLinkDeviceIdHex, (int)VAR.VarIOLinkProtocolVersion, (int)VAR.VarIOLinkMinCylceTime, (int)VAR.VarIOLinkMasterCylceTime, (int)VAR.VarIOLinkDataInput, (int)VAR.VarIOLinkDataOutput, (int)VAR.VarIOLinkSIOSupport), false, false, true, false);
			AddCmd(new DtmCmdIdVendor(this, DtmConsts.CINDEX_UCPROGIR_VENDORID, (int)VAR.VarIOLinkVendorId, (int)VAR.VarIOLinkVendorIdHex), false, false, true, false);
			AddCmd(new DtmCmdIdDevice(this, DtmConsts.CINDEX_UCPROGIR_DEVICEID, (int)VAR.VarIOLinkDeviceId, (int)VAR.VarIOLinkDeviceIdHex), false, false, true, false);
			// The print tree mirrors the parameter groups. Variables added with DATASET.DS_FACTORY
			// are printed from the factory dataset; the rest use the default.
			PrintRootMenu printRootMenu = new PrintRootMenu(Tracer, VAR.MenuParameter.ToString());
			PrintMenu printMenu;
			PrintMenu printSubMenu;
			PrintMenu printGroup;
			AddPrintMenu(printRootMenu);
			printMenu = new PrintMenu(Tracer, VAR.MenuSensorInformation.ToString());
			printRootMenu.AddSubNode(printMenu);
			// PrintVariable is used with two overloads: one names a dataset and the other does
			// not. The manufacturer, name, part number, serial and operation hours name
			// DS_FACTORY, while the three tags use the overload without a dataset.
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarDeviceManufacturer.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarDeviceName.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarDevicePartNumber.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarDeviceSerial.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarFunctionTag.ToString(), "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarLocationTag.ToString(), "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarApplicationTag.ToString(), "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarOperationHours.ToString(), DATASET.DS_FACTORY, "", false, null));
			printGroup = new PrintMenu(Tracer, VAR.MenuConfigurationOutput.ToString());
			printRootMenu.AddSubNode(printGroup);
			// The output 1 menu is always created. When output 1 is not a switch it stays empty
			// unless the analog entries below are added to it.
			printMenu = new PrintMenu(Tracer, VAR.MenuConfigurationOutput1.ToString());
			printGroup.AddSubNode(printMenu);
			// Output 1 switch entries are printed only for a switch output 1.
			if (descriptor.OutputType1 == enumOutputKind.Switch)
			{
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputMode1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputLogic1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputType1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchPoint11.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchPoint21.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarRetroReflectiveModeOffset1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchingHysteresis1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchOnDelay1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchOffDelay1.ToString(), "", false, null));
			}
			// Output 2 switch entries go into their own MenuConfigurationOutput2 menu, a sibling
			// of the output 1 menu under the same group.
			if (descriptor.OutputType2 == enumOutputKind.Switch)
			{
				printSubMenu = new PrintMenu(Tracer, VAR.MenuConfigurationOutput2.ToString());
				printGroup.AddSubNode(printSubMenu);
				printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputMode2.ToString(), "", false, null));
				printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputLogic2.ToString(), "", false, null));
				printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputType2.ToString(), "", false, null));
				printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchPoint12.ToString(), "", false, null));
				printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchPoint22.ToString(), "", false, null));
				printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarRetroReflectiveModeOffset2.ToString(), "", false, null));
				printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchingHysteresis2.ToString(), "", false, null));
				printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchOnDelay2.ToString(), "", false, null));
				printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchOffDelay2.ToString(), "", false, null));
			}
			else
			{
				// The analog entries go into printMenu, which still holds the output 1 menu at
				// this point, so analog settings print under MenuConfigurationOutput1. The error
				// replacement values are printed under error handling instead.
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputModeAnalog1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputTypeAnalog1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarNearLimit1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarFarLimit1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarLowerOutputVoltage1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarUpperOutputVoltage1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarLowerOutputCurrent1.ToString(), "", false, null));
				printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarUpperOutputCurrent1.ToString(), "", false, null));
			}
			printGroup = new PrintMenu(Tracer, VAR.MenuSensorConfiguration.ToString());
			printRootMenu.AddSubNode(printGroup);
			printMenu = new PrintMenu(Tracer, VAR.MenuSensorEvaluation.ToString());
			printGroup.AddSubNode(printMenu);
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarBeamWidth.ToString(), "", false, null));
			// The boolean argument is true for several evaluation entries and false for most
			// others.
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSmallBeamWidth.ToString(), "", true, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarMediumBeamWidth.ToString(), "", true, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarWideBeamWidth.ToString(), "", true, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarEchoEvaluation.ToString(), "", true, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarEvaluationMethod.ToString(), "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarWeighting.ToString(), "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarAverageSkipCount.ToString(), "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSkipTime.ToString(), "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarAllowedDeviation.ToString(), "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarTemperatureCompensation.ToString(), "", true, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarOperatingTemperature.ToString(), "", true, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarForegroundSuppression.ToString(), "", true, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarBackgroundSuppression.ToString(), "", true, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSensorCycleTime.ToString(), "", true, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarPulseLength.ToString(), "", true, null));
			printMenu = new PrintMenu(Tracer, VAR.MenuSensorSynchronization.ToString());
			printGroup.AddSubNode(printMenu);
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarSynchronizationMode.ToString(), "", false, null));
			// The error handling menu has VarNoEcho directly and a LabelOutputState submenu that
			// holds the error mode entries.
			printMenu = new PrintMenu(Tracer, VAR.MenuSensorErrorHandling.ToString());
			printGroup.AddSubNode(printMenu);
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarNoEcho.ToString(), "", false, null));
			printSubMenu = new PrintMenu(Tracer, VAR.LabelOutputState.ToString());
			printMenu.AddSubNode(printSubMenu);
			// All five error-mode entries are printed whatever the output kinds. Objects whose
			// Validity is false still appear as nodes here.
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarErrorModeOutput1.ToString(), "", false, null));
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarErrorModeOutput2.ToString(), "", false, null));
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarErrorModeAnalogOutput1.ToString(), "", false, null));
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarErrorReplacementValueCurrentOutput1.ToString(), "", false, null));
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarErrorReplacementValueVoltageOutput1.ToString(), "", false, null));
			// The local controls menu shows the locking setting, with the two button states under
			// LabelLocalControlStatus read from DS_FACTORY.
			printMenu = new PrintMenu(Tracer, VAR.MenuSensorLocalControls.ToString());
			printGroup.AddSubNode(printMenu);
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarProgrammingButtons.ToString(), "", false, null));
			printSubMenu = new PrintMenu(Tracer, VAR.LabelLocalControlStatus.ToString());
			printMenu.AddSubNode(printSubMenu);
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarProgrammingButton1.ToString(), DATASET.DS_FACTORY, "", false, null));
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarProgrammingButton2.ToString(), DATASET.DS_FACTORY, "", false, null));
			printGroup = new PrintMenu(Tracer, VAR.MenuInformation.ToString());
			printRootMenu.AddSubNode(printGroup);
			printMenu = new PrintMenu(Tracer, VAR.MenuInformationSensor.ToString());
			printGroup.AddSubNode(printMenu);
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarHardwareRevision.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarFirmwareRevision.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu = new PrintMenu(Tracer, VAR.MenuInformationIoLink.ToString());
			printGroup.AddSubNode(printMenu);
			printSubMenu = new PrintMenu(Tracer, VAR.LabelIOLinkIdentification.ToString());
			printMenu.AddSubNode(printSubMenu);
			// Only the decimal forms of the vendor and device ids are printed; the hex objects
			// have no print entries.
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkVendorId.ToString(), DATASET.DS_FACTORY, "", false, null));
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkDeviceId.ToString(), DATASET.DS_FACTORY, "", false, null));
			printSubMenu = new PrintMenu(Tracer, VAR.LabelIOLinkCommunicationParameter.ToString());
			printMenu.AddSubNode(printSubMenu);
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkProtocolVersion.ToString(), DATASET.DS_FACTORY, "", false, null));
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkMinCylceTime.ToString(), DATASET.DS_FACTORY, "", false, null));
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkMasterCylceTime.ToString(), DATASET.DS_FACTORY, "", false, null));
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkSIOSupport.ToString(), DATASET.DS_FACTORY, "", false, null));
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkDataInput.ToString(), DATASET.DS_FACTORY, "", false, null));
			printSubMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkDataOutput.ToString(), DATASET.DS_FACTORY, "", false, null));
			// The About menu prints the fixed information text, version and build date. None of
			// these comes from the device.
			printMenu = new PrintMenu(Tracer, VAR.MenuInformationAbout.ToString());
			printGroup.AddSubNode(printMenu);
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarDtmInformation.ToString(), "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarDtmVersion.ToString(), "", false, null));
			printMenu.AddSubNode(new PrintVariable(Tracer, VAR.VarDtmBuildDate.ToString(), "", false, null));
			// Variables only the handlers and actions use; no screen shows them.
			foreach (VAR dependent in new VAR[] { VAR.VarTrendNotificationMessageArea, VAR.VarThresholdInfoLoadFromFile,
				VAR.VarOEREchoFilter,
				VAR.VarTeachInControlTemperature, VAR.VarSignalOfEmptySensor, VAR.VarNumberOfEchoRefectionsSuppressed, VAR.VarSensitivity,
				VAR.VarFilterType, VAR.VarFilterStrength, VAR.VarSignalQuality, VAR.VarButtonShowEchoCurve, VAR.VarEchoLossTime,
				VAR.VarLowerThreshold1, VAR.VarLowerThreshold2, VAR.VarUpperThreshold1, VAR.VarUpperThreshold2, VAR.VarOutputLogicMode1, VAR.VarOutputLogicMode2,
				VAR.VarOnDelay1, VAR.VarOnDelay2, VAR.VarOffDelay1, VAR.VarOffDelay2, VAR.VarSignalStrengthThreshold1, VAR.VarSignalStrengthThreshold2,
				VAR.VarLogSwitchpoint1, VAR.VarLogAnalogOutput1SignalStrengthDeltaSP1, VAR.VarLogAnalogOutput1LimitSP1, VAR.VarLogAnalogOutput1SignalStrengthDeltaP1SW1,
				VAR.VarLogAnalogOutput1TargetDistanceP1, VAR.VarLogAnalogOutput2TargetDistance, VAR.VarLogBackgroundDistFixed, VAR.VarLogAnalogOutput1DistanceSP1,
				VAR.VarLogSwitchPoint1LimitInMV, VAR.VarLogSwitchPoint2LimitInMV, VAR.VarEchoCurveLogActive })
			{
				// The loop creates all 35 listed objects alike: value 0, E_PERSISTENT, no handler
				// and no dataset. It makes no check for VARs already created earlier in this
				// method, and no command binds any of them.
				AddObjectInt((int)dependent, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			}
			// The language handler is added to the existing delegate chain and then invoked once
			// with the current language, so texts are set without waiting for a change event.
			base.DTMModule.Delegates.DelegateLanguageChanged += OnLanguageChanged;
			OnLanguageChanged(base.DTMModule.LanguageId);
			// TraceOut is reached only after the language texts have been applied, closing the
			// trace bracket opened at the start.
			Tracer.TraceOut();
		}
	}
}
