// Stand-in for the vendor framework's business-object base (namespaces SELBERO.DTM.BusinessObject and
// SELBERO.PROTOCOL.IOLINK.BusinessObject): the two data sets of a DTM instance, commands, cyclic
// readers, validation, labels, persistence and up-/download, written from their callers in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.Communication;
using SELBERO.DTM.DeviceDescription;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.General;
using SELBERO.DTM.Printing;

namespace SELBERO.DTM.BusinessObject
{
    /// <summary>
    /// Keeps a DTM instance's objects in two data sets, ACC and DEV, keyed by id; each AddObjectInt
    /// overload creates one object per data set and returns the ACC one, and it ignores the
    /// read-only, transfer, range and data-set arguments. Commands go into one list, and their
    /// variables go into the parameter list when they are flagged as parameters. Download and
    /// upload flags add them to separate lists. WriteGUIValue passes a value through the Validator,
    /// which reports the checked variable's name back through ReportValidation before the value is
    /// stored. Persistence and export cover only persistent ACC objects. Attach must come before
    /// any call that reaches DTMModule.
    /// </summary>
    public class BaseBo : ITransactionCallback
    {
        private readonly Dictionary<DATASET, Dictionary<int, CWGenericDataType>> m_Objects = new Dictionary<DATASET, Dictionary<int, CWGenericDataType>>
        {
            { DATASET.ACC, new Dictionary<int, CWGenericDataType>() },
            { DATASET.DEV, new Dictionary<int, CWGenericDataType>() }
        };
        private readonly List<KeyValuePair<string, BaseCmd>> m_CmdList = new List<KeyValuePair<string, BaseCmd>>();
        private readonly List<BaseCmd> m_UploadCmds = new List<BaseCmd>();
        private readonly List<BaseCmd> m_DownloadCmds = new List<BaseCmd>();
        private readonly List<string> m_ParameterList = new List<string>();
        private readonly List<CyclicCmdReader> m_CyclicReaders = new List<CyclicCmdReader>();
        private readonly Dictionary<string, PrintRootMenu> m_PrintMenus = new Dictionary<string, PrintRootMenu>();
        private readonly List<string> m_UpDownloadErrors = new List<string>();
        private DeviceDescriptorList m_DeviceDescriptorList;

        public BaseBo(string datapath, bool supportOnlineVariables, bool supportValidation)
        {
            DataPath = datapath;
            SupportOnlineVariables = supportOnlineVariables;
            Validator = new Validator(this);
            DianavLoc = new LabelModule();
        }

        public Tracer Tracer { get; } = new Tracer();
        public string DataPath { get; }
        public bool SupportOnlineVariables { get; }
        public Validator Validator { get; }
        public LabelModule DianavLoc { get; }
        public CWBaseDTM DTMModule { get; private set; }
        public DeviceComm CommModule { get { return DTMModule.CommModule; } }
        public DeviceDescriptor DeviceDescriptor { get; private set; }
        public bool UpdownloadActive { get; private set; }
        public IEnumerable<string> ParameterList { get { return m_ParameterList; } }
        public IEnumerable<KeyValuePair<string, BaseCmd>> CmdList { get { return m_CmdList; } }
        public IList<CyclicCmdReader> CyclicReaders { get { return m_CyclicReaders; } }

        public DeviceDescriptorList DeviceDescriptorList
        {
            get { return m_DeviceDescriptorList ?? (m_DeviceDescriptorList = GetDeviceDescriptorList()); }
        }

        #region set-up, called by the DTM
        internal void Attach(CWBaseDTM dtm)
        {
            DTMModule = dtm;
            OnInitialized();
        }

        /// <summary>Builds the data model for one device type of the descriptor list.</summary>
        public bool InitializeDataset(string deviceName)
        {
            DeviceDescriptor = DeviceDescriptorList.GetDescriptionByName(deviceName);
            if (DeviceDescriptor == null)
                return false;
            OnInitializeDataset(DeviceDescriptor);
            OnInitializeFinished();
            return true;
        }

        protected virtual DeviceDescriptorList GetDeviceDescriptorList() { return null; }
        protected virtual void OnInitialized() { }
        protected virtual void OnInitializeDataset(DeviceDescriptor devdesc) { }
        protected virtual void OnInitializeFinished() { }
        protected virtual string GetVariableName(int id) { return id.ToString(CultureInfo.InvariantCulture); }
        #endregion

