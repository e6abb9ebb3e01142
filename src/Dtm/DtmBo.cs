/*
 * Serves as the business object for one device type on top of an IO-Link base class: it supplies
 * the offline descriptor list, picks the command that carries a variable, stamps vendor and device
 * ids into the exported device-type node, and reacts to framework state and connection events.
 * After initialization it listens for state changes. The first switch to online from an
 * offline-type state registers an ActiveX change delegate and then unhooks itself. Releasing
 * communication stops two cyclic readers and resets the log-active value before the base release
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using SELBERO.PROTOCOL.IOLINK.BusinessObject;
using SELBERO.PF.UC18GS.Cmds;
using SELBERO.DTM.Communication;
using SELBERO.PF.UC18GS.DeviceDescription;
using SELBERO.DTM.DeviceDescription;
using CWGenericBase;
using CWBaseDefinitions;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CWEventsToLibLib;
using SELBERO.PROTOCOL.IOLINK.Communication;
using SELBERO.PROTOCOL.IOLINK.Cmds;

using IoLinkEventTrigger = CWIoLinkCommunication.Enums.IoLinkEventTrigger;
using IoLinkEventType = CWIoLinkCommunication.Enums.IoLinkEventType;
using IoLinkEventData = CWIoLinkCommunication.IoLinkEventData;
using IoLinkEventInstance = CWIoLinkCommunication.Enums.IoLinkEventInstance;


namespace SELBERO.PF.UC18GS.Dtm
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class DtmBo : IoLinkBaseBo
    {
        private int m_NoEchoTeachInValue;
        #region member variables

        private IoLinkBaseCmd m_CmdLocatorIndication = null;

        private IoLinkBaseCmd m_CmdThresholdInfo;
        private IoLinkBaseCmd m_CmdEchoArray;
        private CyclicCmdReader m_CyclicEchoArrayReader;
        private CyclicCmdReader m_TempratureCompensationStateReader;
        /// <summary>
        /// Two vendor id bytes and three device id bytes, read only by ExportVariables, where they
        /// are packed into the manufacturerId and deviceTypeId attributes.
        /// </summary>
        private byte m_IOLinkVendorId1;
        private byte m_IOLinkVendorId2;
        private byte m_IOLinkDeviceId1;
        private byte m_IOLinkDeviceId2;
        private byte m_IOLinkDeviceId3;
        /// <summary>
        /// Keyed by string; it is the only collection here that the constructor creates.
        /// </summary>
        private Dictionary<string, IoLinkEventData> m_EventActiveList;
        private Dictionary<VAR, List<CWGenericDataType>> m_SuppressionObjList;
        private Dictionary<VAR, object> m_SavedLogSettingList;
        private List<IoLinkBaseCmd> m_CmdSuppressionList = new List<IoLinkBaseCmd>();
        private object m_LockObject = new object();
        #endregion

        /// <summary>
        /// The data path and two true flags go to the base class, which loads the data from that
        /// path.
        /// </summary>
        public DtmBo(string datapath)
            : base(datapath, true, true)
        {
            m_EventActiveList = new Dictionary<string, IoLinkEventData>();
        }

        /// <summary>
        /// Acts only in ONLINE_PARAMSET state. Walks ParameterList, compares the online and offline
        /// values of each parameter that has a command, and opens the up/download dialog at most
        /// once, on the first mismatch.
        /// </summary>
        private void ValidateOnlineOfflineData()
        {
            if (DTMModule.CurrentState == CWBaseDefinitions.FDT_STATE.ONLINE_PARAMSET)
            {
                CWGenericDataType OnlineDataType = null;
                bool WarningMessage = false;
                foreach (string paramName in ParameterList)
                {
                    int nId = GetIdByName(CWBaseDefinitions.DATASET.ONLINE_DATASET, paramName);
                    // Parameters without a command are skipped. In IR programming mode that
                    // includes variables whose only commands lack an IR index, as GetCmd decides.
                    if (GetCmd(nId) != null)
                    {
                        OnlineDataType = GetObject(CWBaseDefinitions.DATASET.ONLINE_DATASET, nId);
                        CWGenericDataType OfflineDataType = GetObject(CWBaseDefinitions.DATASET.OFFLINE_DATASET, nId);

                        //
                        //	The Parameter may be only available for some VARIATIONS. 
                        //  It can be that nId is not defined in the Offline Dataset for the actual VARIATION.
                        //	So OfflineDataType could be NULL; such a parameter is not compared.
                        if (OfflineDataType != null && OfflineDataType.Value.ToString() != OnlineDataType.Value.ToString())
                        {
                            WarningMessage = true;
                            break;
                        }
                    }
                }
                if (WarningMessage)
                {
                    OpenModalDialog(DtmConsts.CFUNCID_CONNECTUPDOWNLOAD);
                }
            }
        }

        /// <summary>
        /// Feeds the current online values back into the change handlers, so that state derived
        /// from output modes, suppression, evaluation and logging matches the device.
        /// </summary>
        private void UpdateDependentVariables()
        {
            if ((this.DeviceDescriptor as UC18GSDeviceDescriptor).OutputType1 == enumOutputKind.Switch)
            {
                OnOutputModeChanged(GetObject(DATASET.ONLINE_DATASET, (int)VAR.VarOutputMode1));
            }
            if ((this.DeviceDescriptor as UC18GSDeviceDescriptor).OutputType2 == enumOutputKind.Switch)
            {
                OnOutputModeChanged(GetObject(DATASET.ONLINE_DATASET, (int)VAR.VarOutputMode2));
            }
            else
            {
                OnOutputTypeAnalogChanged(GetObject(DATASET.ONLINE_DATASET, (int)VAR.VarOutputTypeAnalog1));
            }
            OnEchoSuppressionChanged(GetObject(DATASET.ONLINE_DATASET, (int)VAR.VarEchoSuppression));
            OnEvaluationViewSelectionChanged(GetObject(DATASET.ONLINE_DATASET, (int)VAR.VarEvaluationViewSelection));
            OnEvaluationMethodChanged(GetObject(DATASET.ONLINE_DATASET, (int)VAR.VarEvaluationMethod));
            OnErrorModeAnalogChanged(GetObject(DATASET.ONLINE_DATASET, (int)VAR.VarErrorModeAnalogOutput1));
            OnEvaluationViewSelectionChanged(GetObject(DATASET.ONLINE_DATASET, (int)VAR.VarEvaluationViewSelection));
            OnLogModeChanged(GetObject(DATASET.ONLINE_DATASET, (int)VAR.VarLogMode));
            OnLogLimitModeChanged(GetObject(DATASET.ONLINE_DATASET, (int)VAR.VarLogLimitMode));

        }
        
        /// <summary>
        /// Disconnects when the reported device name differs from the module's device name. The
        /// test is an exact, case-sensitive string comparison, so "ABC" against "abc" triggers a
        /// disconnect.
        /// </summary>
        public void OnDeviceTypeConnectedChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            string sNotTolerated = "";
            if (Changed.String != base.DTMModule.DtmDeviceName)
            {
                sNotTolerated = "Other device connected (" + Changed.String + ")";
            }
            if (sNotTolerated != "")
            {
                base.CommModule.DisconnectRequest();
            }
            Tracer.TraceOut();
        }

        /// <summary>
        /// Liefert den SDK Command für eine Variable
        /// </summary>
        /// <param name="varid">Die Id der Variablen</param>
        /// <returns></returns>
        public override BaseCmd GetCmd(int varid)
        {
            // Returns the first command in CmdList's enumeration order whose VarList holds varid,
            // or null if none does.
            BaseCmd pCmd = null;

            // The cast throws if the comm module is not a DeviceComm. In IR programming mode, only
            // commands with a positive UcProgIrIndex can be returned.
            bool Program_IR_mode = ((DeviceComm)base.DTMModule.CommModule).CurrentProtocolId == DtmComm.CUCProgIrId;

            foreach (KeyValuePair<string, BaseCmd> pair in CmdList)
            {
                if (pair.Value.VarList.Contains(varid))
                {
                    // Short-circuiting means the DtmBaseCmd cast runs only in IR mode, where it
                    // throws for any command of another type.
                    if (!Program_IR_mode || ((DtmBaseCmd)pair.Value).UcProgIrIndex > 0)
                    {
                        pCmd = pair.Value;
                        break;
                    }
                }
            }
            return pCmd;
        }

        protected override DeviceDescriptorList GetDeviceDescriptorList()
        {
            // Offline descriptors come from a fixed folder under the machine-wide application data
            // folder, not from DataPath.
            string OfflineDeviceDescriptorFolder = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Dordevel+Quadalio\DTM\PFUC18GSDtm");
            return new UC18GSDeviceDescriptorList(DataPath, OfflineDeviceDescriptorFolder, true);
        }

        protected override void OnCommunicationReleased()
        {
            // The cyclic readers are stopped before the base release, so they do not keep polling
            // over a connection that is going away.
            m_CyclicEchoArrayReader.Enabled = false;
            m_TempratureCompensationStateReader.Enabled = false;
            // VarLogActive is reset to 0 so the online dataset does not keep a stale value after
            // release.
            this.GetObject(DATASET.ONLINE_DATASET, (int)VAR.VarLogActive).Value = 0;
            base.OnCommunicationReleased();
        }

        /// <summary>
        /// Before the base export runs, the first DtmDeviceType child of the document root gets its
        /// manufacturerId and deviceTypeId attributes set or created. Only direct children are
        /// searched; if none matches, the document is left as it is.
        /// </summary>
        public override bool ExportVariables(XmlDocument xmldoc, XmlNode rootNode, CWBaseDefinitions.EXPORT exportMode)
        {
            // adjust the deviceTypeId and vendorId in DTM node of Sesn :
            foreach (XmlNode child in xmldoc.DocumentElement.ChildNodes)
            {
                if (child.LocalName == "DtmDeviceType")
                {
                    XmlElement e = child as XmlElement;
                    if (e != null)
                    {
                        long value = 0;
                        // set vendor id:
                        value = SELBERO.DTM.General.ToolFunctions.MakeWord(m_IOLinkVendorId1, m_IOLinkVendorId2);
                        // set vendor id attribute:
                        if (e.HasAttribute("manufacturerId"))
                        {
                            e.Attributes["manufacturerId"].Value = value.ToString();
                        }
                        else
                        {
                            e.SetAttribute("manufacturerId", value.ToString());
                        }
                        // The device type is built from a zero byte followed by the three device
                        // id bytes, joined as two words into one dword.
                        value = SELBERO.DTM.General.ToolFunctions.MakeDWord(SELBERO.DTM.General.ToolFunctions.MakeWord(0, m_IOLinkDeviceId1), SELBERO.DTM.General.ToolFunctions.MakeWord(m_IOLinkDeviceId2, m_IOLinkDeviceId3));
                        if (e.HasAttribute("deviceTypeId"))
                        {
                            e.Attributes["deviceTypeId"].Value = value.ToString();
                        }
                        else
                        {
                            e.SetAttribute("deviceTypeId", value.ToString());
                        }
                        // Only the first DtmDeviceType element is updated.
                        break;
                    }
                }
            }
            return base.ExportVariables(xmldoc, rootNode, exportMode);
        }

        #region Event Handler
        /// <summary>
        /// Is called after the Dtm framework have been initialized
        /// </summary>
        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Subscribing here, after base initialization, ensures DTMModule's delegates exist
            // when the handler is attached.
            DTMModule.Delegates.DelegateStateChanged += new CWGenericBase.DelegateStateChanged(OnStateChange);
        }
        /// <summary>
        /// Runs until the first switch to ON_LINE from OFF_LINE, OFFLINE_PARAMSET or REF_DATASET. A
        /// switch to ON_LINE from any other state leaves the subscription in place.
        /// </summary>
        private void OnStateChange(CWBaseDefinitions.FDT_STATE oldState, CWBaseDefinitions.FDT_STATE newState)
        {
            Tracer.TraceIn();
            if (newState == CWBaseDefinitions.FDT_STATE.ON_LINE)
            {
                if ((oldState == CWBaseDefinitions.FDT_STATE.OFF_LINE) || (oldState == CWBaseDefinitions.FDT_STATE.OFFLINE_PARAMSET) || (oldState == CWBaseDefinitions.FDT_STATE.REF_DATASET))
                {
                    DTMModule.ActiveX.AddDelegate(new DelegateActiveXChange(OnActiveXChange));

                    // Removing with a new delegate instance works because delegates that share a
                    // target and method are equal. Each further state change then leaves the
                    // ActiveX delegate registered only once.
                    DTMModule.Delegates.DelegateStateChanged -= new CWGenericBase.DelegateStateChanged(OnStateChange);
                }
            }
            Tracer.TraceOut();
        }

        #endregion

     
      
    }
}
