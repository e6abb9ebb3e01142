// Stand-in for the vendor framework's device descriptions (namespaces SELBERO.DTM.DeviceDescription and
// SELBERO.PROTOCOL.IOLINK.DeviceDescription): a list of device types read from devices.xml in the
// DTM's data folder (or the alternate folder), one <Device> element each.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using SELBERO.DTM.General;

namespace SELBERO.DTM.DeviceDescription
{
    public class DeviceDescriptor
    {
        public DeviceDescriptor(XmlElement deviceelement, string datapath, string id)
        {
            Id = id;
            DeviceName = deviceelement.GetAttribute("Name");
            Vendor = deviceelement.GetAttribute("Vendor");
            DevicePicture = deviceelement.GetAttribute("Picture");
            DeviceIcon = deviceelement.GetAttribute("Icon");
            HelpFilename = Path.Combine(datapath, deviceelement.GetAttribute("HelpFile"));
            DefHelpFilename = Path.Combine(datapath, deviceelement.GetAttribute("DefHelpFile"));
        }

        public string Id { get; }
        public string DeviceName { get; }
        public string Vendor { get; set; }
        public string DevicePicture { get; }
        public string DeviceIcon { get; }
        public string HelpFilename { get; }
        public string DefHelpFilename { get; }

        protected virtual bool Dispose(bool disposing) { return true; }

        protected virtual void SaveAttributes(XmlTextWriter wrt)
        {
            wrt.WriteAttributeString("Id", Id);
            wrt.WriteAttributeString("Name", DeviceName);
            wrt.WriteAttributeString("Vendor", Vendor);
        }
    }

    public class DeviceDescriptorList
    {
        public const string FileName = "devices.xml";
        private readonly List<DeviceDescriptor> m_Descriptors = new List<DeviceDescriptor>();

        /// <summary>Reads the device types of devicelistdir, or of alternatepath when the first has none.</summary>
        public DeviceDescriptorList(string devicelistdir, string alternatepath, bool onlyactive)
        {
            string dir = File.Exists(Path.Combine(devicelistdir, FileName)) ? devicelistdir : alternatepath;
            string file = Path.Combine(dir, FileName);
            if (!File.Exists(file))
                return;
            var doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement e in doc.SelectNodes("//Device"))
            {
                if (onlyactive && e.GetAttribute("Active").ToUpperInvariant() != "YES")
                    continue;
                m_Descriptors.Add(NewDeviceDescriptor(e, dir, e.GetAttribute("Id")));
            }
        }

        protected virtual DeviceDescriptor NewDeviceDescriptor(XmlElement element, string devicelistdir, string id)
        {
            return new DeviceDescriptor(element, devicelistdir, id);
        }

        public string[] GetDeviceNameList() { return m_Descriptors.Select(d => d.DeviceName).ToArray(); }

        public DeviceDescriptor GetDescriptionByName(string name) { return m_Descriptors.FirstOrDefault(d => d.DeviceName == name); }
    }
}

namespace SELBERO.PROTOCOL.IOLINK.DeviceDescription
{
    using SELBERO.DTM.DeviceDescription;

    public class IoLinkDeviceDescriptor : DeviceDescriptor
    {
        public IoLinkDeviceDescriptor(XmlElement deviceelement, string datapath, string id)
            : base(deviceelement, datapath, id)
        {
            IoLinkVendorId1 = (byte)ToolFunctions.ToInt(deviceelement.GetAttribute("IoLinkVendorId1"));
            IoLinkVendorId2 = (byte)ToolFunctions.ToInt(deviceelement.GetAttribute("IoLinkVendorId2"));
            IoLinkDeviceId1 = (byte)ToolFunctions.ToInt(deviceelement.GetAttribute("IoLinkDeviceId1"));
            IoLinkDeviceId2 = (byte)ToolFunctions.ToInt(deviceelement.GetAttribute("IoLinkDeviceId2"));
            IoLinkDeviceId3 = (byte)ToolFunctions.ToInt(deviceelement.GetAttribute("IoLinkDeviceId3"));
        }

        public byte IoLinkVendorId1 { get; }
        public byte IoLinkVendorId2 { get; }
        public byte IoLinkDeviceId1 { get; }
        public byte IoLinkDeviceId2 { get; }
        public byte IoLinkDeviceId3 { get; }
    }

    public class IoLinkDeviceDescriptorList : DeviceDescriptorList
    {
        public IoLinkDeviceDescriptorList(string devicelistdir, string alternatepath, bool onlyactive)
            : base(devicelistdir, alternatepath, onlyactive)
        {
        }
    }
}
