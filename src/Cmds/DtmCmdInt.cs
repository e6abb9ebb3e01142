/*
 * Carries one integer object as a two-byte value, written with HighByte first and LowByte second.
 * It is read back with MakeWord over the same two bytes, over IO-Link or UCProgIr.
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
  public class DtmCmdInt : DtmBaseCmd
  {
    public DtmCmdInt(BaseBo bo, UInt16 iolinkindex, ushort ucprogirindex, int var)
      : base(bo, iolinkindex, ucprogirindex, var)
    {
    }

    #region IoLinkBaseCmd overrides

    protected override Byte[] GetCmdData(Byte iolinksubindex)
    {
      Byte[] data = null;
      CWGenericBase.CWGenericDataType obj = null;

      // The buffer is always two bytes, so a missing object sends two zero bytes.
      data = new Byte[2];

      obj = GetObject(0);		// Dynamic parameter Integer 16 signed
      if (obj != null)
      {
        int value = obj.Int;

        data[0] = ToolFunctions.HighByte(value);
        data[1] = ToolFunctions.LowByte(value);
      }

      return data;
    }

    protected override bool SetCmdData(Byte iolinksubindex, Byte[] response)
    {
      bool retvalue = false;

      if ((response != null) && (response.Length >= 2))
      {
        CWGenericBase.CWGenericDataType obj = null;

        obj = GetObject(0);
        // Success is reported only when the object exists and at least two bytes arrived.
        if (obj != null) { obj.Value = ToolFunctions.MakeWord(response[0], response[1]); retvalue = true; }
      }

      return retvalue;
    }
    #endregion IoLinkBaseCmd overrides
  }
}
