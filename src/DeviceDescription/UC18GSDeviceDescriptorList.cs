/*
 * Specialises the IO-Link device descriptor list so each descriptor it creates is a
 * UC18GSDeviceDescriptor built from the XML element, directory and id passed in. The constructor
 * forwards its arguments unchanged, and onlyactive defaults to true.
 */
using SELBERO.PROTOCOL.IOLINK.DeviceDescription;
using SELBERO.DTM.DeviceDescription;
using System.Runtime.InteropServices;
using System.Xml;

namespace SELBERO.PF.UC18GS.DeviceDescription
{
  [ComVisible(false)]
  class UC18GSDeviceDescriptorList : IoLinkDeviceDescriptorList
  {
    public UC18GSDeviceDescriptorList(string devicelistdir, string alternatepath, bool onlyactive = true)
      : base(devicelistdir, alternatepath, onlyactive)
    {
    }

    protected override DeviceDescriptor NewDeviceDescriptor(XmlElement element, string devicelistdir, string id)
    {
      return new UC18GSDeviceDescriptor(element, devicelistdir, id);
    }
  }
}
