/*
 * Encodes and decodes the seven echo-evaluation parameters as an eight-byte IO-Link record. The
 * first six settings take one byte each at offsets 0 to 5, and the skip time fills the last two
 * bytes. A subindex from 1 to 7 writes only the matching field. Any other subindex writes the
 * whole record. Reads always decode all eight bytes. Generic objects are addressed by position 0
 * to 6, in the order the constructor passes them.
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
  public class DtmCmdEcho : DtmBaseCmd
  {
    private const int CVARECHOSELECT = 0;
    private const int CVARNOECHOMODE = 1;
    private const int CVAREVALUATIONMETHOD = 2;
    private const int CVARMXN = 3;
    private const int CVARWEIGHT = 4;
    private const int CVARDEVIATION = 5;
    private const int CVARSKIPTIME = 6;

    public DtmCmdEcho(BaseBo bo, UInt16 iolinkindex, 
                      int varechoselect, int varnoechomode, int varevaluationmethod, int varmxn, int varweight, int vardeviation, int varskiptime)
      : base(bo, iolinkindex, CDefinesValues.CUCProgirIndexNA, 
                        varechoselect, varnoechomode, varevaluationmethod, varmxn, varweight, vardeviation, varskiptime)
		{
		}

    #region IoLinkBaseCmd overrides

    protected override Byte[] GetCmdData(Byte iolinksubindex)
		{
      Byte[] data = null;
			CWGenericBase.CWGenericDataType obj = null;
      int cnt = 0;

      // Subindices 1 to 6 are one-byte settings and 7 is the two-byte skip time. Anything else
      // becomes a full write of 1×6 + 2 = 8 bytes, with the subindex replaced by CSUBINDEX_NA.
      if ( (iolinksubindex >= 1) && (iolinksubindex <= 6) )
      {
        data = new Byte[1];
      }
      else if ( iolinksubindex == 7)
      {
        data = new Byte[2];
      }
      else
      {
        data = new Byte[8];
        iolinksubindex = CDefinesValues.CSUBINDEX_NA;
      }

      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 1) )
      {
        obj = GetObject(CVARECHOSELECT);		// Echo Selection
        // The cast keeps only the low 8 bits of the integer value. A missing object leaves its
        // byte 0 and does not advance cnt.
        if (obj != null) data[cnt++] = (byte)obj.Int;
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 2) )
      {
        obj = GetObject(CVARNOECHOMODE);		// No Echo Mode
        if (obj != null) data[cnt++] = (byte)obj.Int;
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 3) )
      {
        obj = GetObject(CVAREVALUATIONMETHOD);	// Evaluation Method
        if (obj != null) data[cnt++] = (byte)obj.Int;
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 4) )
      {
        obj = GetObject(CVARMXN);		// MXn Calculation
        if (obj != null) data[cnt++] = (byte)obj.Int;
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 5) )
      {
        obj = GetObject(CVARWEIGHT);		// Weight
        if (obj != null) data[cnt++] = (byte)obj.Int;
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 6) )
      {
        obj = GetObject(CVARDEVIATION);		// Deviation
        if (obj != null) data[cnt++] = (byte)obj.Int;
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 7) )
      {
        obj = GetObject(CVARSKIPTIME);		// Skip Time
        if (obj != null)
        {
          // The skip time is written with HighByte first and LowByte second. SetCmdData reads it
          // back from the same two positions with MakeWord(response[6], response[7]).
          data[cnt++] = ToolFunctions.HighByte(obj.Int);
          data[cnt++] = ToolFunctions.LowByte(obj.Int);
        }
      }

      return data;
		}

		protected override bool SetCmdData(Byte iolinksubindex, Byte[] response)
		{
      bool retvalue = false;

			// Needs the full eight bytes whatever subindex is given. Each field is read from a
			// fixed offset, and true is returned even if some objects are missing.
			if( (response != null) && (response.Length >= 8) )
			{
				CWGenericBase.CWGenericDataType obj = null;

				obj = GetObject(CVARECHOSELECT);
				if (obj != null ) obj.Value = response[0];		// Echo Selection

				obj = GetObject(CVARNOECHOMODE);
				if (obj != null ) obj.Value = response[1];		// No Echo Mode

				obj = GetObject(CVAREVALUATIONMETHOD);
				if (obj != null ) obj.Value = response[2];		// Evaluation Method

				obj = GetObject(CVARMXN);
				if (obj != null ) obj.Value = response[3];		// MXn Calculation

				obj = GetObject(CVARWEIGHT);
				if (obj != null ) obj.Value = response[4];		// Weight

				obj = GetObject(CVARDEVIATION);
				if (obj != null ) obj.Value = response[5];		// Deviation

				obj = GetObject(CVARSKIPTIME);
				if (obj != null ) obj.Value = ToolFunctions.MakeWord(response[6], response[7]);		// Skip Time

				retvalue = true;
			}

			return retvalue;
		}
    #endregion IoLinkBaseCmd overrides
  }
}
