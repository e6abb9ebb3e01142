/*
 * Converts between a text object and UTF-8 bytes. A data length of 0 keeps the text at its natural
 * length. A positive length fixes the byte count, padding with spaces on write and trimming
 * trailing whitespace on read.
 */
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
  [ComVisible(false)]
  public class DtmCmdString : DtmBaseCmd
  {
    /// <summary>
    /// Zero means variable length; set only by the second constructor.
    /// </summary>
    private int m_Datalength = 0;

    public DtmCmdString(BaseBo bo, UInt16 iolinkindex, ushort ucprogirindex, int var)
      : base(bo, iolinkindex, ucprogirindex, var)
    {
    }

    public DtmCmdString(BaseBo bo, int datalength, UInt16 iolinkindex, ushort ucprogirindex, int var)
      : base(bo, iolinkindex, ucprogirindex, var)
    {
      m_Datalength = datalength;
    }

    #region IoLinkBaseCmd overrides

    protected override Byte[] GetCmdData(Byte iolinksubindex)
    {
      Byte[] data = null;
      CWGenericBase.CWGenericDataType obj = null;

      obj = GetObject(0);		// ISDU single alphanumeric
      if (obj != null)
      {
        // If object 0 is missing, no bytes are built and null is returned.
        data = Encoding.UTF8.GetBytes(obj.String);

        if (m_Datalength > 0)
        {
          Byte[] newdata = data;
          data = new Byte[m_Datalength];

          // Copies at most m_Datalength bytes. The second loop starts at the text's byte length
          // and fills the rest with 32, so "AB" with length 4 becomes 41 42 20 20 in hex.
          for (int i = 0; i < ((newdata.Length < m_Datalength) ? newdata.Length : m_Datalength); i++)
          {
            data[i] = newdata[i];
          }
          for (int i = newdata.Length; i < m_Datalength; i++)
          {
            data[i] = 32;		// space
          }
        }
      }

      return data;
    }

    protected override bool SetCmdData(Byte iolinksubindex, Byte[] response)
    {
      bool retvalue = false;

      if ( response != null )
      {
        CWGenericBase.CWGenericDataType obj = null;

        obj = GetObject(0);
        if ( obj != null )
        {
          if ( m_Datalength == 0 )
          {
            obj.Value = Encoding.UTF8.GetString(response);
          }
          else
          {
            // TrimEnd also strips the padding spaces added on write, so "AB" sent at length 4
            // reads back as "AB".
            obj.Value = Encoding.UTF8.GetString(response).TrimEnd();
          }

          retvalue = true;
        }
      }

      return retvalue;
    }
    #endregion IoLinkBaseCmd overrides
  }
}
