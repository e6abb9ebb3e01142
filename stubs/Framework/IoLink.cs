// Stand-in for the vendor framework's IO-Link and UC-PROG-IR protocol parts (namespaces
// CWIoLinkCommunication, SELBERO.PROTOCOL.IOLINK.*, SELBERO.PROTOCOL.UCPROGIR.Communication):
// transactions, their XML on the frame's channel, connect validation, the IO-Link command base.
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using CWBaseDefinitions;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Communication;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.General;

namespace SELBERO.DTM.Communication
{
    /// <summary>
    /// The channel's documents: &lt;Request kind index subIndex data/&gt; and
    /// &lt;Response commError errorCode additionalCode errorInfo data/&gt;, data as hex.
    /// </summary>
    public static class ChannelXml
    {
        public static string Request(string kind, int index, int subIndex, byte[] data)
        {
            return string.Format(CultureInfo.InvariantCulture, "<Request kind=\"{0}\" index=\"{1}\" subIndex=\"{2}\" data=\"{3}\"/>", kind, index, subIndex, Hex(data));
        }

        public static string Response(CommErrors commError, int errorCode, int additionalCode, string errorInfo, byte[] data)
        {
            var doc = new XmlDocument();
            XmlElement e = doc.CreateElement("Response");
            e.SetAttribute("commError", commError.ToString());
            e.SetAttribute("errorCode", errorCode.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("additionalCode", additionalCode.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("errorInfo", errorInfo ?? "");
            e.SetAttribute("data", Hex(data));
            return e.OuterXml;
        }

        public static XmlElement Parse(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        public static string Hex(byte[] data) { return data == null ? "" : BitConverter.ToString(data).Replace("-", ""); }

        public static byte[] Bytes(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber)).ToArray();
        }

        public static int Int(XmlElement e, string name)
        {
            int value;
            return int.TryParse(e.GetAttribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>Fills a transaction from a response document; returns the response element.</summary>
        public static XmlElement Fill(string response, BaseTransactionInfo info)
        {
            XmlElement e = Parse(response);
            CommErrors error;
            info.CommError = Enum.TryParse(e.GetAttribute("commError"), out error) ? error : CommErrors.COMM_ERR_DEVICE;
            info.DataResponse = Bytes(e.GetAttribute("data"));
            return e;
        }
    }
}

namespace CWIoLinkCommunication
{
    public enum enumIOLinkDirection { enumIOLinkInput, enumIOLinkOutput }

    public class IoLinkEventData
    {
    }

    public abstract class IOLinkTransactionInfo : BaseTransactionInfo
    {
        public int IoLinkErrorCode;
        public int IoLinkAdditionalCode;

        /// <summary>An ISDU error code means the device refused the request.</summary>
        public override bool Succeeded { get { return base.Succeeded && IoLinkErrorCode == 0; } }
    }

    public class IOLinkReadTransactionInfo : IOLinkTransactionInfo
    {
        public ushort ReadIndex;
        public byte ReadSubIndex;
        public override bool IsRead { get { return true; } }
    }

    public class IOLinkWriteTransactionInfo : IOLinkTransactionInfo
    {
        public ushort WriteIndex;
        public byte WriteSubIndex;
        public byte[] DataRequest;
        public override bool IsRead { get { return false; } }

        public static BaseTransactionInfo MakeWriteTransaction(string commref, ushort index, byte subindex, byte[] data)
        {
            return new IOLinkWriteTransactionInfo { CommunicationReference = commref, WriteIndex = index, WriteSubIndex = subindex, DataRequest = data };
        }
    }

    public class IOLinkReadProcessDataInfo : IOLinkTransactionInfo
    {
        public enumIOLinkDirection IoLinkDirection;
        public override bool IsRead { get { return true; } }
    }

    public class IOLinkWriteOutputProcessDataInfo : IOLinkTransactionInfo
    {
        public byte[] DataRequest;
        public override bool IsRead { get { return false; } }
    }

    /// <summary>IO-Link transactions as channel documents: ISDU read/write by index and subindex, process data.</summary>
    public class IOLinkXMLConverter : BaseXMLConverter
    {
        public IOLinkXMLConverter(string systemTag) : base(systemTag) { }

        public override string ToXml(BaseTransactionInfo info)
        {
            if (info is IOLinkReadTransactionInfo r) return ChannelXml.Request("Read", r.ReadIndex, r.ReadSubIndex, null);
            if (info is IOLinkWriteTransactionInfo w) return ChannelXml.Request("Write", w.WriteIndex, w.WriteSubIndex, w.DataRequest);
            if (info is IOLinkReadProcessDataInfo) return ChannelXml.Request("ReadProcessData", 0, 0, null);
            return ChannelXml.Request("WriteProcessData", 0, 0, ((IOLinkWriteOutputProcessDataInfo)info).DataRequest);
        }

        public override void FromXml(string response, BaseTransactionInfo info)
        {
            XmlElement e = ChannelXml.Fill(response, info);
            var io = (IOLinkTransactionInfo)info;
            io.IoLinkErrorCode = ChannelXml.Int(e, "errorCode");
            io.IoLinkAdditionalCode = ChannelXml.Int(e, "additionalCode");
        }
    }

    /// <summary>Reads the direct parameter page (index 0) and compares vendor and device id.</summary>
    public class IOLinkConnectValidator : ConnectValidator
    {
        private readonly byte[] m_Ids;

        public IOLinkConnectValidator(CWBaseDTM dtm, byte vendorId1, byte vendorId2, byte deviceId1, byte deviceId2, byte deviceId3, object vendorIds, object deviceIds)
            : base(dtm)
        {
            m_Ids = new[] { vendorId1, vendorId2, deviceId1, deviceId2, deviceId3 };
        }

        public override string Validate(DeviceComm comm)
        {
            var info = new IOLinkReadTransactionInfo { CommunicationReference = comm.CommunicationReference, ReadIndex = 0 };
            comm.TransactionRequest(info, new NoCallback());
            if (info.CommError != CommErrors.COMM_ERR_NONE || info.DataResponse.Length < 12)
                return "no identification: " + info.CommError;
            byte[] ids = info.DataResponse.Skip(7).Take(5).ToArray();
            return ids.SequenceEqual(m_Ids) ? "" : "other device: " + ChannelXml.Hex(ids);
        }
    }

    internal class NoCallback : ITransactionCallback
    {
        public void OnTransactionResponse(BaseTransactionInfo info) { }
    }
}

namespace CWIoLinkCommunication.Enums
{
    public enum IoLinkEventTrigger { }
    public enum IoLinkEventType { }
    public enum IoLinkEventInstance { }
}

namespace SELBERO.PROTOCOL.IOLINK.Communication
{
    public class IoLinkDeviceComm : DeviceComm
    {
        public IoLinkDeviceComm(string[] protocolIds) : base(protocolIds) { }
    }
}

namespace SELBERO.PROTOCOL.IOLINK.Cmds
{
    using CWIoLinkCommunication;

    /// <summary>A command on one IO-Link index (ISDU) or on the process data.</summary>
    public class IoLinkBaseCmd : BaseCmd
    {
        private readonly ushort m_Index;
        private readonly enumIOLinkDirection? m_Direction;

        public IoLinkBaseCmd(BaseBo bo, ushort iolinkindex, int var, params int[] vars)
            : base(bo, var, vars)
        {
            m_Index = iolinkindex;
            Hashkey = iolinkindex.ToString(CultureInfo.InvariantCulture);
        }

        public IoLinkBaseCmd(BaseBo bo, enumIOLinkDirection direction, int var, params int[] vars)
            : base(bo, var, vars)
        {
            m_Direction = direction;
            Hashkey = "PD_" + direction;
        }

        /// <summary>The key of the command a response belongs to: the index (with its subindex), or the process data direction.</summary>
        public static string GetHashKey(BaseTransactionInfo info, bool usesubindex)
        {
            if (info is IOLinkReadTransactionInfo r) return Key(r.ReadIndex, r.ReadSubIndex, usesubindex);
            if (info is IOLinkWriteTransactionInfo w) return Key(w.WriteIndex, w.WriteSubIndex, usesubindex);
            if (info is IOLinkReadProcessDataInfo p) return "PD_" + p.IoLinkDirection;
            if (info is IOLinkWriteOutputProcessDataInfo) return "PD_" + enumIOLinkDirection.enumIOLinkOutput;
            return "";
        }

        private static string Key(ushort index, byte subindex, bool usesubindex)
        {
            return usesubindex ? index + "_" + subindex : index.ToString(CultureInfo.InvariantCulture);
        }

        public override BaseTransactionInfo GetReadTransaction(string commref)
        {
            if (m_Direction.HasValue)
                return new IOLinkReadProcessDataInfo { CommunicationReference = commref, IoLinkDirection = m_Direction.Value };
            return new IOLinkReadTransactionInfo { CommunicationReference = commref, ReadIndex = m_Index };
        }

        protected override BaseTransactionInfo MakeWriteTransaction(string commref, byte subindex, byte[] data, byte? requestsubindex)
        {
            if (m_Direction.HasValue)
                return new IOLinkWriteOutputProcessDataInfo { CommunicationReference = commref, DataRequest = data };
            return IOLinkWriteTransactionInfo.MakeWriteTransaction(commref, m_Index, requestsubindex ?? subindex, data);
        }
    }
}

namespace SELBERO.PROTOCOL.UCPROGIR.Communication
{
    using CWIoLinkCommunication;

    public abstract class UCProgIrBaseTransactionInfo : BaseTransactionInfo
    {
        public ushort Index;
        public string ErrorInfo = "";
    }

    public class UCProgIrReadTransactionInfo : UCProgIrBaseTransactionInfo
    {
        public override bool IsRead { get { return true; } }

        public static BaseTransactionInfo MakeReadTransaction(string commref, ushort index)
        {
            return new UCProgIrReadTransactionInfo { CommunicationReference = commref, Index = index };
        }
    }

    public class UCProgIrWriteTransactionInfo : UCProgIrBaseTransactionInfo
    {
        public byte[] DataRequest;
        public override bool IsRead { get { return false; } }

        public static BaseTransactionInfo MakeWriteTransaction(string commref, ushort index, byte[] data)
        {
            return new UCProgIrWriteTransactionInfo { CommunicationReference = commref, Index = index, DataRequest = data };
        }
    }

    /// <summary>UC-PROG-IR transactions as channel documents: read and write by index.</summary>
    public class UCProgIrXMLConverter : BaseXMLConverter
    {
        public UCProgIrXMLConverter(string systemTag) : base(systemTag) { }

        public override string ToXml(BaseTransactionInfo info)
        {
            var ir = (UCProgIrBaseTransactionInfo)info;
            return ChannelXml.Request(info.IsRead ? "Read" : "Write", ir.Index, 0, (info as UCProgIrWriteTransactionInfo)?.DataRequest);
        }

        public override void FromXml(string response, BaseTransactionInfo info)
        {
            ((UCProgIrBaseTransactionInfo)info).ErrorInfo = ChannelXml.Fill(response, info).GetAttribute("errorInfo");
        }
    }

    /// <summary>Reads the vendor id (index 11) and device id (index 12) and compares them.</summary>
    public class UCProgIrConnectValidator : ConnectValidator
    {
        private readonly byte[] m_Ids;

        public UCProgIrConnectValidator(CWBaseDTM dtm, byte vendorId1, byte vendorId2, byte deviceId1, byte deviceId2, byte deviceId3, object vendorIds, object deviceIds)
            : base(dtm)
        {
            m_Ids = new[] { vendorId1, vendorId2, deviceId1, deviceId2, deviceId3 };
        }

        public override string Validate(DeviceComm comm)
        {
            var vendor = (UCProgIrReadTransactionInfo)UCProgIrReadTransactionInfo.MakeReadTransaction(comm.CommunicationReference, 11);
            var device = (UCProgIrReadTransactionInfo)UCProgIrReadTransactionInfo.MakeReadTransaction(comm.CommunicationReference, 12);
            comm.TransactionRequest(vendor, new NoCallback());
            comm.TransactionRequest(device, new NoCallback());
            if (vendor.CommError != CommErrors.COMM_ERR_NONE || device.CommError != CommErrors.COMM_ERR_NONE)
                return "no identification: " + vendor.ErrorInfo + device.ErrorInfo;
            byte[] ids = vendor.DataResponse.Take(2).Concat(device.DataResponse.Take(3)).ToArray();
            return ids.SequenceEqual(m_Ids) ? "" : "other device: " + ChannelXml.Hex(ids);
        }
    }
}