        #region objects
        public CWGenericDataType AddObjectInt(int id, object def, string unit, PERSISTENT persistent, bool validity, DelegateValueChanged onChanged, enumReadOnlyHandling readOnly, bool download)
        {
            return Add(id, def, unit, persistent, validity, onChanged, HANDLING.C_HANDLING_NORMAL);
        }

        public CWGenericDataType AddObjectInt(int id, object def, string unit, PERSISTENT persistent, bool validity, DelegateValueChanged onChanged, bool download, DATASET? dataSet, DATASET? factoryDataSet)
        {
            return Add(id, def, unit, persistent, validity, onChanged, HANDLING.C_HANDLING_NORMAL);
        }

        public CWGenericDataType AddObjectInt(int id, object def, string unit, PERSISTENT persistent, bool validity, DelegateValueChanged onChanged, enumReadOnlyHandling readOnly, bool download, bool upload, object invalidValue, DATASET? dataSet, DATASET? factoryDataSet)
        {
            return Add(id, def, unit, persistent, validity, onChanged, HANDLING.C_HANDLING_NORMAL);
        }

        public CWGenericDataType AddObjectInt(int id, object def, string unit, PERSISTENT persistent, bool validity, DelegateValueChanged onChanged, enumReadOnlyHandling readOnly, bool download, bool upload, object invalidValue, enumExtensionVariable extension, DATASET? dataSet)
        {
            return Add(id, def, unit, persistent, validity, onChanged, HANDLING.C_HANDLING_NORMAL);
        }

        public CWGenericDataType AddObjectInt(int id, object def, string unit, PERSISTENT persistent, bool validity, DelegateValueChanged onChanged, enumReadOnlyHandling readOnly, bool download, bool upload, object invalidValue, HANDLING handling, DATASET? dataSet, object minimum, object maximum, object step)
        {
            return Add(id, def, unit, persistent, validity, onChanged, handling);
        }

        private CWGenericDataType Add(int id, object def, string unit, PERSISTENT persistent, bool validity, DelegateValueChanged onChanged, HANDLING handling)
        {
            string name = GetVariableName(id);
            CWGenericDataType acc = null;
            foreach (var set in m_Objects)
            {
                var obj = new CWGenericDataType(id, name, set.Key, def, unit, persistent, validity) { Handling = handling };
                if (onChanged != null)
                    obj.AddDelegate(onChanged);
                set.Value[id] = obj;
                if (set.Key == DATASET.ACC)
                    acc = obj;
            }
            return acc;
        }

        public CWGenericDataType GetObject(DATASET dataSet, int id)
        {
            CWGenericDataType obj;
            return m_Objects[dataSet].TryGetValue(id, out obj) ? obj : null;
        }

        public int GetIdByName(DATASET dataSet, string name)
        {
            var obj = m_Objects[dataSet].Values.FirstOrDefault(o => o.Name == name);
            return obj == null ? 0 : obj.ID;
        }

        public IEnumerable<CWGenericDataType> GetObjects(DATASET dataSet) { return m_Objects[dataSet].Values; }

        public CWGenericDataType GetObject(DATASET dataSet, string name) { return GetObject(dataSet, GetIdByName(dataSet, name)); }

        private int m_ValidateVariable, m_LastValidationFailVariable;

        /// <summary>The objects that receive the name of the variable being validated and of the last one that failed.</summary>
        public void SetValidationVariables(int validateVariable, int lastValidationFailVariable)
        {
            m_ValidateVariable = validateVariable;
            m_LastValidationFailVariable = lastValidationFailVariable;
        }

        internal void ReportValidation(CWGenericDataType obj, bool valid)
        {
            GetObject(DATASET.ACC, m_ValidateVariable)?.SetValueSilently(obj.Name);
            if (!valid)
                GetObject(DATASET.ACC, m_LastValidationFailVariable)?.SetValueSilently(obj.Name);
        }

        /// <summary>
        /// A user's edit or click on a screen. The value is validated and stored; ids that are no
        /// object (events of the screens) pass through. Returns false when the value is rejected.
        /// </summary>
        public virtual bool WriteGUIValue(DATASET dataSet, int id, object value)
        {
            CWGenericDataType obj = GetObject(dataSet, id);
            if (obj == null)
                return true;
            bool changed = false;
            if (!Validator.ValidateValue(id, ref value, ref changed))
                return false;
            obj.Value = value;
            return true;
        }

