// Stand-in for the vendor framework's communication part (namespace SELBERO.DTM.Communication): the
// communication module of a DTM, transactions, transaction blocks, commands and cyclic readers,
// written from their callers in src/. It speaks to the frame's channel (Jigfdt.Fdt100.IFdtCommunication)
// through the converter of the connected protocol.
using System;
using System.Collections.Generic;
using System.Linq;
using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.General;

namespace SELBERO.DTM.Communication
{
    public interface ITransactionCallback
    {
        void OnTransactionResponse(BaseTransactionInfo info);
    }

    /// <summary>One request to the device and, once answered, its response.</summary>
    public abstract class BaseTransactionInfo
    {
        public string CommunicationReference;
        public TRANSACTION_TYPE Type = TRANSACTION_TYPE.SERVICE;
        public CommErrors CommError = CommErrors.COMM_ERR_NONE;
        public byte[] DataResponse = new byte[0];

        /// <summary>True for a read, false for a write.</summary>
        public abstract bool IsRead { get; }

        /// <summary>Answered without a communication or device error.</summary>
        public virtual bool Succeeded { get { return CommError == CommErrors.COMM_ERR_NONE; } }
    }

    /// <summary>A group of transactions, such as an upload or a download.</summary>
    public class TransactionBlock
    {
        public TransactionBlock(string invokeId) { InvokeId = invokeId; }
        public string InvokeId { get; }
    }

    /// <summary>Turns transactions into the XML documents of the frame's channel and back.</summary>
    public abstract class CWBaseXMLConverter
    {
        public abstract string ToXml(BaseTransactionInfo info);
        public abstract void FromXml(string response, BaseTransactionInfo info);
    }

    public abstract class BaseXMLConverter : CWBaseXMLConverter
    {
        public event Action<string> OnConnectRequestFailed;

        protected BaseXMLConverter(string systemTag) { }

        public void ConnectRequestFailed(string reason) { OnConnectRequestFailed?.Invoke(reason); }
    }

    /// <summary>Checks, right after the channel is open, that the device is the one the DTM is for.</summary>
    public abstract class ConnectValidator
    {
        /// <summary>The expected vendor id (2 bytes) and device id (3 bytes).</summary>
        protected readonly byte[] m_Ids;

        protected ConnectValidator(CWBaseDTM dtm, byte vendorId1, byte vendorId2, byte deviceId1, byte deviceId2, byte deviceId3)
        {
            m_Ids = new[] { vendorId1, vendorId2, deviceId1, deviceId2, deviceId3 };
        }

        /// <summary>Returns "" when the device fits, otherwise the reason it does not.</summary>
        public abstract string Validate(DeviceComm comm);

        /// <summary>Compares the ids the device reported with the expected ones.</summary>
        protected string Compare(byte[] ids)
        {
            return ids.SequenceEqual(m_Ids) ? "" : "other device: " + BitConverter.ToString(ids);
        }
    }

    public class CommConfiguration
    {
        public bool DirectConnect;
    }

    /// <summary>
    /// The communication module of a DTM: connects through the frame's channel, sends transactions
    /// and transaction blocks, and hands each response to its callback (the business object by default).
    /// </summary>
    public class DeviceComm
    {
        private readonly string[] m_ProtocolIds;
        private readonly object m_Lock = new object();
        private Jigfdt.Fdt100.IFdtCommunication m_Channel;
        private CWBaseXMLConverter m_Converter;

        public DeviceComm(string[] protocolIds) { m_ProtocolIds = protocolIds; }

        public CommConfiguration Configuration { get; } = new CommConfiguration();
        public CWBaseDTM DTMModule { get; private set; }
        public BaseBo BOModule { get { return DTMModule.BOModule; } }
        public string CommunicationReference { get; private set; }
        public string CurrentProtocolId { get; private set; } = "";
        public string InitalUploadBlockGuid { get; private set; } = Guid.NewGuid().ToString();
        public bool Connected { get { return CommunicationReference != null; } }

        internal void Attach(CWBaseDTM dtm) { DTMModule = dtm; }

        internal void SetChannel(Jigfdt.Fdt100.IFdtCommunication channel) { m_Channel = channel; }

        protected virtual void GetCommunicationHelpers(out CWBaseXMLConverter xmlconverter, out ConnectValidator connectvalidator)
        {
            xmlconverter = null;
            connectvalidator = null;
        }

        protected virtual void GetCommunicationHelpers(string protocolId, out CWBaseXMLConverter xmlconverter, out ConnectValidator connectvalidator)
        {
            GetCommunicationHelpers(out xmlconverter, out connectvalidator);
        }

