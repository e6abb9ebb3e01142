/*
 * Reads the three-byte device identifier into two objects: object 0 gets the decimal text and
 * object 1 gets hex text. Construction passes CIOLinkIndexNA, so the command is UCProgIr-only when
 * a valid UCProgIr index is given.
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
  public class DtmCmdIdDevice : DtmBaseCmd
  {
    private const int CVARDEVICEID = 0;
    private const int CVARDEVICEIDHEX = 1;

    private const Byte CSUBINDEX_DEVICE_ID1 = 0;
    private const Byte CSUBINDEX_DEVICE_ID2 = 1;
    private const Byte CSUBINDEX_DEVICE_ID3 = 2;

    public DtmCmdIdDevice(BaseBo bo, ushort ucprogirindex, int vardeviceid, int vardeviceidhex)
      : base(bo, CDefinesValues.CIOLinkIndexNA, ucprogirindex, vardeviceid, vardeviceidhex)
    {
    }

    #region IoLinkBaseCmd overrides

    protected override bool SetCmdData(Byte iolinksubindex, Byte[] response)
    {
      bool retvalue = false;

      if ((response != null) && (response.Length >= 3))
      {
        long lValue = 0;
        CWGenericBase.CWGenericDataType obj = null;

        // The three bytes are combined through MakeWord and MakeDWord, with a zero placed ahead of
        // the first byte, so the identifier fits in 24 bits.
        lValue = ToolFunctions.MakeDWord(ToolFunctions.MakeWord(0, response[CSUBINDEX_DEVICE_ID1]),
                                         ToolFunctions.MakeWord(response[CSUBINDEX_DEVICE_ID2], response[CSUBINDEX_DEVICE_ID3]));

        obj = GetObject(CVARDEVICEID);
        if (obj != null) obj.Value = lValue.ToString();

        obj = GetObject(CVARDEVICEIDHEX);
        // "X6" pads to six hex digits, so a value of 255 becomes "0x0000FF".
        if (obj != null) obj.Value = "0x" + lValue.ToString("X6");

        retvalue = true;
      }

      return retvalue;
    }

    #endregion IoLinkBaseCmd overrides
  }
}
