// Stand-in for the vendor framework's DTM base class (SELBERO.DTM.Dtm.CWBaseDTM and
// SELBERO.PROTOCOL.IOLINK.Dtm.IoLinkDeviceDTM): it takes the frame's FDT calls, turns them into the
// Handle*/Calculate* methods a DTM overrides and builds the FDT documents from what they fill in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;
using CWBaseDefinitions;
using CWGenericBase;
using Jigfdt.Fdt100;
using Microsoft.Win32;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Communication;
using SELBERO.DTM.General;

namespace SELBERO.DTM.Dtm
{
    public class CWBaseDTM : IDtm, IDtm2, IDtmInformation, IDtmInformation2, IDtmParameter, IDtmDocumentation, IPersistXML, IDtmSingleInstanceDataAccess, IDtmSingleDeviceDataAccess
    {
        private FunctionInfo m_Functions = new FunctionInfo();
        private IFdtContainer m_Container;
        private FDT_STATE m_State = FDT_STATE.OFF_LINE;
        private int m_LanguageId = 1033;

        public CWBaseDTM()
        {
            // the folder the DTM is installed in (CodeBase), also when the host runs a shadow copy of it
            DtmDataPath = Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath);
            Events = new DtmEvents(this);
            Dialog = new DtmDialog(this);
        }

