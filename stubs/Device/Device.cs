// Stand-in for the UC-18GS sensor at the far end of the frame's communication channel, reached over
// IO-Link or over the infrared adapter UC-PROG-IR. It answers the channel's request documents
// (SELBERO.DTM.Communication.ChannelXml): it holds parameter bytes per index (and IO-Link subindex),
// stores what is written and returns it when read, answers its identification and process data, and
// runs the factory-reset system command. It knows no record layout: the bytes are whatever was written.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using CWBaseDefinitions;
using Jigfdt.Fdt100;
using SELBERO.DTM.Communication;

namespace Device
{
    public class Sensor : IFdtCommunication
    {
        public const string IoLinkId = "2C4CD8B8-D509-4ECB-94A7-019F12569C8B";
        public const string UcProgIrId = "B029D3CD-2147-4259-9950-926DB57E9323";
        /// <summary>IO-Link ISDU error "index not available" (0x80 0x11) and "service temporarily not available" (0x80 0x20).</summary>
        public const int IsduError = 0x80, IndexNotAvailable = 0x11, ServiceNotAvailable = 0x20;
        /// <summary>UC-PROG-IR: the index of the process data and of the system command (1 = factory settings).</summary>
        public const int IrProcessDataIndex = 288, IrSystemCommandIndex = 42;
        /// <summary>IO-Link: the system command index (0x82 = restore factory settings).</summary>
        public const int IoLinkSystemCommandIndex = 2;

        private readonly object m_Lock = new object();
        private readonly Dictionary<string, byte[]> m_Data = new Dictionary<string, byte[]>();
        private Dictionary<string, byte[]> m_Factory = new Dictionary<string, byte[]>();
        private readonly HashSet<int> m_Busy = new HashSet<int>();
        private readonly Dictionary<string, int> m_Requests = new Dictionary<string, int>();
        private byte[] m_ProcessData = new byte[4];
        private string m_Reference;
        private int m_Connections;

        /// <summary>A sensor on one link, with its IO-Link vendor id (2 bytes) and device id (3 bytes).</summary>
        public Sensor(string protocolId, byte[] vendorId, byte[] deviceId)
        {
            ProtocolId = protocolId;
            if (IsIoLink)
            {
                var page = new byte[16];
                Array.Copy(vendorId, 0, page, 7, 2);
                Array.Copy(deviceId, 0, page, 9, 3);
                Set(0, 0, page);
            }
            else
            {
                Set(11, 0, vendorId);
                Set(12, 0, deviceId);
            }
        }

        public string ProtocolId { get; }
        public bool IsIoLink { get { return ProtocolId == IoLinkId; } }

        /// <summary>The bytes held at an index (and IO-Link subindex); null when there are none.</summary>
        public byte[] Get(int index, int subIndex = 0)
        {
            lock (m_Lock)
            {
                byte[] data;
                return m_Data.TryGetValue(Key(index, subIndex), out data) ? (byte[])data.Clone() : null;
            }
        }

        /// <summary>Sets the bytes at an index; null removes the index, so the sensor no longer knows it.</summary>
        public void Set(int index, int subIndex, byte[] data)
        {
            lock (m_Lock)
            {
                if (data == null) m_Data.Remove(Key(index, subIndex));
                else m_Data[Key(index, subIndex)] = (byte[])data.Clone();
            }
        }

        public void SetText(int index, string text) { Set(index, 0, Encoding.UTF8.GetBytes(text)); }

        /// <summary>What the sensor holds now becomes what the factory reset restores.</summary>
        public void KeepAsFactorySettings()
        {
            lock (m_Lock)
                m_Factory = m_Data.ToDictionary(p => p.Key, p => (byte[])p.Value.Clone());
        }

        /// <summary>While busy, every request to the index is refused (service temporarily not available).</summary>
        public void SetBusy(int index, bool busy)
        {
            lock (m_Lock)
            {
                if (busy) m_Busy.Add(index);
                else m_Busy.Remove(index);
            }
        }

