// Stand-in for the vendor DTM framework's shared definitions (namespace CWBaseDefinitions):
// the enums and small data types the DTM code uses, written from their callers in src/.
using System;
using System.Collections.Generic;

namespace CWBaseDefinitions
{
    /// <summary>
    /// The two data sets of a DTM instance. ACC holds the instance's own values (edited by the user,
    /// shown by the screens, saved with the project); DEV holds the values last read from or written
    /// to the device. The other names are the same two sets under the names the callers use.
    /// </summary>
    public enum DATASET
    {
        ACC = 0,
        CONFIG = ACC,
        DataSetVariables = ACC,
        DATASET_RW = ACC,
        DATASET_RO = ACC,
        ONLINE_DATASET = ACC,
        DS_VARIABLE = ACC,
        DEV = 1,
        DataSetConfiguration = DEV,
        OFFLINE_DATASET = DEV,
        DS_FACTORY = DEV
    }

    /// <summary>ON_LINE, ONLINE_PARAMSET and Connected are the one state of an instance connected to its device.</summary>
    public enum FDT_STATE { OFF_LINE, OFFLINE_PARAMSET, REF_DATASET, ON_LINE, ONLINE_PARAMSET = ON_LINE, Connected = ON_LINE }
    public enum EXPORT { NON_EXPLICIT, EXPLICIT }
    public enum FEATURE { TEXT, TEXT_TABLE, EXTERNAL_DIALOG }
    public enum DTMACCESS { HAS_UI, READWRITE }
    public enum COMMTYPE { NONE, PORT }
    public enum LANGUAGE_ID { }
    public enum APPLIDS { APPL_FD_PARAMETER }
    public enum STATUS { LONG, ALWAYS }
    public enum PERSISTENT { E_PERSISTENT, C_PERSISTENT }
    public enum enumReadOnlyHandling { Never, OnlyOnline, Always, OnlyWhenDeviceStopped }
    public enum enumExtensionVariable { All }
    public enum HANDLING { C_HANDLING_NORMAL, C_HANDLING_RW, C_HANDLING_HIDDEN_RW, INVISIBLE, READ_WRITE = C_HANDLING_RW }
    public enum OBJECT_STATUS { Default, Modified, ConsistentDownloaded }
    public enum MSGBOXTYPE { msgInformation, msgError }
    public enum MSGBOXBTNGROUP { OK, YESNO }
    public enum MSGBOXBTN { btnOk, btnYes, btnNo }
    public enum TRANSACTION_TYPE { SERVICE, CYCLIC }
    public enum TBLOCK_STATE { STARTED, FINISHED }
    public enum CommErrors { COMM_ERR_NONE, COMM_ERR_NOT_CONNECTED, COMM_ERR_DEVICE }
    public enum enumExportType { Variables, Logging }

    /// <summary>
    /// Events the framework's screens send through WriteGUIValue, beside the variable ids.
    /// </summary>
    public enum ID_BASE_EVENT { EventComboBoxClosed = 20001 }

    /// <summary>
    /// One device type a DTM announces in its information document.
    /// </summary>
    public class DeviceTypeInfo
    {
        public string Name, Vendor, ManufacturerId, DeviceTypeId, Description, Version, Icon = "";
        public readonly List<string[]> BusCategories = new List<string[]>();
        public readonly List<string> Languages = new List<string>();

        public DeviceTypeInfo(string name, string vendor, string manufacturerId, string deviceTypeId, string description, DTMACCESS access, string version, DateTime date)
        {
            Name = name; Vendor = vendor; ManufacturerId = manufacturerId; DeviceTypeId = deviceTypeId;
            Description = description; Version = version;
        }

        public void AddBusCategory(string protocolId, string name, COMMTYPE type) { BusCategories.Add(new[] { protocolId, name, type.ToString() }); }
        public void AddLanguage(string language) { Languages.Add(language); }
        public void SetIcon(string icon) { Icon = icon; }
    }
}
