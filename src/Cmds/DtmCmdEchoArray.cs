using System;
using System.Runtime.InteropServices;
using System.Text;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;
using SELBERO.PROTOCOL.IOLINK.Cmds;
using SELBERO.PROTOCOL.IOLINK.Communication;
using SELBERO.PROTOCOL.UCPROGIR.Communication;

namespace SELBERO.PF.UC18GS.Cmds
{
  /// <summary>
  /// Read-only echo data turned into a delimited string for display.
  /// </summary>
  [ComVisible(false)]
  public class DtmCmdEchoArray : DtmBaseCmd
  {
    private const int CVARECHOARRAY = 0;

    private byte m_Counter;

    public DtmCmdEchoArray(BaseBo bo, UInt16 iolinkindex, ushort ucprogirindex, int varechoarray)
                                    : base(bo, iolinkindex, ucprogirindex, varechoarray)
		{
		}

    #region IoLinkBaseCmd overrides

    protected override bool SetCmdData(Byte iolinksubindex, Byte[] response)
    {
      bool retvalue = false;

      if( (response != null) && (response.Length >= 7) )
      {
        CWGenericBase.CWGenericDataType obj = null;

        obj = GetObject(CVARECHOARRAY);
        if(obj != null)
        {
          StringBuilder sb = new StringBuilder();

          int pulse      = 0;
          int cnt        = 0;

          // Layout: pulse count, error flag, 2-byte timestamp, energy, velocity, gain, then 5
          // bytes per pulse. Fields are joined with "|".
          pulse = response[cnt++];
          sb.Append(pulse.ToString() + "|");

          sb.Append(response[cnt++].ToString() + "|");		 // Error flag
          sb.Append(ToolFunctions.MakeWord(response[cnt], response[cnt + 1]).ToString() + "|");	// Sample Timestamp
          cnt += 2;
          sb.Append(response[cnt++].ToString() + "|");		// Energy .(V-2).t
          sb.Append(response[cnt++].ToString() + "|");		// Velocity (m/s)
          sb.Append(response[cnt++].ToString() + "|");		// Gain (100%)

          for (int i = 0; i < pulse; i++)
          {
            // Pulses that don't fully fit in the reply are skipped, so a short reply yields fewer
            // entries than the pulse count.
            if (response.Length >= (7 + ((i+1) * 5)))
            {
              sb.Append(ToolFunctions.MakeWord(response[cnt], response[cnt + 1]).ToString() + "|");		// Transmit Time
              cnt += 2;
              sb.Append(response[cnt++].ToString() + "|");		// Energy .(V-2).t
              sb.Append(response[cnt++].ToString() + "|");		// Velocity (m/s)
              sb.Append(response[cnt++].ToString() + "|");		// Gain (100%)
            }
          }

          // The counter wraps at 127 and is appended last, so the text changes on every read even
          // when the data is the same.
          m_Counter = (byte)((m_Counter + 1) % 128);
          sb.Append(m_Counter.ToString());

          obj.Value = sb.ToString();
        }

        retvalue = true;
      }

      return retvalue;
    }

    #endregion IoLinkBaseCmd overrides
  }
}