        /// <summary>Asks the user, then sets every instance value back to its default.</summary>
        public bool ResetAllValuesToDefault(string msgId)
        {
            if (DTMModule.Dialog.FdtMessageBox(GetLangStringMsg(msgId, ""), MSGBOXTYPE.msgInformation, MSGBOXBTNGROUP.YESNO, MSGBOXBTN.btnNo) != MSGBOXBTN.btnYes)
                return false;
            foreach (var obj in m_Objects[DATASET.ACC].Values)
                obj.Value = obj.DefaultValue;
            return true;
        }
        #endregion

        #region labels and messages
        public string GetLangString(string id, string defaultText)
        {
            return DianavLoc.GetText(id) ?? defaultText;
        }

        public string GetLangStringMsg(string id, string info)
        {
            string text = DianavLoc.GetText(id) ?? id;
            if (text.Contains("{0}"))
                return string.Format(text, info);
            return string.IsNullOrEmpty(info) ? text : text + " " + info;
        }

        public void ErrorMessage(string id, string info)
        {
            DTMModule.Events.OnErrorMessage(GetLangStringMsg(id, info));
        }

        public void OpenModalDialog(int functionId)
        {
            DTMModule.OpenDialog(functionId);
        }
        #endregion

        #region commands
        /// <summary>
        /// Registers a command. parameter: its variables are device parameters (compared and
        /// transferred between the data sets); download / upload: written on a download, read on an
        /// upload.
        /// </summary>
        public void AddCmd(BaseCmd cmd, bool parameter, bool download, bool upload, bool extended)
        {
            m_CmdList.Add(new KeyValuePair<string, BaseCmd>(cmd.Hashkey, cmd));
            cmd.IsParameter = parameter;
            if (parameter)
                foreach (int id in cmd.VarList)
                {
                    string name = GetVariableName(id);
                    if (!m_ParameterList.Contains(name)) m_ParameterList.Add(name);
                }
            if (download) m_DownloadCmds.Add(cmd);
            if (upload) m_UploadCmds.Add(cmd);
        }

        public void AddCyclicDataReader(CyclicCmdReader reader) { m_CyclicReaders.Add(reader); }

        public virtual BaseCmd GetCmd(int varid)
        {
            foreach (var pair in m_CmdList)
                if (pair.Value.VarList.Contains(varid))
                    return pair.Value;
            return null;
        }

        public BaseCmd GetCmd(string hashKey)
        {
            foreach (var pair in m_CmdList)
                if (pair.Value.Hashkey == hashKey || pair.Value.Hashkey2 == hashKey)
                    return pair.Value;
            return null;
        }

        internal IEnumerable<BaseCmd> UploadCmds { get { return m_UploadCmds; } }
        internal IEnumerable<BaseCmd> DownloadCmds { get { return m_DownloadCmds; } }

        /// <summary>Writes the command of one variable to the device; only while connected.</summary>
        public bool DownloadValue(int id)
        {
            BaseCmd cmd = GetCmd(id);
            if (cmd == null || DTMModule.CurrentState != FDT_STATE.Connected || !cmd.IsCmdSupported(CommModule.CurrentProtocolId))
                return false;
            CommModule.TransactionRequest(cmd.GetWriteTransaction(CommModule.CommunicationReference));
            return true;
        }

        /// <summary>An answered transaction; the DTM's business object routes it to its command.</summary>
        public virtual void OnTransactionResponse(BaseTransactionInfo info)
        {
        }

        public virtual void OnTransactionBlockStateChange(TransactionBlock block, TBLOCK_STATE state)
        {
            if (state == TBLOCK_STATE.STARTED)
            {
                UpdownloadActive = true;
                m_UpDownloadErrors.Clear();
                return;
            }
            UpdownloadActive = false;
            if (m_UpDownloadErrors.Count > 0)
                DTMModule.Events.OnErrorMessage(string.Join(Environment.NewLine, m_UpDownloadErrors));
        }

        public void AddUpDownloadError(string error) { m_UpDownloadErrors.Add(error); }

        /// <summary>Called by the communication module when the connection is released.</summary>
        protected virtual void OnCommunicationReleased()
        {
            foreach (var reader in m_CyclicReaders)
                reader.Stop();
        }

        internal void CommunicationReleased() { OnCommunicationReleased(); }
        #endregion

        #region printing, export, persistence
        public void AddPrintMenu(PrintRootMenu menu) { m_PrintMenus[menu.Name] = menu; }