        #region registration
        /// <summary>Writes the class's COM entries (CLSID and ProgId) under the current user's classes.</summary>
        public static void RegisterAll(string key, string clsid)
        {
            Type type = FindClass(clsid);
            string progId = type.GetCustomAttribute<ProgIdAttribute>()?.Value ?? type.FullName;
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\Classes\CLSID\{" + clsid + "}"))
            {
                k.SetValue("", type.FullName);
                k.CreateSubKey("ProgId").SetValue("", progId);
                k.CreateSubKey("InprocServer32").SetValue("Assembly", type.Assembly.FullName);
            }
            Registry.CurrentUser.CreateSubKey(@"Software\Classes\" + progId + @"\CLSID").SetValue("", "{" + clsid + "}");
        }

        public static void UnregisterAll(string key, string clsid)
        {
            Type type = FindClass(clsid);
            string progId = type.GetCustomAttribute<ProgIdAttribute>()?.Value ?? type.FullName;
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Classes\CLSID\{" + clsid + "}", false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Classes\" + progId, false);
        }

        private static Type FindClass(string clsid)
        {
            return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                .First(t => string.Equals(t.GetCustomAttribute<GuidAttribute>()?.Value, clsid, StringComparison.OrdinalIgnoreCase));
        }
        #endregion

        #region what the DTM and its parts use
        public Tracer Tracer { get; } = new Tracer();
        public DtmConfiguration Configuration { get; } = new DtmConfiguration();
        public string DtmDataPath { get; }
        public ComponentList Components { get; } = new ComponentList();
        public BaseBo BOModule { get; private set; }
        public DeviceComm CommModule { get; private set; }
        public string DtmDeviceName { get; private set; } = "";
        public DtmEvents Events { get; }
        public DtmDialog Dialog { get; }
        public DtmDelegates Delegates { get; } = new DtmDelegates();
        public ActiveXModule ActiveX { get; } = new ActiveXModule();
        public string SystemTag { get; private set; } = "";
        public bool IsPrivateDialogEnabled { get; set; } = true;
        public FDT_STATE CurrentState { get { return m_State; } }
        public IFdtContainer Container { get { return m_Container; } }

        public int LanguageId
        {
            get { return m_LanguageId; }
            set
            {
                m_LanguageId = value;
                if (BOModule != null) BOModule.DianavLoc.LanguageId = value;
                Delegates.DelegateLanguageChanged?.Invoke(value);
            }
        }

        public bool InitializeComponents(DeviceComm comm, BaseBo bo)
        {
            CommModule = comm;
            BOModule = bo;
            Components.AddComponent("Communication", comm);
            Components.AddComponent("BusinessObject", bo);
            comm.Attach(this);
            bo.Attach(this);
            return true;
        }

        public void SetState(FDT_STATE state)
        {
            FDT_STATE old = m_State;
            m_State = state;
            if (old != state)
                Delegates.DelegateStateChanged?.Invoke(old, state);
        }

        public bool RecalculateFunctions(bool notifyFrame)
        {
            var info = new FunctionInfo();
            bool ret = CalculateFunctions(ref info);
            m_Functions = info;
            return ret;
        }

        /// <summary>Asks the frame to open the screen of a function.</summary>
        public bool OpenDialog(int functionId)
        {
            return (m_Container as IFdtDialog)?.OpenFunction(SystemTag, functionId) ?? false;
        }
        #endregion

        #region what a DTM overrides
        protected virtual bool CalculateParameters(ref ParameterInfo parameterinfo) { return true; }
        protected virtual bool CalculateFunctions(ref FunctionInfo funcInfo) { return true; }
        protected virtual void Handle_LoadPersistentData(Hashtable xmlres) { BOModule.LoadPersistentData(xmlres); }
        protected virtual bool CheckLicense(string deviceName) { return false; }
        protected virtual void UncheckLicense() { }

        protected virtual bool HandleIDtm_GetFunctions(string operationState, ref string fktInfo)
        {
            fktInfo = m_Functions.ToXml(operationState);
            return true;
        }

        protected virtual bool HandleIDtm_InvokeFunctionRequest(string invokeId, long functionId, string functionCall) { return false; }

        protected virtual void HandleIDtm2_Environment2(string systemTag, IFdtContainer container, string frameinfo)
        {
            SystemTag = systemTag;
            m_Container = container;
        }

        protected virtual void HandleIDtmInformation_GetInformation(ref InformationInfo info) { }
        protected virtual bool HandleIDtmDocumentation_GetDocumentation(string functionCall, int functionId, ref string documentation) { return false; }
        protected virtual bool HandleIDtmParameter_SetParameters(string parameterPath, string fdtXmlDocument) { return true; }
        protected virtual string HandleIDtmInformation2_GetDeviceIdentificationInformation(string request, string protocolId) { return ""; }
        #endregion

        #region FDT interfaces the frame calls
        public bool Environment(string systemTag, IFdtContainer container) { return Environment2(systemTag, container, ""); }

        public bool Environment2(string systemTag, IFdtContainer container, string frameInfo)
        {
            HandleIDtm2_Environment2(systemTag, container, frameInfo);
            return true;
        }

        public bool SetSystemGuiLabel(string systemGuiLabel) { return true; }

        /// <summary>Makes the instance one of the device types of the descriptor list; needs the licence.</summary>
        public bool InitNew(string deviceType)
        {
            if (!CheckLicense(deviceType))
                return false;
            DtmDeviceName = deviceType;
            return BOModule.InitializeDataset(deviceType);
        }

        public string GetFunctions(string operationState)
        {
            string xml = "";
            return HandleIDtm_GetFunctions(operationState, ref xml) ? xml : "";
        }

        public bool InvokeFunctionRequest(string invokeId, string functionCall)
        {
            return HandleIDtm_InvokeFunctionRequest(invokeId, FunctionId(functionCall), functionCall);
        }

        public string GetInformation(string request)
        {
            var info = new InformationInfo();
            HandleIDtmInformation_GetInformation(ref info);
            return info.ToXml();
        }

        public string GetDeviceIdentificationInformation(string request, string protocolId)
        {
            return HandleIDtmInformation2_GetDeviceIdentificationInformation(request, protocolId);
        }

        public string GetParameters(string parameterPath)
        {
            var info = new ParameterInfo();
            return CalculateParameters(ref info) ? info.ToXml() : "";
        }

        public bool SetParameters(string parameterPath, string xmlDocument) { return HandleIDtmParameter_SetParameters(parameterPath, xmlDocument); }

        public string GetDocumentation(string functionCall)
        {
            string doc = "";
            return HandleIDtmDocumentation_GetDocumentation(functionCall, (int)FunctionId(functionCall), ref doc) ? doc : "";
        }

        public bool SetCommunication(IFdtCommunication communication)
        {
            CommModule.SetChannel(communication);
            return true;
        }

        public bool Connect() { return CommModule.ConnectRequest(); }

        public bool ReleaseCommunication()
        {
            CommModule.DisconnectRequest();
            return true;
        }

        /// <summary>The instance as a frame keeps it in its project: device type and configuration values.</summary>
        public string Save()
        {
            var root = new XElement("DtmInstance", new XAttribute("deviceType", DtmDeviceName));
            foreach (DictionaryEntry e in BOModule.GetPersistentData())
                root.Add(new XElement("Value", new XAttribute("name", e.Key), new XAttribute("value", e.Value)));
            return root.ToString();
        }

        public bool Load(string xml)
        {
            XElement root = XElement.Parse(xml);
            if (!InitNew((string)root.Attribute("deviceType")))
                return false;
            var dict = new Hashtable();
            foreach (XElement v in root.Elements("Value"))
                dict[(string)v.Attribute("name")] = (string)v.Attribute("value");
            Handle_LoadPersistentData(dict);
            return true;
        }

        /// <summary>The instance's variables: name, value, unit and whether they are shown.</summary>
        public string GetItemList()
        {
            return ItemList(BOModule.GetObjects(DATASET.ACC)).ToString();
        }

        public string Read(string itemSelectionList)
        {
            var names = XElement.Parse(itemSelectionList).Elements("Item").Select(e => (string)e.Attribute("name"));
            return ItemList(names.Select(n => BOModule.GetObject(DATASET.ACC, n)).Where(o => o != null)).ToString();
        }

        /// <summary>Writes each item as a user's edit would; the answer tells which were taken.</summary>
        public string Write(string itemList) { return WriteItems(itemList, false).ToString(); }

        /// <summary>The device's parameters with the values last read from it.</summary>
        public void ItemListRequest(string invokeId)
        {
            var items = BOModule.ParameterList.Select(n => BOModule.GetObject(DATASET.DEV, n)).Where(o => o != null);
            Events.OnItemListResponse(invokeId, ItemList(items).ToString());
        }

        /// <summary>
        /// Writes the items to the device: they become the instance's values and are downloaded. Without
        /// a connection nothing is written and each item is answered false.
        /// </summary>
        public void WriteRequest(string invokeId, string itemList) { Events.OnWriteResponse(invokeId, WriteItems(itemList, true).ToString()); }

        public bool CancelRequest(string invokeId) { return false; }
        #endregion

        /// <summary>Writes the items as a user's edits, toDevice: only while connected and each downloaded; one result per item.</summary>
        private XElement WriteItems(string itemList, bool toDevice)
        {
            var result = new XElement("Items");
            foreach (XElement item in XElement.Parse(itemList).Elements("Item"))
            {
                string name = (string)item.Attribute("name");
                int id = BOModule.GetIdByName(DATASET.ACC, name);
                bool ok = id != 0 && (!toDevice || m_State == FDT_STATE.Connected) && BOModule.WriteGUIValue(DATASET.ACC, id, (string)item.Attribute("value"))
                    && (!toDevice || BOModule.DownloadValue(id));
                result.Add(new XElement("Item", new XAttribute("name", name), new XAttribute("result", ok)));
            }
            return result;
        }

        private static XElement ItemList(IEnumerable<CWGenericDataType> objects)
        {
            return new XElement("Items", objects.Select(o => new XElement("Item", new XAttribute("name", o.Name), new XAttribute("value", o.String),
                new XAttribute("unit", o.Unit), new XAttribute("valid", o.Validity))));
        }

        /// <summary>The functionId attribute of an FDTFunctionCall document.</summary>
        private static long FunctionId(string functionCall)
        {
            XmlNode node = new SELBERO.DTM.Data.XmlSeeker(functionCall).SelectSingleNode("//*[local-name()='FDTFunctionCall']/@*[local-name()='functionId']");
            return node == null ? -1 : long.Parse(node.Value, CultureInfo.InvariantCulture);
        }

        #region documents the DTM fills in
        public class ParameterInfo
        {
            private XElement m_Doc = new XElement("DtmParameter");
            private readonly XElement m_Languages = new XElement("Languages");
            private readonly XElement m_Buses = new XElement("BusCategories");

            public void Initialize(string name, string vendor, DTMACCESS access, string version, DateTime date)
            {
                m_Doc = new XElement("DtmParameter", new XAttribute("name", name), new XAttribute("vendor", vendor), new XAttribute("access", access),
                    new XAttribute("version", version), new XAttribute("date", date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)), m_Languages, m_Buses);
            }

            public string Description { set { m_Doc.SetAttributeValue("description", value); } }
            public string Tag { set { m_Doc.SetAttributeValue("tag", value); } }
            public void AddLanguage(LANGUAGE_ID lcid) { m_Languages.Add(new XElement("Language", new XAttribute("lcid", (int)lcid))); }
            public void AddBusCategory(string protocolId, string name, COMMTYPE type) { m_Buses.Add(Bus(protocolId, name, type.ToString())); }
            public string ToXml() { return m_Doc.ToString(); }
        }

