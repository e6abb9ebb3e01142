/*
 * Maps one generic data object to a single byte in both directions, over IO-Link or UCProgIr
 * depending on the indices given.
 */
using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;
using SELBERO.PROTOCOL.IOLINK.Cmds;
using SELBERO.PROTOCOL.IOLINK.Communication;
using SELBERO.PROTOCOL.UCPROGIR.Communication;

namespace SELBERO.PF.UC18GS.Cmds
{
  [ComVisible(false)]
  public class DtmCmdByte : DtmBaseCmd
  {
    public DtmCmdByte(BaseBo bo, UInt16 iolinkindex, ushort ucprogirindex, int var)
      : base(bo, iolinkindex, ucprogirindex, var)
    {
    }

    #region IoLinkBaseCmd overrides

    protected override Byte[] GetCmdData(Byte iolinksubindex)
    {
      Byte[] data = null;
      CWGenericBase.CWGenericDataType obj = null;

      data = new Byte[1];

      obj = GetObject(0);		// Single-Alphanumeric, Byte
      // The cast keeps only the low 8 bits, so 300 is sent as 44. If the object is missing, the
      // byte stays 0.
      if (obj != null) data[0] = (Byte)obj.Int;

      return data;
    }

    protected override bool SetCmdData(Byte iolinksubindex, Byte[] response)
    {
      bool retvalue = false;

      if ((response != null) && (response.Length >= 1))
      {
        CWGenericBase.CWGenericDataType obj = null;

        obj = GetObject(0);
        // Success is reported only when the object exists; an empty or null response returns
        // false.
        if (obj != null) { obj.Value = response[0]; retvalue = true; }  // Single-Alphanumeric, Byte
      }

      return retvalue;
    }
    #endregion IoLinkBaseCmd overrides
  }
}