        public PrintRootMenu GetPrintMenu(string name)
        {
            PrintRootMenu menu;
            return m_PrintMenus.TryGetValue(name, out menu) ? menu : null;
        }

        /// <summary>Writes the instance's variables under rootNode.</summary>
        public virtual bool ExportVariables(XmlDocument xmldoc, XmlNode rootNode, EXPORT exportMode)
        {
            foreach (var obj in m_Objects[DATASET.ACC].Values.Where(o => o.Persistent == PERSISTENT.C_PERSISTENT))
            {
                XmlElement e = xmldoc.CreateElement("Variable");
                e.SetAttribute("name", obj.Name);
                e.SetAttribute("value", obj.String);
                rootNode.AppendChild(e);
            }
            return true;
        }

        /// <summary>The values a frame saves with its project: every configuration variable.</summary>
        public Hashtable GetPersistentData()
        {
            var dict = new Hashtable();
            foreach (var obj in m_Objects[DATASET.ACC].Values.Where(o => o.Persistent == PERSISTENT.C_PERSISTENT))
                dict[obj.Name] = obj.String;
            return dict;
        }

        public virtual void LoadPersistentData(Hashtable dict)
        {
            foreach (DictionaryEntry entry in dict)
            {
                CWGenericDataType obj = GetObject(DATASET.ACC, (string)entry.Key);
                if (obj != null)
                    obj.Value = Convertible(obj.DefaultValue, entry.Value);
            }
        }

        /// <summary>Converts a stored text back to the type of the object's default value.</summary>
        internal static object Convertible(object def, object value)
        {
            if (def == null || def is string || value == null || def.GetType() == value.GetType())
                return value;
            try { return Convert.ChangeType(value, def.GetType(), CultureInfo.InvariantCulture); }
            catch (Exception) { return value; }
        }
        #endregion
    }

    /// <summary>Checks a value against the object's valid enumeration values and type.</summary>
    public class Validator
    {
        private readonly BaseBo m_Bo;

        public Validator(BaseBo bo) { m_Bo = bo; }

        public bool ValidateValue(int id, ref object value, ref bool changed)
        {
            CWGenericDataType obj = m_Bo.GetObject(DATASET.ACC, id);
            if (obj == null)
                return false;
            object converted = BaseBo.Convertible(obj.DefaultValue, value);
            bool valid = converted != null && (obj.DefaultValue == null || obj.DefaultValue is string || converted.GetType() == obj.DefaultValue.GetType());
            if (valid && obj.ValidEnums != null)
                valid = obj.ValidEnums.Contains(ToolFunctions.ToInt(converted));
            m_Bo.ReportValidation(obj, valid);
            if (!valid)
                return false;
            changed = !Equals(converted, value);
            value = converted;
            return true;
        }
    }

    /// <summary>
    /// The label module: texts by key for the current language, read from labels.xml in the DTM's
    /// data folder when there is one (&lt;Labels&gt;&lt;Label lcid=".." key=".." text=".."/&gt;).
    /// </summary>
    public class LabelModule
    {
        private readonly Dictionary<int, Dictionary<string, string>> m_Texts = new Dictionary<int, Dictionary<string, string>>();
        public int LanguageId { get; set; } = 1033;

        public void Load(string file)
        {
            if (!System.IO.File.Exists(file))
                return;
            var doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement e in doc.SelectNodes("//Label"))
            {
                int lcid = int.Parse(e.GetAttribute("lcid"), CultureInfo.InvariantCulture);
                if (!m_Texts.ContainsKey(lcid)) m_Texts[lcid] = new Dictionary<string, string>();
                m_Texts[lcid][e.GetAttribute("key")] = e.GetAttribute("text");
            }
        }

        public string GetText(string key)
        {
            Dictionary<string, string> texts;
            string text;
            return m_Texts.TryGetValue(LanguageId, out texts) && texts.TryGetValue(key, out text) ? text : null;
        }

        public List<int> GetSupportedLanguages()
        {
            var langs = m_Texts.Keys.ToList();
            if (!langs.Contains(LanguageId)) langs.Insert(0, LanguageId);
            return langs;
        }
    }
}

namespace SELBERO.PROTOCOL.IOLINK.BusinessObject
{
    public class IoLinkBaseBo : SELBERO.DTM.BusinessObject.BaseBo
    {
        public IoLinkBaseBo(string datapath, bool supportOnlineVariables, bool supportValidation)
            : base(datapath, supportOnlineVariables, supportValidation)
        {
        }
    }
}
