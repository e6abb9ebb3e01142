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
		protected override void OnInitializeDataset(DeviceDescriptor devdesc)
		{
			Tracer.TraceIn();
			// The descriptor must be a UC18GSDeviceDescriptor. The `as` cast yields null for any
			// other type, and the first member access after it then throws NullReferenceException.
			UC18GSDeviceDescriptor uC18GSDeviceDescriptor = devdesc as UC18GSDeviceDescriptor;
			CWGenericDataType cWGenericDataType = null;
			// This registry switch, read from the current user's hive, picks a second set of
			// command indices for the button state, analog switch points, threshold and echo array
			// commands. The value is upper-cased before the comparison, so "yes" and "Yes" also
			// count. When the key or value is absent the default "NO" applies.
			bool flag = ToolFunctions.GetRegValue(Registry.CurrentUser, "SOFTWARE\\DORDEVEL+FUCHS\\DTMS\\BelteTo", "OldFirmWare", "NO").ToUpper() == "YES";
			ushort num = 0;
			m_IOLinkVendorId1 = uC18GSDeviceDescriptor.IoLinkVendorId1;
			m_IOLinkVendorId2 = uC18GSDeviceDescriptor.IoLinkVendorId2;
			m_IOLinkDeviceId1 = uC18GSDeviceDescriptor.IoLinkDeviceId1;
			m_IOLinkDeviceId2 = uC18GSDeviceDescriptor.IoLinkDeviceId2;
			m_IOLinkDeviceId3 = uC18GSDeviceDescriptor.IoLinkDeviceId3;
			m_NoEchoTeachInValue = uC18GSDeviceDescriptor.NoEchoTeachInValue;
			AddObjectInt(31, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(13, devdesc.DeviceName, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false);
			AddObjectInt(14, devdesc.DeviceName, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			GetObject(DATASET.DEV, 14).AddDelegate(OnDeviceTypeConnectedChanged);
			AddObjectInt(8, uC18GSDeviceDescriptor.OutputType1.ToString(), "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false);
			AddObjectInt(9, uC18GSDeviceDescriptor.OutputType2.ToString(), "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false);
			AddObjectInt(4, uC18GSDeviceDescriptor.DefHelpFilename.ToString(), "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false);
			AddObjectInt(10, uC18GSDeviceDescriptor.AutoAmplitudeOffset, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false);
			AddObjectInt(11, uC18GSDeviceDescriptor.AutoDistanceOffset, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false);
			AddObjectInt(19, devdesc.DevicePicture, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(5, uC18GSDeviceDescriptor.RangeMax, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(6, uC18GSDeviceDescriptor.TrendMaxValue, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(12, "", "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, enumExtensionVariable.All, DATASET.DS_VARIABLE);
			AddObjectInt(18, "", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, enumExtensionVariable.All, null);
			AddObjectInt(21, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false, false, null, null, null);
			AddObjectInt(20, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false, false, null, null, null);
			AddObjectInt(22, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(23, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(24, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(25, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(2, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(3, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// This call has to follow the creation of objects 2 and 3. Moving it above them would
			// reference objects that are not yet registered.
			SetValidationVariables(2, 3);
			AddObjectInt(34, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			AddObjectInt(15, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			AddObjectInt(35, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			AddObjectInt(36, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			AddObjectInt(40, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			AddObjectInt(37, "", "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, null, HANDLING.C_HANDLING_NORMAL, DATASET.DS_VARIABLE, null, null, null);
			AddObjectInt(38, "", "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, null, HANDLING.C_HANDLING_NORMAL, DATASET.DS_VARIABLE, null, null, null);
			AddObjectInt(39, "", "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			// Object 197 is enabled when either output is analog, while 193 and 194 below follow
			// only their own output being a switch.
			AddObjectInt(197, "-/-", "", PERSISTENT.E_PERSISTENT, uC18GSDeviceDescriptor.OutputType1 == enumOutputKind.Analog || uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Analog, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			AddObjectInt(195, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, DATASET.DS_FACTORY);
			AddObjectInt(196, 0, "mm", PERSISTENT.E_PERSISTENT, true, null, false, null, DATASET.DS_FACTORY);
			AddObjectInt(193, 0, "", PERSISTENT.C_PERSISTENT, uC18GSDeviceDescriptor.OutputType1 == enumOutputKind.Switch, null, enumReadOnlyHandling.Never, false, false, 0, null, DATASET.DS_FACTORY);
			AddObjectInt(194, 0, "", PERSISTENT.C_PERSISTENT, uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Switch, null, enumReadOnlyHandling.Never, false, false, 0, null, DATASET.DS_FACTORY);
			// Output 1 gets its switch objects only when it is a switch. There is no analog branch
			// for output 1 here.
			if (uC18GSDeviceDescriptor.OutputType1 == enumOutputKind.Switch)
			{
				// A change to the output mode triggers OnOutputModeChanged. The same handler
				// serves output 2 at object 65.
				AddObjectInt(53, 1, "", PERSISTENT.C_PERSISTENT, true, OnOutputModeChanged, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(54, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(55, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(56, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(57, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(58, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(59, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(60, 0, "ms", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(61, 0, "ms", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(62, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
				AddObjectInt(63, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
			}
			// When output 2 is not a switch, the else branch registers the analog output objects.
			// This covers any non-switch kind, not just Analog, and the analog commands and print
			// entries further down follow the same split.
			if (uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Switch)
			{
				AddObjectInt(65, 1, "", PERSISTENT.C_PERSISTENT, true, OnOutputModeChanged, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(66, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(67, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(68, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(69, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(70, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(71, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(72, 0, "ms", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(73, 0, "ms", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(74, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
				AddObjectInt(75, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
			}
			else
			{
				AddObjectInt(43, 0, "", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				// Changing the analog output kind triggers OnOutputTypeAnalogChanged, which is the
				// only handler attached in the analog block.
				AddObjectInt(44, 0, "", PERSISTENT.C_PERSISTENT, true, OnOutputTypeAnalogChanged, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(45, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(46, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				// The current and voltage limits are created with a float default, 0f. The
				// per-object DtmCmdCurrentVoltage commands further down are the ones that read and
				// write them.
				AddObjectInt(49, 0f, "mA", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(51, 0f, "mA", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(50, 0f, "V", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(52, 0f, "V", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, DATASET.DS_VARIABLE, null);
				AddObjectInt(47, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
				AddObjectInt(48, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
			}
			AddObjectInt(76, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(98, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(99, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(77, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(78, 0, "", PERSISTENT.C_PERSISTENT, true, OnEvaluationViewSelectionChanged, enumReadOnlyHandling.OnlyOnline, true, false, 0, DATASET.DS_VARIABLE, null);
			AddObjectInt(79, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(80, 10, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(81, 10, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(82, 10, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(83, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(84, 0, "", PERSISTENT.C_PERSISTENT, true, OnEvaluationMethodChanged, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(85, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(86, 0, "%", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(88, 0, "ms", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(87, 0, "%", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(89, 0, "", PERSISTENT.C_PERSISTENT, true, OnTemperatureCompensationChanged, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(90, 0, "°C", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(91, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(92, 0, "ms", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(93, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(94, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(95, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(96, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(97, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(100, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(102, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			// Validity is set on the returned object after creation, so 103 is offered only when
			// output 1 is a switch. The same pattern follows for 104, which needs output 2 as a
			// switch, and for 105 to 107, which need output 2 as analog.
			AddObjectInt(103, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null).Validity = uC18GSDeviceDescriptor.OutputType1 == enumOutputKind.Switch;
			AddObjectInt(104, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null).Validity = uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Switch;
			AddObjectInt(105, 0, "", PERSISTENT.C_PERSISTENT, true, OnErrorModeAnalogChanged, true, DATASET.DS_VARIABLE, null).Validity = uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Analog;
			// The error replacement current defaults to 3.6 mA. The voltage replacement on the
			// next line defaults to 0 V.
			AddObjectInt(106, 3.6f, "mA", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null).Validity = uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Analog;
			AddObjectInt(107, 0f, "V", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null).Validity = uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Analog;
			AddObjectInt(108, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			cWGenericDataType = AddObjectInt(109, 0, "", PERSISTENT.C_PERSISTENT, true, null, true, DATASET.DS_VARIABLE, null);
			// The set of allowed values for 109 depends on the descriptor. Value 2 is accepted
			// only when the descriptor reports the programming buttons as locked; otherwise only 0
			// and 1 are valid.
			if (!uC18GSDeviceDescriptor.ProgrammingButtonsLocked)
			{
				cWGenericDataType.SetValidEnums(new int[] { 0, 1 });
			}
			else
			{
				cWGenericDataType.SetValidEnums(new int[] { 0, 1, 2 });
			}
			AddObjectInt(111, -1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, -1, null, null);
			// The second button state object counts as valid whenever OutputType2 is not the enum
			// member with value 0.
			AddObjectInt(112, -1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, -1, null, null).Validity = uC18GSDeviceDescriptor.OutputType2 != 0;
			AddObjectInt(113, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(115, 0, "", PERSISTENT.C_PERSISTENT, true, OnEchoSuppressionChanged, true, DATASET.DS_VARIABLE, null);
			AddObjectInt(153, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(152, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false);
			AddObjectInt(154, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, DATASET.DS_VARIABLE, null);
			AddObjectInt(155, 1, "", PERSISTENT.C_PERSISTENT, true, null, false, DATASET.DS_VARIABLE, null);
			AddObjectInt(156, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
			AddObjectInt(157, 0, "", PERSISTENT.E_PERSISTENT, false, null, enumReadOnlyHandling.Always, false);
			AddObjectInt(158, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyWhenDeviceStopped, false);
			AddObjectInt(159, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false);
			AddObjectInt(131, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(114, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(142, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(143, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(144, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(145, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(146, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(147, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(148, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(149, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(150, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(151, 1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, null, null, null);
			AddObjectInt(191, "", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, "", null, null);
			AddObjectInt(160, "", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, "", null, null);
			AddObjectInt(117, "", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, "", null, null);
			AddObjectInt(119, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(120, "-/-", "mm", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(122, "-/-", "%", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(123, -1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, -1, null, null);
			AddObjectInt(124, "-/-", "%", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(121, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			// The dictionary is recreated on every initialization. Each key maps a clear-area
			// button to its three objects, in the order mm, %, mm.
			m_SuppressionObjList = new Dictionary<VAR, List<CWGenericDataType>>();
			List<CWGenericDataType> list = new List<CWGenericDataType>();
			list.Add(AddObjectInt(161, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(162, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(163, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea1, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt(164, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(165, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(166, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea2, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt(167, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(168, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(169, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea3, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt(170, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(171, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(172, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea4, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt(173, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(174, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(175, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea5, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt(176, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(177, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(178, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea6, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt(179, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(180, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(181, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea7, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt(182, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(183, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(184, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea8, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt(185, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(186, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(187, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea9, list);
			list = new List<CWGenericDataType>();
			list.Add(AddObjectInt(188, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(189, 0, "%", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			list.Add(AddObjectInt(190, 0, "mm", PERSISTENT.C_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, true, true, 0, null, null));
			m_SuppressionObjList.Add(VAR.ButtonClearSuppressionArea10, list);
			AddObjectInt(200, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false);
			AddObjectInt(201, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false);
			AddObjectInt(202, 0, "", PERSISTENT.E_PERSISTENT, false, null, enumReadOnlyHandling.Always, false);
			AddObjectInt(207, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false);
			AddObjectInt(208, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyWhenDeviceStopped, false);
			AddObjectInt(203, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt(204, 1, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt(205, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(206, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(209, 1, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt(210, 0, "", PERSISTENT.C_PERSISTENT, uC18GSDeviceDescriptor.OutputType1 == enumOutputKind.Switch, null, false, null, null);
			AddObjectInt(211, 0, "", PERSISTENT.C_PERSISTENT, uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Switch, null, false, null, null);
			AddObjectInt(212, 0, "", PERSISTENT.C_PERSISTENT, uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Analog, null, false, null, null);
			AddObjectInt(213, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(232, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(231, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(217, 0, "", PERSISTENT.E_PERSISTENT, true, OnLogActiveChanged, false, null, null);
			AddObjectInt(218, "", "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			cWGenericDataType = AddObjectInt(219, 0, "", PERSISTENT.C_PERSISTENT, true, OnLogModeChanged, false, null, null);
			// Log mode value 2 is allowed only when at least one output is a switch. With no
			// switch output the valid values are 0, 1, 3 and 4.
			if (uC18GSDeviceDescriptor.OutputType1 != enumOutputKind.Switch && uC18GSDeviceDescriptor.OutputType2 != enumOutputKind.Switch)
			{
				cWGenericDataType.SetValidEnums(new int[] { 0, 1, 3, 4 });
			}
			else
			{
				cWGenericDataType.SetValidEnums(new int[] { 0, 1, 2, 3, 4 });
			}
			cWGenericDataType = AddObjectInt(223, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			// Objects 223 and 226 stay read-write but are hidden when output 2 is analog, and
			// visible otherwise.
			cWGenericDataType.Handling = ((uC18GSDeviceDescriptor.OutputType2 != enumOutputKind.Analog) ? HANDLING.C_HANDLING_RW : HANDLING.C_HANDLING_HIDDEN_RW);
			AddObjectInt(225, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt(224, 0f, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			cWGenericDataType = AddObjectInt(226, 0, "", PERSISTENT.C_PERSISTENT, true, OnLogLimitModeChanged, false, null, null);
			cWGenericDataType.Handling = ((uC18GSDeviceDescriptor.OutputType2 != enumOutputKind.Analog) ? HANDLING.C_HANDLING_RW : HANDLING.C_HANDLING_HIDDEN_RW);
			AddObjectInt(227, 0f, "mm", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt(228, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt(229, 0, "", PERSISTENT.C_PERSISTENT, uC18GSDeviceDescriptor.OutputType1 == enumOutputKind.Switch, null, false, null, null);
			AddObjectInt(230, 0, "", PERSISTENT.C_PERSISTENT, uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Switch, null, false, null, null);
			AddObjectInt(220, 5, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt(221, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt(222, 0, "", PERSISTENT.C_PERSISTENT, true, null, false, null, null);
			AddObjectInt(233, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(234, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.OnlyOnline, false, false, -1, null, null);
			AddObjectInt(235, 0, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Always, false, false, 0, null, null);
			AddObjectInt(236, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(237, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(238, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(239, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(240, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(242, "-/-", "dec", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(243, "-/-", "hex", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(244, "-/-", "dec", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(245, "-/-", "hex", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(246, "-/-", "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(247, -1, "", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, -1, null, null);
			AddObjectInt(248, "-/-", "ms", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(249, "-/-", "ms", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(251, "-/-", "bit", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(252, "-/-", "bit", PERSISTENT.E_PERSISTENT, true, null, enumReadOnlyHandling.Never, false, false, "-/-", null, null);
			AddObjectInt(254, "UC-18GS series", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(258, "1.2.0.3", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			// The build date is turned into text with ToShortDateString, so its format follows the
			// culture current at initialization.
			AddObjectInt(259, DtmConsts.CDEV_DATE.ToShortDateString(), "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(262, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			AddObjectInt(263, "", "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			IoLinkBaseCmd cmd = null;
			if (flag)
			{
				num = 236;
			}
			else
			{
				num = 235;
			}
			// The button state command is built with the flag-dependent index chosen just above.
			// It is polled every 100 rather than read or written with the parameter set, which is
			// why all four AddCmd flags are false.
			cmd = new DtmCmdButtonState(this, (ushort)num, 322, 111, 112);
			AddCmd(cmd, false, false, false, false);
			AddCyclicDataReader(new CyclicCmdReader(DTMModule, cmd, 100, false));
			// Process data is read on the input direction. The analog argument depends only on
			// OutputType2, and its results land in objects 196, 195, 193, 194 and 205, so those
			// objects must already exist before this line.
			cmd = new DtmCmdProcessData(this, CWIoLinkCommunication.enumIOLinkDirection.enumIOLinkInput, 288, uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Analog, uC18GSDeviceDescriptor.NoEchoTrendValue, 196, 195, 193, 194, 205);
			AddCmd(cmd, false, false, false, false);
			AddCyclicDataReader(new CyclicCmdReader(DTMModule, cmd, 100, false));
			AddCmd(new DtmCmdString(this, 16, 13, 34), false, false, true, false);
			AddCmd(new DtmCmdString(this, 18, 21, 14), false, false, true, false);
			AddCmd(new DtmCmdString(this, 20, 15, 15), false, false, true, false);
			AddCmd(new DtmCmdString(this, 19, 22, 35), false, false, true, false);
			AddCmd(new DtmCmdString(this, 21, 6, 36), false, false, true, false);
			// For every group command, each object it covers is also registered on its own, with
			// 65535 as the first argument and its own second index. Objects added to a group need
			// a matching per-object command.
			if (uC18GSDeviceDescriptor.OutputType1 == enumOutputKind.Switch)
			{
				AddCmd(new DtmCmdSwitchPoints(this, 60, 56, 57), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 60, 56), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 61, 57), true, true, true, false);
				AddCmd(new DtmCmdSwitchConfiguration(this, 61, 54, 53, 59), true, true, true, false);
				AddCmd(new DtmCmdByte(this, 65535, 65, 54), true, true, true, false);
				AddCmd(new DtmCmdByte(this, 65535, 66, 53), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 67, 59), true, true, true, false);
				AddCmd(new DtmCmdSwitchConfigurationExtended(this, 64, 58, 61, 60, 103), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 70, 58), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 71, 61), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 72, 60), true, true, true, false);
				AddCmd(new DtmCmdByte(this, 65535, 73, 103), true, true, true, false);
			}
			if (uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Switch)
			{
				AddCmd(new DtmCmdSwitchPoints(this, 62, 68, 69), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 80, 68), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 81, 69), true, true, true, false);
				AddCmd(new DtmCmdSwitchConfiguration(this, 63, 66, 65, 71), true, true, true, false);
				AddCmd(new DtmCmdByte(this, 65535, 85, 66), true, true, true, false);
				AddCmd(new DtmCmdByte(this, 65535, 86, 65), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 87, 71), true, true, true, false);
				AddCmd(new DtmCmdSwitchConfigurationExtended(this, 65, 70, 73, 72, 104), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 90, 70), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 91, 73), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 92, 72), true, true, true, false);
				AddCmd(new DtmCmdByte(this, 65535, 93, 104), true, true, true, false);
			}
			else
			{
				AddCmd(new DtmCmdAnalogOutput(this, 114, 44, 43, 49, 51, 50, 52, 105, 106, 107), true, true, true, false);
				AddCmd(new DtmCmdByte(this, 65535, 185, 44), true, true, true, false);
				AddCmd(new DtmCmdByte(this, 65535, 186, 43), true, true, true, false);
				AddCmd(new DtmCmdCurrentVoltage(this, 65535, 187, 49), true, true, true, false);
				AddCmd(new DtmCmdCurrentVoltage(this, 65535, 188, 51), true, true, true, false);
				AddCmd(new DtmCmdCurrentVoltage(this, 65535, 189, 50), true, true, true, false);
				AddCmd(new DtmCmdCurrentVoltage(this, 65535, 190, 52), true, true, true, false);
				AddCmd(new DtmCmdByte(this, 65535, 191, 105), true, true, true, false);
				AddCmd(new DtmCmdCurrentVoltage(this, 65535, 192, 106), true, true, true, false);
				AddCmd(new DtmCmdCurrentVoltage(this, 65535, 193, 107), true, true, true, false);
				// The switch points of the analog output use index 66 or 72 depending on the
				// registry flag, and their near and far limits are objects 45 and 46.
				if (flag)
				{
					num = 66;
				}
				else
				{
					num = 72;
				}
				AddCmd(new DtmCmdSwitchPoints(this, num, 45, 46), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 180, 45), true, true, true, false);
				AddCmd(new DtmCmdInt(this, 65535, 181, 46), true, true, true, false);
			}
			AddCmd(new DtmCmdEvaluationConfiguration(this, 97, 79, 80, 81, 82, 94, 92, 91, 93), true, true, true, false);
			AddCmd(new DtmCmdByte(this, 65535, 400, 79), true, true, true, false);
			AddCmd(new DtmCmdByte(this, 65535, 401, 80), true, true, true, false);
			AddCmd(new DtmCmdByte(this, 65535, 402, 81), true, true, true, false);
			AddCmd(new DtmCmdByte(this, 65535, 403, 82), true, true, true, false);
			AddCmd(new DtmCmdByte(this, 65535, 404, 94), true, true, true, false);
			AddCmd(new DtmCmdInt(this, 65535, 405, 92), true, true, true, false);
			AddCmd(new DtmCmdInt(this, 65535, 406, 91), true, true, true, false);
			AddCmd(new DtmCmdInt(this, 65535, 407, 93), true, true, true, false);
			// The locator indication command is kept in a field so it can be sent later. Its
			// AddCmd flags differ from the plain parameter commands, with the second flag false.
			m_CmdLocatorIndication = new DtmCmdByte(this, 127, 280, 235);
			AddCmd(m_CmdLocatorIndication, true, false, true, false);
			cmd = new DtmCmdTemperature(this, 100, 89, 90);
			AddCmd(cmd, true, true, true, false);
			// The reader polls the temperature command. It starts disabled and never polls until
			// something sets Enabled; once enabled it runs at 500.
			m_TempratureCompensationStateReader = new CyclicCmdReader(DTMModule, cmd, 500, false);
			m_TempratureCompensationStateReader.Enabled = false;
			AddCyclicDataReader(m_TempratureCompensationStateReader);
			AddCmd(new DtmCmdByte(this, 65535, 326, 89), true, true, true, false);
			AddCmd(new DtmCmdByte(this, 65535, 327, 90), true, true, true, false);
			// `cmd` is reused here. This byte command and the echo command registered after it
			// both refer to object 99.
			cmd = new DtmCmdByte(this, 101, 408, 99);
			AddCmd(cmd, true, true, true, false);
			AddCmd(new DtmCmdEcho(this, 99, 83, 102, 84, 85, 86, 87, 88), true, true, true, false);
			AddCmd(new DtmCmdByte(this, 65535, 460, 83), true, true, true, false);
			AddCmd(new DtmCmdByte(this, 65535, 461, 102), true, true, true, false);
			AddCmd(new DtmCmdByte(this, 65535, 462, 84), true, true, true, false);
			AddCmd(new DtmCmdByte(this, 65535, 463, 85), true, true, true, false);
			AddCmd(new DtmCmdByte(this, 65535, 464, 86), true, true, true, false);
			AddCmd(new DtmCmdByte(this, 65535, 465, 87), true, true, true, false);
			AddCmd(new DtmCmdInt(this, 65535, 466, 88), true, true, true, false);
			cmd = new DtmCmdByte(this, 117, 321, 109);
			AddCmd(cmd, true, true, true, false);
			AddCmd(new DtmCmdString(this, 32, 25, 23, 37), true, true, true, false);
			AddCmd(new DtmCmdString(this, 32, 26, 24, 38), true, true, true, false);
			AddCmd(new DtmCmdString(this, 32, 24, 18, 39), true, true, true, false);
			// Operating hours are registered with only the third flag set, like the identification
			// strings.
			AddCmd(new DtmCmdOperatingHours(this, 224, 320, 40), false, false, true, false);
			if (flag)
			{
				num = 239;
			}
			else
			{
				num = 238;
			}
			// Threshold and echo array commands get flag-dependent indices. When the flag is set,
			// the echo array takes 238, the value the threshold uses when it is not set, so the
			// two choices must be changed as a pair.
			m_CmdThresholdInfo = new DtmCmdThreshold(this, (ushort)num, 370, 191);
			AddCmd(m_CmdThresholdInfo, true, false, true, false);
			if (flag)
			{
				num = 238;
			}
			else
			{
				num = 237;
			}
			m_CmdEchoArray = new DtmCmdEchoArray(this, (ushort)num, 365, 117);
			AddCmd(m_CmdEchoArray, false, false, false, false);
			// The echo array reader polls at 15, far faster than the 100 used by the other cyclic
			// readers. It starts disabled, and the EnabledChanged handler is attached before the
			// reader is registered so that the first switch-on is observed.
			m_CyclicEchoArrayReader = new CyclicCmdReader(DTMModule, m_CmdEchoArray, 15, false);
			m_CyclicEchoArrayReader.Enabled = false;
			m_CyclicEchoArrayReader.EnabledChanged += CyclicEchoArrayReader_EnabledChanged;
			AddCyclicDataReader(m_CyclicEchoArrayReader);
			// These 30 object ids must match, in order, the ten three-object groups stored in
			// m_SuppressionObjList above: area 1 is 161 to 163 and area 10 is 188 to 190. If an
			// area is added or renumbered, this array, the dictionary and the per-object commands
			// below must change together.
			cmd = new DtmCmdEchoSuppression(this, 98, 115, new int[] { 161, 162, 163, 164, 165, 166, 167, 168, 169, 170, 171, 172, 173, 174, 175, 176, 177, 178, 179, 180, 181, 182, 183, 184, 185, 186, 187, 188, 189, 190 });
			AddCmd(cmd, true, true, true, false);
			// The list is not created here, so each call appends to whatever it already holds.
			// Every suppression command, the group command and the 31 per-object commands, goes
			// into it so they can be handled as one set.
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdByte(this, 65535, 470, 115);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 471, 161);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdByte(this, 65535, 472, 162);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 473, 163);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 474, 164);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdByte(this, 65535, 475, 165);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 476, 166);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 477, 167);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdByte(this, 65535, 478, 168);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 479, 169);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 480, 170);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdByte(this, 65535, 481, 171);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 482, 172);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 483, 173);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdByte(this, 65535, 484, 174);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 485, 175);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 486, 176);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdByte(this, 65535, 487, 177);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 488, 178);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 489, 179);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdByte(this, 65535, 490, 180);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 491, 181);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 492, 182);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdByte(this, 65535, 493, 183);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 494, 184);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 495, 185);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdByte(this, 65535, 496, 186);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 497, 187);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 498, 188);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdByte(this, 65535, 499, 189);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			cmd = new DtmCmdInt(this, 65535, 500, 190);
			AddCmd(cmd, true, true, true, false);
			m_CmdSuppressionListList.Add(cmd);
			// The identification commands fill the objects in 238 to 252. These objects start as
			// "-/-" so the report shows a placeholder until the device has been read.
			AddCmd(new DtmCmdString(this, 7, 22, 16, 238), false, false, true, false);
			AddCmd(new DtmCmdString(this, 7, 23, 17, 239), false, false, true, false);
			AddCmd(new DtmCmdIdParameter(this, 0, 242, 243, 244, 245, 246, 248, 249, 251, 252, 247), false, false, true, false);
			AddCmd(new DtmCmdIdVendor(this, 11, 242, 243), false, false, true, false);
			AddCmd(new DtmCmdIdDevice(this, 12, 244, 245), false, false, true, false);
			// The print tree mirrors the parameter groups. Variables added with DATASET.DS_FACTORY
			// are printed from the factory dataset; the rest use the default.
			PrintRootMenu printRootMenu = new PrintRootMenu(Tracer, VAR.MenuParameter.ToString());
			PrintMenu printBase;
			PrintMenu printMenu3;
			PrintMenu printBase2;
			AddPrintMenu(printRootMenu);
			printBase = new PrintMenu(Tracer, VAR.MenuSensorInformation.ToString());
			printRootMenu.AddSubNode(printBase);
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarDeviceManufacturer.ToString(), DATASET.DS_FACTORY, "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarDeviceName.ToString(), DATASET.DS_FACTORY, "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarDevicePartNumber.ToString(), DATASET.DS_FACTORY, "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarDeviceSerial.ToString(), DATASET.DS_FACTORY, "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarFunctionTag.ToString(), "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarLocationTag.ToString(), "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarApplicationTag.ToString(), "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarOperationHours.ToString(), DATASET.DS_FACTORY, "", false, null));
			printBase2 = new PrintMenu(Tracer, VAR.MenuConfigurationOutput.ToString());
			printRootMenu.AddSubNode(printBase2);
			printBase = new PrintMenu(Tracer, VAR.MenuConfigurationOutput1.ToString());
			printBase2.AddSubNode(printBase);
			// Output 1 switch entries are printed only for a switch output 1.
			if (uC18GSDeviceDescriptor.OutputType1 == enumOutputKind.Switch)
			{
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputMode1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputLogic1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputType1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchPoint11.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchPoint21.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarRetroReflectiveModeOffset1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchingHysteresis1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchOnDelay1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchOffDelay1.ToString(), "", false, null));
			}
			if (uC18GSDeviceDescriptor.OutputType2 == enumOutputKind.Switch)
			{
				printMenu3 = new PrintMenu(Tracer, VAR.MenuConfigurationOutput2.ToString());
				printBase2.AddSubNode(printMenu3);
				printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputMode2.ToString(), "", false, null));
				printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputLogic2.ToString(), "", false, null));
				printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputType2.ToString(), "", false, null));
				printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchPoint12.ToString(), "", false, null));
				printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchPoint22.ToString(), "", false, null));
				printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarRetroReflectiveModeOffset2.ToString(), "", false, null));
				printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchingHysteresis2.ToString(), "", false, null));
				printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchOnDelay2.ToString(), "", false, null));
				printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarSwitchOffDelay2.ToString(), "", false, null));
			}
			else
			{
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputModeAnalog1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarOutputTypeAnalog1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarNearLimit1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarFarLimit1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarLowerOutputVoltage1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarUpperOutputVoltage1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarLowerOutputCurrent1.ToString(), "", false, null));
				printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarUpperOutputCurrent1.ToString(), "", false, null));
			}
			printBase2 = new PrintMenu(Tracer, VAR.MenuSensorConfiguration.ToString());
			printRootMenu.AddSubNode(printBase2);
			printBase = new PrintMenu(Tracer, VAR.MenuSensorEvaluation.ToString());
			printBase2.AddSubNode(printBase);
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarBeamWidth.ToString(), "", false, null));
			// The boolean argument is true for several evaluation entries and false for most
			// others.
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarSmallBeamWidth.ToString(), "", true, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarMediumBeamWidth.ToString(), "", true, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarWideBeamWidth.ToString(), "", true, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarEchoEvaluation.ToString(), "", true, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarEvaluationMethod.ToString(), "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarWeighting.ToString(), "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarAverageSkipCount.ToString(), "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarSkipTime.ToString(), "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarAllowedDeviation.ToString(), "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarTemperatureCompensation.ToString(), "", true, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarOperatingTemperature.ToString(), "", true, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarForegroundSuppression.ToString(), "", true, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarBackgroundSuppression.ToString(), "", true, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarSensorCycleTime.ToString(), "", true, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarPulseLength.ToString(), "", true, null));
			printBase = new PrintMenu(Tracer, VAR.MenuSensorSynchronization.ToString());
			printBase2.AddSubNode(printBase);
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarSynchronizationMode.ToString(), "", false, null));
			printBase = new PrintMenu(Tracer, VAR.MenuSensorErrorHandling.ToString());
			printBase2.AddSubNode(printBase);
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarNoEcho.ToString(), "", false, null));
			printMenu3 = new PrintMenu(Tracer, VAR.LabelOutputState.ToString());
			printBase.AddSubNode(printMenu3);
			// All five error-mode entries are printed whatever the output kinds. Objects whose
			// Validity is false still appear as nodes here.
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarErrorModeOutput1.ToString(), "", false, null));
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarErrorModeOutput2.ToString(), "", false, null));
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarErrorModeAnalogOutput1.ToString(), "", false, null));
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarErrorReplacementValueCurrentOutput1.ToString(), "", false, null));
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarErrorReplacementValueVoltageOutput1.ToString(), "", false, null));
			printBase = new PrintMenu(Tracer, VAR.MenuSensorLocalControls.ToString());
			printBase2.AddSubNode(printBase);
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarProgrammingButtons.ToString(), "", false, null));
			printMenu3 = new PrintMenu(Tracer, VAR.LabelLocalControlStatus.ToString());
			printBase.AddSubNode(printMenu3);
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarProgrammingButton1.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarProgrammingButton2.ToString(), DATASET.DS_FACTORY, "", false, null));
			printBase2 = new PrintMenu(Tracer, VAR.MenuInformation.ToString());
			printRootMenu.AddSubNode(printBase2);
			printBase = new PrintMenu(Tracer, VAR.MenuInformationSensor.ToString());
			printBase2.AddSubNode(printBase);
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarHardwareRevision.ToString(), DATASET.DS_FACTORY, "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarFirmwareRevision.ToString(), DATASET.DS_FACTORY, "", false, null));
			printBase = new PrintMenu(Tracer, VAR.MenuInformationIoLink.ToString());
			printBase2.AddSubNode(printBase);
			printMenu3 = new PrintMenu(Tracer, VAR.LabelIOLinkIdentification.ToString());
			printBase.AddSubNode(printMenu3);
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkVendorId.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkDeviceId.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu3 = new PrintMenu(Tracer, VAR.LabelIOLinkCommunicationParameter.ToString());
			printBase.AddSubNode(printMenu3);
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkProtocolVersion.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkMinCylceTime.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkMasterCylceTime.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkSIOSupport.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkDataInput.ToString(), DATASET.DS_FACTORY, "", false, null));
			printMenu3.AddSubNode(new PrintVariable(Tracer, VAR.VarIOLinkDataOutput.ToString(), DATASET.DS_FACTORY, "", false, null));
			printBase = new PrintMenu(Tracer, VAR.MenuInformationAbout.ToString());
			printBase2.AddSubNode(printBase);
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarDtmInformation.ToString(), "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarDtmVersion.ToString(), "", false, null));
			printBase.AddSubNode(new PrintVariable(Tracer, VAR.VarDtmBuildDate.ToString(), "", false, null));
			// Variables the handlers and actions name that no screen value stands for yet.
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
				AddObjectInt((int)dependent, 0, "", PERSISTENT.E_PERSISTENT, true, null, false, null, null);
			}
			// The language handler is added to the existing delegate chain and then invoked once
			// with the current language, so texts are set without waiting for a change event.
			base.DTMModule.Delegates.DelegateLanguageChanged = (DelegateLanguageChanged)Delegate.Combine(base.DTMModule.Delegates.DelegateLanguageChanged, new DelegateLanguageChanged(OnLanguageChanged));
			OnLanguageChanged(base.DTMModule.LanguageId);
			Tracer.TraceOut();
		}
	}
}