        public class InformationInfo
        {
            private XElement m_Doc = new XElement("DtmInformation");

            public void Initialize(string name, string vendor, DTMACCESS access, string version, DateTime date)
            {
                m_Doc = new XElement("DtmInformation", new XAttribute("name", name), new XAttribute("vendor", vendor), new XAttribute("access", access),
                    new XAttribute("version", version), new XAttribute("date", date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
            }

            public void AddDeviceType(DeviceTypeInfo t)
            {
                m_Doc.Add(new XElement("DtmDeviceType", new XAttribute("name", t.Name), new XAttribute("vendor", t.Vendor),
                    new XAttribute("manufacturerId", t.ManufacturerId), new XAttribute("deviceTypeId", t.DeviceTypeId), new XAttribute("description", t.Description ?? ""),
                    new XAttribute("version", t.Version), new XAttribute("icon", t.Icon),
                    t.BusCategories.Select(b => Bus(b[0], b[1], b[2])), t.Languages.Select(l => new XElement("Language", new XAttribute("lcid", l)))));
            }

            public string ToXml() { return m_Doc.ToString(); }
        }

        public class FunctionInfo
        {
            private readonly List<XElement> m_Functions = new List<XElement>();

            public void AddStandardFunction(APPLIDS applicationId, string label, string help, int functionId, STATUS status, FEATURE feature, string a, string b, DATASET dataSet, string progId)
            {
                m_Functions.Add(Function("StandardFunction", applicationId + " " + label, functionId, status, feature, progId));
            }

            public void AddUserFunction(string label, string help, string icon, int functionId, STATUS status, FEATURE feature, string a, string b, DATASET dataSet)
            {
                m_Functions.Add(Function("UserFunction", label, functionId, status, feature, ""));
            }

            public void AddUserFunction(string label, string help, string icon, int functionId, STATUS status, FEATURE feature, string a, string b, DATASET dataSet, string progId)
            {
                m_Functions.Add(Function("UserFunction", label, functionId, status, feature, progId));
            }

            /// <summary>The function ids in the menu, and the screen (ProgId) each opens.</summary>
            public IEnumerable<KeyValuePair<int, string>> Functions
            {
                get { return m_Functions.Select(f => new KeyValuePair<int, string>((int)f.Attribute("functionId"), (string)f.Attribute("progId"))); }
            }

            public string ToXml(string operationState)
            {
                return new XElement("DtmFunctions", new XAttribute("operationState", operationState ?? ""), m_Functions).ToString();
            }

            private static XElement Function(string kind, string label, int functionId, STATUS status, FEATURE feature, string progId)
            {
                return new XElement(kind, new XAttribute("label", label.Trim()), new XAttribute("functionId", functionId), new XAttribute("status", status),
                    new XAttribute("feature", feature), new XAttribute("progId", progId));
            }
        }
        #endregion

        private static XElement Bus(string protocolId, string name, string type)
        {
            return new XElement("BusCategory", new XAttribute("busCategory", protocolId), new XAttribute("name", name), new XAttribute("commType", type));
        }
    }

