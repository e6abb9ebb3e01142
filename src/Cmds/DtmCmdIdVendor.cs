/*
 * Reads the two-byte vendor identifier into two objects: decimal text in object 0 and
 * "0x"-prefixed hex text in object 1. There is no IO-Link index, so only the UCProgIr path
 * applies.
 */
using System;
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;
using SELBERO.PROTOCOL.IOLINK.Cmds;

namespace SELBERO.PF.UC18GS.Cmds
{
  [ComVisible(false)]
  public class DtmCmdIdVendor : DtmBaseCmd
  {
    private const int CVARVENDORID = 0;
    private const int CVARVENDORIDHEX = 1;

    private const Byte CSUBINDEX_VENDOR_ID1 = 0;
    private const Byte CSUBINDEX_VENDOR_ID2 = 1;

    public DtmCmdIdVendor(BaseBo bo, ushort ucprogirindex, int varvendorid, int varvendoridhex)
				: base(bo, CDefinesValues.CIOLinkIndexNA, ucprogirindex, varvendorid, varvendoridhex)
		{
		}

    #region IoLinkBaseCmd overrides

    protected override bool SetCmdData(Byte iolinksubindex, Byte[] response)
    {
      bool retvalue = false;

      if ((response != null) && (response.Length >= 2))
      {
        int iValue = 0;
        CWGenericBase.CWGenericDataType obj = null;

        // Byte 0 is the first MakeWord argument and byte 1 the second.
        iValue = ToolFunctions.MakeWord(response[CSUBINDEX_VENDOR_ID1], response[CSUBINDEX_VENDOR_ID2]);
        
        obj = GetObject(CVARVENDORID);
        if (obj != null) obj.Value = iValue.ToString();
 
        obj = GetObject(CVARVENDORIDHEX);
        // "X4" pads to four hex digits, so 26 becomes "0x001A".
        if (obj != null) obj.Value = "0x" + iValue.ToString("X4");

        retvalue = true;
      }

      return retvalue;
    }

    #endregion IoLinkBaseCmd overrides
  }
}
