/*
 * Carries one current or voltage value as a single byte in tenths, over IO-Link or UCProgIr: 12.3
 * is written as 123 and a byte of 123 reads back as 12.3.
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
  public class DtmCmdCurrentVoltage : DtmBaseCmd
  {
    public DtmCmdCurrentVoltage(BaseBo bo, UInt16 iolinkindex, ushort ucprogirindex, int var)
      : base(bo, iolinkindex, ucprogirindex, var)
    {
    }

    #region IoLinkBaseCmd overrides

    protected override Byte[] GetCmdData(Byte iolinksubindex)
    {
      Byte[] data = null;
      CWGenericBase.CWGenericDataType obj = null;

      data = new Byte[1];

      obj = GetObject(0);		// Current/Voltage
      // Convert.ToByte rounds and throws for scaled values outside 0 to 255, such as 25.6. This is
      // not caught here.
      if (obj != null) data[0] = Convert.ToByte(obj.Float * 10);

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
        if (obj != null) { obj.Value = 0.1 * response[0]; retvalue = true; }  // Current/Voltage
      }

      return retvalue;
    }
    #endregion IoLinkBaseCmd overrides
  }
}