    public class DtmConfiguration
    {
        public EXPORT ExportMode;
    }

    public class ComponentList
    {
        private readonly Dictionary<string, object> m_Components = new Dictionary<string, object>();
        public void AddComponent(string name, object component) { m_Components[name] = component; }
        public object GetComponent(string name) { object c; return m_Components.TryGetValue(name, out c) ? c : null; }
    }

    public class DtmDelegates
    {
        public DelegateStateChanged DelegateStateChanged;
        public DelegateLanguageChanged DelegateLanguageChanged;
    }

    public class ActiveXModule
    {
        private DelegateActiveXChange m_Changed;
        public void AddDelegate(DelegateActiveXChange handler) { m_Changed += handler; }
        public void OnActiveXChange(bool opened, int functionId, string instanceId, int instances) { m_Changed?.Invoke(opened, functionId, instanceId, instances); }
    }

    /// <summary>What the DTM reports, passed on to the frame's IDtmEvents.</summary>
    public class DtmEvents
    {
        private readonly CWBaseDTM m_Dtm;
        public DtmEvents(CWBaseDTM dtm) { m_Dtm = dtm; }
        private IDtmEvents Frame { get { return m_Dtm.Container as IDtmEvents; } }
        public void OnInvokedFunctionFinished(string invokeId, bool result) { Frame?.OnInvokedFunctionFinished(m_Dtm.SystemTag, invokeId, result); }
        public void OnErrorMessage(string message) { Frame?.OnErrorMessage(m_Dtm.SystemTag, message); }
        public void OnItemListResponse(string invokeId, string itemList) { Frame?.OnItemListResponse(m_Dtm.SystemTag, invokeId, itemList); }
        public void OnWriteResponse(string invokeId, string result) { Frame?.OnWriteResponse(m_Dtm.SystemTag, invokeId, result); }
    }