        /// <summary>How many requests of a kind (Read, Write, ReadProcessData) reached an index.</summary>
        public int Requests(string kind, int index)
        {
            lock (m_Lock)
            {
                int n;
                return m_Requests.TryGetValue(kind + index, out n) ? n : 0;
            }
        }

        /// <summary>The input process data: distance in mm (big-endian), byte 2 unused, output 1 and 2 in bits 0 and 1 of byte 3.</summary>
        public void SetProcessData(int distance, bool output1, bool output2)
        {
            byte[] pd = { (byte)(distance >> 8), (byte)distance, 0, (byte)((output1 ? 1 : 0) | (output2 ? 2 : 0)) };
            lock (m_Lock)
                m_ProcessData = pd;
            if (!IsIoLink)
                Set(IrProcessDataIndex, 0, pd);
        }

        public byte[] ProcessData
        {
            get { lock (m_Lock) return (byte[])m_ProcessData.Clone(); }
        }

        public string ConnectRequest(string systemTag)
        {
            lock (m_Lock)
                return m_Reference = "sensor-" + ++m_Connections;
        }

        public void DisconnectRequest(string communicationReference)
        {
            lock (m_Lock)
                if (communicationReference == m_Reference)
                    m_Reference = null;
        }

        public string TransactionRequest(string communicationReference, string request)
        {
            XmlElement e = ChannelXml.Parse(request);
            string kind = e.GetAttribute("kind");
            int index = ChannelXml.Int(e, "index");
            int subIndex = IsIoLink ? ChannelXml.Int(e, "subIndex") : 0;
            byte[] data = ChannelXml.Bytes(e.GetAttribute("data"));
            lock (m_Lock)
            {
                if (communicationReference == null || communicationReference != m_Reference)
                    return ChannelXml.Response(CommErrors.COMM_ERR_NOT_CONNECTED, 0, 0, "not connected", null);
                string count = kind + (kind.EndsWith("ProcessData") ? "" : index.ToString());
                m_Requests[count] = (m_Requests.TryGetValue(count, out int n) ? n : 0) + 1;
                if (kind == "ReadProcessData")
                    return Ok(m_ProcessData);
                if (kind == "WriteProcessData")
                    return Error(index, IndexNotAvailable, "no output process data");
                if (m_Busy.Contains(index))
                    return Error(index, ServiceNotAvailable, "service temporarily not available");
                if (kind == "Write" && index == (IsIoLink ? IoLinkSystemCommandIndex : IrSystemCommandIndex))
                    return SystemCommand(index, data);
                if (kind == "Write")
                {
                    m_Data[Key(index, subIndex)] = data;
                    return Ok(null);
                }
                byte[] held;
                return m_Data.TryGetValue(Key(index, subIndex), out held) ? Ok(held) : Error(index, IndexNotAvailable, "index not available");
            }
        }

        private string SystemCommand(int index, byte[] data)
        {
            if (data.Length != 1 || data[0] != (IsIoLink ? 0x82 : 1))
                return Error(index, IndexNotAvailable, "unknown system command");
            m_Data.Clear();
            foreach (var p in m_Factory)
                m_Data[p.Key] = (byte[])p.Value.Clone();
            return Ok(null);
        }

        private static string Ok(byte[] data) { return ChannelXml.Response(CommErrors.COMM_ERR_NONE, 0, 0, "", data); }

        /// <summary>IO-Link answers an ISDU error code; UC-PROG-IR a device error with its text.</summary>
        private string Error(int index, int additionalCode, string text)
        {
            return IsIoLink ? ChannelXml.Response(CommErrors.COMM_ERR_NONE, IsduError, additionalCode, "", null)
                : ChannelXml.Response(CommErrors.COMM_ERR_DEVICE, 0, 0, text + " (index " + index + ")", null);
        }

        private static string Key(int index, int subIndex) { return index + "/" + subIndex; }
    }
}
