/*
 * Reads two button states from bits 0 and 1 of the fourth response byte into objects 0 and 1. With
 * no write override, writes are left to the base command.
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
  public class DtmCmdButtonState : DtmBaseCmd
  {
    private const int CVARBUTTON1 = 0;
    private const int CVARBUTTON2 = 1;

    public DtmCmdButtonState(BaseBo bo, UInt16 iolinkindex, ushort ucprogirindex, int varbutton1, int varbutton2)
      : base(bo, iolinkindex, ucprogirindex, varbutton1, varbutton2)
    {
    }

    #region IoLinkBaseCmd overrides

    protected override bool SetCmdData(Byte iolinksubindex, Byte[] response)
    {
      bool retvalue = false;

      // Only byte 3 is read, but at least four bytes must be present or nothing is decoded and
      // false is returned.
      if ( (response != null) && (response.Length >= 4) )
      {
        CWGenericBase.CWGenericDataType obj = null;

        obj = GetObject(CVARBUTTON1);
        if (obj != null ) obj.Value = ToolFunctions.GetBit(response[3], 0);		// Button State 1

        obj = GetObject(CVARBUTTON2);
        if (obj != null ) obj.Value = ToolFunctions.GetBit(response[3], 1);		// Button State 2

        retvalue = true;
      }

      return retvalue;
    }

    #endregion IoLinkBaseCmd overrides
  }
}