    /// <summary>Message boxes shown by the frame; without a frame dialog the default button is the answer.</summary>
    public class DtmDialog
    {
        private readonly CWBaseDTM m_Dtm;
        public DtmDialog(CWBaseDTM dtm) { m_Dtm = dtm; }

        public MSGBOXBTN FdtMessageBox(string text, MSGBOXTYPE type, MSGBOXBTNGROUP group, MSGBOXBTN defaultButton)
        {
            var dialog = m_Dtm.Container as IFdtDialog;
            if (dialog == null)
                return defaultButton;
            bool yes = dialog.UserDialog(m_Dtm.SystemTag, text, group == MSGBOXBTNGROUP.YESNO);
            return group == MSGBOXBTNGROUP.YESNO ? (yes ? MSGBOXBTN.btnYes : MSGBOXBTN.btnNo) : MSGBOXBTN.btnOk;
        }
    }

    public static class DTMStaticHelpers
    {
        /// <summary>Loads the label texts of the business object from labels.xml in its data folder.</summary>
        public static void LoadLabelModule(ComponentList components)
        {
            var bo = (BaseBo)components.GetComponent("BusinessObject");
            bo.DianavLoc.Load(Path.Combine(bo.DataPath, "labels.xml"));
        }
    }
}

namespace SELBERO.PROTOCOL.IOLINK.Dtm
{
    public class IoLinkDeviceDTM : SELBERO.DTM.Dtm.CWBaseDTM
    {
    }
}