        /// <summary>
        /// Opens the frame's channel, validates the device with the protocol's validator and, when it
        /// fits, goes online and uploads the device's parameters.
        /// </summary>
        public bool ConnectRequest()
        {
            if (m_Channel == null || !m_ProtocolIds.Contains(m_Channel.ProtocolId))
                return false;
            ConnectValidator validator;
            GetCommunicationHelpers(m_Channel.ProtocolId, out m_Converter, out validator);
            CurrentProtocolId = m_Channel.ProtocolId;
            CommunicationReference = m_Channel.ConnectRequest(DTMModule.SystemTag);
            string reason = CommunicationReference == null ? "no connection" : validator.Validate(this);
            if (reason != "")
            {
                Release();
                (m_Converter as BaseXMLConverter)?.ConnectRequestFailed(reason);
                return false;
            }
            DTMModule.SetState(FDT_STATE.ON_LINE);
            InitalUploadBlockGuid = Guid.NewGuid().ToString();
            RunBlock(InitalUploadBlockGuid, BOModule.UploadCmds, true);
            if (!Connected)
                return false;
            foreach (var reader in BOModule.CyclicReaders)
                reader.Start();
            return true;
        }

        public void DisconnectRequest()
        {
            if (!Connected)
                return;
            m_Channel.DisconnectRequest(CommunicationReference);
            Release();
        }

        private void Release()
        {
            CommunicationReference = null;
            CurrentProtocolId = "";
            DTMModule.SetState(FDT_STATE.OFF_LINE);
            BOModule.CommunicationReleased();
        }

        public void TransactionRequest(BaseTransactionInfo info)
        {
            TransactionRequest(info, BOModule);
        }

        /// <summary>Sends one transaction and hands the answered transaction to the callback.</summary>
        public void TransactionRequest(BaseTransactionInfo info, ITransactionCallback callback)
        {
            lock (m_Lock)
            {
                if (!Connected || info.CommunicationReference != CommunicationReference)
                    info.CommError = CommErrors.COMM_ERR_NOT_CONNECTED;
                else
                    m_Converter.FromXml(m_Channel.TransactionRequest(CommunicationReference, m_Converter.ToXml(info)), info);
            }
            callback.OnTransactionResponse(info);
        }

        public void PerformUpload() { RunBlock(Guid.NewGuid().ToString(), BOModule.UploadCmds, true); }

        public void PerformDownload() { RunBlock(Guid.NewGuid().ToString(), BOModule.DownloadCmds, false); }

        private void RunBlock(string invokeId, IEnumerable<BaseCmd> cmds, bool read)
        {
            if (!Connected)
                return;
            var block = new TransactionBlock(invokeId);
            BOModule.OnTransactionBlockStateChange(block, TBLOCK_STATE.STARTED);
            foreach (BaseCmd cmd in cmds.ToList())
            {
                if (!Connected)
                    break;
                if (!cmd.IsCmdSupported(CurrentProtocolId))
                    continue;
                TransactionRequest(read ? cmd.GetReadTransaction(CommunicationReference) : cmd.GetWriteTransaction(CommunicationReference));
            }
            BOModule.OnTransactionBlockStateChange(block, TBLOCK_STATE.FINISHED);
        }
    }

    /// <summary>
    /// A command: the variables (by id) one device record holds, and how the record is read,
    /// written and decoded into a data set.
    /// </summary>
    public abstract class BaseCmd
    {
        private DATASET m_DataSet = DATASET.ACC;

        protected BaseCmd(BaseBo bo, int var, int[] vars)
        {
            Bo = bo;
            VarList = new List<int> { var };
            VarList.AddRange(vars);
        }

        public BaseBo Bo { get; }
        public List<int> VarList { get; }
        public string Hashkey { get; set; } = "";
        public string Hashkey2 { get; set; } = "";
        /// <summary>The protocol the command is for; empty for every protocol.</summary>
        public string ProtocolId { get; set; } = "";
        public bool IsParameter { get; internal set; }
        public Tracer Tracer { get { return Bo.Tracer; } }

        public bool IsCmdSupported(string protocolId)
        {
            return string.IsNullOrEmpty(ProtocolId) || ProtocolId == protocolId;
        }

        /// <summary>The object in the given slot of the variable list, in the data set being encoded or decoded.</summary>
        protected CWGenericDataType GetObject(int slot)
        {
            return slot < VarList.Count ? Bo.GetObject(m_DataSet, VarList[slot]) : null;
        }

        public abstract BaseTransactionInfo GetReadTransaction(string commref);

        public BaseTransactionInfo GetWriteTransaction(string commref)
        {
            byte[] data = GetCmdData();
            return MakeWriteTransaction(commref, CDefinesValues.CSUBINDEX_NA, data, null);
        }

