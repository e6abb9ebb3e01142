/*
 * Encodes and decodes the echo-suppression table. One state byte is followed by 30 parameters,
 * handled as ten triples of 16-bit word, byte and 16-bit word. That makes 1 + 10×5 = 51 bytes.
 * Object 0 holds the state. Objects 1 to 30 come from the vars array and map to subindices 2 to
 * 31.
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
  public class DtmCmdEchoSuppression : DtmBaseCmd
  {
    private const int CVARECHOSUPPRESSION = 0;

    public DtmCmdEchoSuppression(BaseBo bo, UInt16 iolinkindex, int varechosuppression, params int[] vars)
      : base(bo, iolinkindex, CDefinesValues.CUCProgirIndexNA, varechosuppression, vars)
		{
		}

    #region IoLinkBaseCmd overrides

    protected override Byte[] GetCmdData(Byte iolinksubindex)
		{
			Byte[] data = null;
			CWGenericBase.CWGenericDataType obj = null;
      int cnt   = 0;
      int group = 0;

      if ( iolinksubindex == 1 )
      {
        data = new Byte[1];
      }
      else if ( (iolinksubindex >= 2) && (iolinksubindex <= 31) )
      { // Zone and Param in pairs plus a group in triple (xx:2x:2x:1)
        // The position in the triple sets the size: subindex 5 gives (5-2)%3 = 0, a two-byte word,
        // and subindex 6 gives 1, a single byte. Subindices above 31 and 0 fall to the full
        // 51-byte record.
        group = (iolinksubindex - 2) % 3;
        switch (group)
        {
          case 0:
          case 2:
            data = new Byte[2];
            break;
          case 1:
            data = new Byte[1];
            break;
        }
      }
      else // all parameters
      {
        data = new Byte[51];
        iolinksubindex = CDefinesValues.CSUBINDEX_NA;
      }

      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 1) )
      {
        obj = GetObject(CVARECHOSUPPRESSION);		// Echo Suppression State
        if (obj != null) data[cnt++] = (byte)obj.Int;
      }

      for (int i = 2; i <= 31; i++)
      {
        if ((iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == i))
        {
          // Subindex i maps to object i-1, so subindex 2 uses the first entry of vars.
          obj = GetObject(i - 1);
          if (obj != null)
          {
            group = (i - 2) % 3;
            switch (group)
            {
              case 0:
              case 2:
                data[cnt++] = ToolFunctions.HighByte(obj.Int);
                data[cnt++] = ToolFunctions.LowByte(obj.Int);
                break;
              case 1:
                data[cnt++] = (byte)obj.Int;
                break;
            }
          }
        }
      }

			return data;
		}

		protected override bool SetCmdData(Byte iolinksubindex, Byte[] response)
		{
      bool retvalue = false;

			// Needs all 51 bytes. cnt starts at 1 to skip the state byte, and each triple then
			// consumes 2 + 1 + 2 bytes.
			if( (response != null) && (response.Length >= 51) )
			{
				CWGenericBase.CWGenericDataType obj = null;
        int cnt   = 1;
        // Scratch slots indexed by triple position; only the slot just filled is copied to the
        // object.
        int[] values = new int[3];

				obj = GetObject(CVARECHOSUPPRESSION);
				if (obj != null ) obj.Value = response[0];		// Echo Suppression State

        for (int i = 2; i <= 31; i++)
        { // Zone and Param in pairs plus a group in triple (xx:2x:2x:1)
          int group = (i - 2) % 3;
          switch (group)
          {
            case 0:
            case 2:
              values[group] = ToolFunctions.MakeWord(response[cnt], response[cnt + 1]);
              cnt += 2;
              break;
            case 1:
              values[group] = response[cnt++];
              break;
          }

				  obj = GetObject(i - 1);
				  if (obj != null ) obj.Value = values[group];
        }

				retvalue = true;
			}

			return retvalue;
		}
    #endregion IoLinkBaseCmd overrides
  }
}
