// Stand-in for the online part of an FDT frame application: it holds the sensor its communication
// channel reaches (the device stand-in, stubs/Device), hands that channel to the DTM, connects and
// disconnects, starts up- and downloads, and lets the user set what the sensor holds and measures.
using System;
using System.Globalization;
using System.Linq;
using CWBaseDefinitions;
using Jigfdt.Fdt100;
using SELBERO.DTM.Communication;
using SELBERO.DTM.Dtm;
using SELBERO.PROTOCOL.IOLINK.DeviceDescription;

namespace Frame
{
    public partial class FdtFrame
    {
        /// <summary>Identification texts and read-only records a new sensor holds: IO-Link index, UC-PROG-IR index, content.</summary>
        private static readonly object[][] SensorRecords =
        {
            new object[] { 16, 13, "Dordevel+Quadalio" },
            new object[] { 18, 21, null },                 // product name: the device type
            new object[] { 19, 22, "UC-18GS-IO" },
            new object[] { 20, 15, "UC-18GS series" },
            new object[] { 21, 6, "40000123" },
            new object[] { 22, 16, "HW01   " },
            new object[] { 23, 17, "FW1.2.0" },
            new object[] { 224, 320, new byte[] { 0, 0, 0, 42 } },   // operating hours
            new object[] { 127, 280, new byte[1] },                  // locator indication
            new object[] { 235, 322, new byte[4] },                  // button states
            new object[] { 237, 365, new byte[7] },                  // echo curve
            new object[] { 238, 370, new byte[0] },                  // threshold info: none measured yet
        };

        public Device.Sensor Sensor { get; private set; }
        private CWBaseDTM BaseDtm { get { return (CWBaseDTM)Dtm; } }

        partial void AddOnlineCommands()
        {
            m_Commands["device"] = a => NewSensor(Arg(a, 0), Arg(a, 1));
            m_Commands["connect"] = a => Print("connect: " + (((IDtm)Dtm).SetCommunication(Sensor) && ((IDtm)Dtm).Connect()));
            m_Commands["disconnect"] = a => Print("disconnect: " + ((IDtm)Dtm).ReleaseCommunication());
            m_Commands["upload"] = a => { BaseDtm.CommModule.PerformUpload(); Print("upload done"); };
            m_Commands["download"] = a => { BaseDtm.CommModule.PerformDownload(); Print("download done"); };
            m_Commands["pd"] = a => ProcessData(a.Split(' '));
            m_Commands["devicebytes"] = a => DeviceBytes(a.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            m_Commands["devicetext"] = a => { Sensor.SetText(int.Parse(Arg(a, 0)), Arg(a, 1)); Print("device " + Arg(a, 0) + ": " + Arg(a, 1)); };
            m_Commands["devicebusy"] = a => { Sensor.SetBusy(int.Parse(Arg(a, 0)), Arg(a, 1) != "off"); Print("device " + Arg(a, 0) + " busy: " + (Arg(a, 1) != "off")); };
            m_Commands["online"] = a => Print(string.Join(" ", a.Split(' ').Select(n => n + "=" + BaseDtm.BOModule.GetObject(DATASET.DEV, n)?.String)));
            m_Commands["cyclic"] = a => { foreach (var r in BaseDtm.BOModule.CyclicReaders) r.Read(); Print("cyclic read"); };
            m_Commands["wait"] = a => System.Threading.Thread.Sleep(int.Parse(a));
        }

        /// <summary>
        /// device iolink|ir [vendorId deviceId] (hex; default: the descriptor's): a new sensor on the frame's
        /// channel. It holds the identification texts, empty read-only records and, as its factory
        /// settings, what a new DTM instance of the same device type downloads.
        /// </summary>
        private void NewSensor(string link, string ids)
        {
            var dd = (IoLinkDeviceDescriptor)BaseDtm.BOModule.DeviceDescriptor;
            byte[] vendor = { dd.IoLinkVendorId1, dd.IoLinkVendorId2 }, device = { dd.IoLinkDeviceId1, dd.IoLinkDeviceId2, dd.IoLinkDeviceId3 };
            if (ids != "")
            {
                vendor = Bytes(Arg(ids, 0));
                device = Bytes(Arg(ids, 1));
            }
            bool iolink = link != "ir";
            Sensor = new Device.Sensor(iolink ? Device.Sensor.IoLinkId : Device.Sensor.UcProgIrId, vendor, device);
            foreach (object[] r in SensorRecords)
            {
                int index = (int)r[iolink ? 0 : 1];
                if (r[2] is byte[])
                    Sensor.Set(index, 0, (byte[])r[2]);
                else
                    Sensor.SetText(index, (string)r[2] ?? BaseDtm.DtmDeviceName);
            }
            Sensor.SetProcessData(0, false, false);
            var factory = (CWBaseDTM)Activator.CreateInstance(DtmType);
            factory.Environment2("factory", new Silent(), "");
            if (factory.InitNew(BaseDtm.DtmDeviceName) && factory.SetCommunication(Sensor) && factory.Connect())
                factory.CommModule.PerformDownload();
            factory.ReleaseCommunication();
            Sensor.KeepAsFactorySettings();
            Print("device " + (iolink ? "iolink" : "ir") + " " + ChannelXml.Hex(vendor) + " " + ChannelXml.Hex(device));
        }

        /// <summary>pd distanceMm out1 out2: the sensor's next measurement.</summary>
        private void ProcessData(string[] args)
        {
            Sensor.SetProcessData(int.Parse(args[0], CultureInfo.InvariantCulture), args.Length > 1 && args[1] == "1", args.Length > 2 && args[2] == "1");
            Print("process data " + ChannelXml.Hex(Sensor.ProcessData));
        }

        /// <summary>devicebytes index[/subindex] [hex | -]: prints, sets or (with -) removes what the sensor holds there.</summary>
        private void DeviceBytes(string[] args)
        {
            string[] at = args[0].Split('/');
            int index = int.Parse(at[0], CultureInfo.InvariantCulture), sub = at.Length > 1 ? int.Parse(at[1], CultureInfo.InvariantCulture) : 0;
            if (args.Length > 1)
                Sensor.Set(index, sub, args[1] == "-" ? null : Bytes(args[1]));
            byte[] held = Sensor.Get(index, sub);
            Print("device " + index + "/" + sub + ": " + (held == null ? "-" : ChannelXml.Hex(held)));
        }

        private static byte[] Bytes(string hex) { return ChannelXml.Bytes(hex); }

        /// <summary>A container without events or dialogs, for the DTM instance that fills a new sensor.</summary>
        private class Silent : IFdtContainer
        {
        }
    }
}