        protected abstract BaseTransactionInfo MakeWriteTransaction(string commref, byte subindex, byte[] data, byte? requestsubindex);

        /// <summary>The record of the instance's values.</summary>
        protected byte[] GetCmdData()
        {
            m_DataSet = DATASET.ACC;
            return GetCmdData(CDefinesValues.CSUBINDEX_NA);
        }

        protected virtual byte[] GetCmdData(byte subindex) { return null; }

        protected virtual bool SetCmdData(BaseTransactionInfo info) { return SetCmdData(CDefinesValues.CSUBINDEX_NA, info.DataResponse); }

        protected virtual bool SetCmdData(byte subindex, byte[] data) { return false; }

        protected virtual bool Dispose(bool disposing) { return true; }

        /// <summary>
        /// Decodes a read response into the data set. Values that are no device parameters (device
        /// information, measured values) are the instance's too, so they are copied there as well.
        /// </summary>
        public void OnReadTransactionResponse(DATASET dataSet, BaseTransactionInfo info)
        {
            if (!info.Succeeded)
                return;
            m_DataSet = dataSet;
            SetCmdData(info);
            m_DataSet = DATASET.ACC;
            if (!IsParameter)
                CopyValues(dataSet, dataSet == DATASET.ACC ? DATASET.DEV : DATASET.ACC);
        }

        public void OnReadTransactionResponse(BaseTransactionInfo info) { OnReadTransactionResponse(DATASET.DEV, info); }

        /// <summary>A written record is what the device now holds.</summary>
        public void OnWriteTransactionResponse(BaseTransactionInfo info)
        {
            if (info.Succeeded)
                CopyValues(DATASET.ACC, DATASET.DEV);
        }

        private void CopyValues(DATASET from, DATASET to)
        {
            foreach (int id in VarList)
            {
                CWGenericDataType source = Bo.GetObject(from, id), target = Bo.GetObject(to, id);
                if (source != null && target != null)
                    target.Value = source.Value;
            }
        }
    }

    /// <summary>
    /// Reads one command again and again at its interval while it is enabled and the DTM is connected:
    /// the communication module starts the readers when it connects, the business object stops them
    /// when the connection is released. A reader is enabled until someone disables it.
    /// </summary>
    public class CyclicCmdReader
    {
        private readonly CWBaseDTM m_Dtm;
        private readonly BaseCmd m_Cmd;
        private readonly int m_Interval;
        private readonly bool m_ReadDuringUpDownload;
        private readonly object m_ReadLock = new object();
        private System.Threading.Timer m_Timer;
        private int m_CountDown;
        private bool m_Enabled = true;
        private bool m_Started;

        /// <param name="readDuringUpDownload">false: the reader skips its reads while an up- or download runs.</param>
        public CyclicCmdReader(CWBaseDTM dtm, BaseCmd cmd, int intervalMs, bool readDuringUpDownload)
        {
            m_Dtm = dtm;
            m_Cmd = cmd;
            m_Interval = intervalMs;
            m_ReadDuringUpDownload = readDuringUpDownload;
        }

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                    return;
                m_Enabled = value;
                UpdateTimer();
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The next count reads end the reading; 0 reads until disabled.</summary>
        public void StartCountDownRead(int count) { m_CountDown = count; }

        internal void Start() { m_Started = true; UpdateTimer(); }

        internal void Stop() { m_Started = false; UpdateTimer(); }

        private void UpdateTimer()
        {
            lock (m_ReadLock)
            {
                if (m_Enabled && m_Started && m_Timer == null)
                    m_Timer = new System.Threading.Timer(o => Read(false), null, 0, m_Interval);
                else if (!(m_Enabled && m_Started) && m_Timer != null)
                {
                    m_Timer.Dispose();
                    m_Timer = null;
                }
            }
        }

        /// <summary>One read of the command after the one running ends; the timer (wait false) skips a tick instead.</summary>
        public void Read(bool wait = true)
        {
            if (!System.Threading.Monitor.TryEnter(m_Cmd, wait ? System.Threading.Timeout.Infinite : 0))
                return;
            bool last;
            try
            {
                DeviceComm comm = m_Dtm.CommModule;
                if (!m_Enabled || !comm.Connected || (!m_ReadDuringUpDownload && m_Dtm.BOModule.UpdownloadActive))
                    return;
                BaseTransactionInfo info = m_Cmd.GetReadTransaction(comm.CommunicationReference);
                info.Type = TRANSACTION_TYPE.CYCLIC;
                comm.TransactionRequest(info);
                last = m_CountDown > 0 && --m_CountDown == 0;
            }
            finally
            {
                System.Threading.Monitor.Exit(m_Cmd);
            }
            if (last)
                Enabled = false;
        }
    }
}
