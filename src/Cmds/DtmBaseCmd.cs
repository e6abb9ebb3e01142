/*
 * Lets one command object be carried over either IO-Link or UCProgIr. The constructors store a
 * UCProgIr index and build a hash key from a fixed prefix and that index. An index at or above
 * CUCProgirIndexNA tags the command with the specification protocol id instead. On each transfer,
 * the communication module's current protocol id decides whether UCProgIr transactions are built
 * from the stored index or the IO-Link base handles them. UCProgIr replies go to the subclass's
 * subindex-based decoder.
 */
using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Communication;
using SELBERO.DTM.General;
using SELBERO.PF.UC18GS.Dtm;
using SELBERO.PROTOCOL.IOLINK.Communication;
using SELBERO.PROTOCOL.IOLINK.Cmds;
using SELBERO.PROTOCOL.UCPROGIR.Communication;
using CWGenericBase;
using CWIoLinkCommunication;

namespace SELBERO.PF.UC18GS.Cmds
{
  [ComVisible(false)]
  public class DtmBaseCmd : IoLinkBaseCmd
  {
    private const string CUCPROGIR_HASHKEY_PREFIX = @"UCPROGIR_INDEX_";

    private UInt16 m_UcProgIrIndex = 0;

    #region public methods
    /// <summary>
    /// A UCProgIr transaction is keyed as the prefix plus its index, so index 12 gives
    /// "UCPROGIR_INDEX_12", the same key the constructors build; usesubindex only affects the
    /// IO-Link path.
    /// </summary>
    public static string GetHashKey(BaseTransactionInfo info, bool usesubindex)
    {
      string hk = "";
      if (info is UCProgIrBaseTransactionInfo)
      {
        hk = CUCPROGIR_HASHKEY_PREFIX + ((UCProgIrBaseTransactionInfo)info).Index.ToString();
      }
      else
      {
        hk = IoLinkBaseCmd.GetHashKey(info, usesubindex);
      }
      return hk;

    }
    public DtmBaseCmd(BaseBo bo, UInt16 iolinkindex, ushort ucprogirindex, int var, params int[] vars)
      : base(bo, iolinkindex, var, vars)
    {
      // An index at or above CUCProgirIndexNA means the command has no UCProgIr form:
      // m_UcProgIrIndex stays 0 and no UCProgIr key is set.
      if (ucprogirindex >= CDefinesValues.CUCProgirIndexNA)
      {
        this.ProtocolId = CDefinesValues.CSPECIFICATION_ProtocolID; //"2C4CD8B8-D509-4ECB-94A7-019F12569C8B";
        return;
      }

      m_UcProgIrIndex = ucprogirindex;

      // With no IO-Link index the UCProgIr key becomes the primary Hashkey and the protocol id
      // switches to UCProgIr; otherwise it goes into Hashkey2 and Hashkey stays as the base
      // constructor left it.
      if (iolinkindex == CDefinesValues.CIOLinkIndexNA)
      {
        Hashkey = CUCPROGIR_HASHKEY_PREFIX + m_UcProgIrIndex.ToString();
        ProtocolId = DtmComm.CUCProgIrId;
      }
      else
      {
        Hashkey2 = CUCPROGIR_HASHKEY_PREFIX + m_UcProgIrIndex.ToString();
      }
    }
    public DtmBaseCmd(BaseBo bo, enumIOLinkDirection direction, ushort ucprogirindex, int var, params int[] vars)
      : base(bo, direction, var, vars)
    {
      if (ucprogirindex >= CDefinesValues.CUCProgirIndexNA)
      {
        this.ProtocolId = CDefinesValues.CSPECIFICATION_ProtocolID; //"2C4CD8B8-D509-4ECB-94A7-019F12569C8B";
      }
      else
      {
        m_UcProgIrIndex = ucprogirindex;
        Hashkey2 = CUCPROGIR_HASHKEY_PREFIX + m_UcProgIrIndex.ToString();
      }
    }

    public UInt16 UcProgIrIndex { get { return m_UcProgIrIndex; } }

    #endregion public methods


    #region CWGenericBase.IIOLinkGenericFunctions override functions
    public override BaseTransactionInfo GetReadTransaction(string commref)
    {
      // The protocol is checked on every call, so the same command reads over whichever protocol
      // is current; the cast needs CommModule to be a DtmComm.
      if (((DtmComm)Bo.DTMModule.CommModule).CurrentProtocolId == DtmComm.CUCProgIrId)
      {
        return UCProgIrReadTransactionInfo.MakeReadTransaction(commref, m_UcProgIrIndex);
      }
      else
      {
        return base.GetReadTransaction(commref);
      }
    }

    protected override BaseTransactionInfo MakeWriteTransaction(string commref, byte subindex, byte[] data, byte? requestsubindex)
    {
      if (((DtmComm)Bo.DTMModule.CommModule).CurrentProtocolId == DtmComm.CUCProgIrId)
      {
        // UCProgIr writes ignore the subindex, data and requestsubindex arguments and take their
        // payload from GetCmdData().
        return UCProgIrWriteTransactionInfo.MakeWriteTransaction(commref, m_UcProgIrIndex, GetCmdData());
      }
      else
      {
        return base.MakeWriteTransaction(commref, subindex, data, requestsubindex);
      }
    }

    protected override bool SetCmdData(BaseTransactionInfo info)
    {
      bool retvalue = false;

      if (info is UCProgIrReadTransactionInfo)
      {
        UCProgIrReadTransactionInfo ucpinfo = info as UCProgIrReadTransactionInfo;
        // UCProgIr replies are decoded as a whole record by passing CSUBINDEX_NA to the subclass's
        // SetCmdData.
        retvalue = SetCmdData(CDefinesValues.CSUBINDEX_NA, ucpinfo.DataResponse);
      }
      else
      {
        retvalue = base.SetCmdData(info);
      }

      return retvalue;
    }

    #endregion
  }
}
