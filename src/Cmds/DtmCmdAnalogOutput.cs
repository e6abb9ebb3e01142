/*
 * Encodes and decodes the nine analog-output parameters, bound to generic data objects by position
 * 0 to 8, as one byte each. Mode and type fields are copied as plain bytes. Current and voltage
 * values are sent as tenths, so a value of 20.5 travels as 205. A subindex from 1 to 9 moves just
 * that field; any other subindex writes the whole nine-byte record. Reads always decode the full
 * record. The command has no UCProgIr index, so it runs only over IO-Link.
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
  public class DtmCmdAnalogOutput : DtmBaseCmd
  {
    private const int CVAROUTPUTTYPE = 0;
    private const int CVAROUTPUTMODE = 1;
    private const int CVARCURRENTLOW = 2;
    private const int CVARCURRENTHIGH = 3;
    private const int CVARVOLTAGELOW = 4;
    private const int CVARVOLTAGEHIGH = 5;
    private const int CVARERRORMODE = 6;
    private const int CVARERRORCURRENT = 7;
    private const int CVARERRORVOLTAGE = 8;

    public DtmCmdAnalogOutput(BaseBo bo, UInt16 iolinkindex, int varoutputtype, int varoutputmode, int varcurrentlow, int varcurrenthigh,
                                          int varvoltagelow, int varvoltagehigh, int varerrormode, int varerrorcurrent, int varerrorvoltage)
      : base(bo, iolinkindex, CDefinesValues.CUCProgirIndexNA, varoutputtype, varoutputmode, varcurrentlow, varcurrenthigh,
                                          varvoltagelow, varvoltagehigh, varerrormode, varerrorcurrent, varerrorvoltage )
    {
    }

    #region IoLinkBaseCmd overrides

    protected override Byte[] GetCmdData(Byte iolinksubindex)
    { 
      Byte[] data = null;
      CWGenericBase.CWGenericDataType obj = null;
      int cnt = 0;

      // Subindices 1 to 9 each select a single one-byte field; any other value is treated as a
      // full-record write and replaced by CSUBINDEX_NA so that every block below runs.
      if ( (iolinksubindex >= 1) && (iolinksubindex <= 9) )
      {
        data = new Byte[1];
      }
      else
      {
        data = new Byte[9];
        iolinksubindex = CDefinesValues.CSUBINDEX_NA;
      }

      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 1) )
      {
        obj = GetObject(CVAROUTPUTTYPE);		// AO Output Type
        if (obj != null) data[cnt++] = obj.Byte;
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 2) )
      {
        obj = GetObject(CVAROUTPUTMODE);		// AO Output Mode
        if (obj != null) data[cnt++] = obj.Byte;
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 3) )
      {
        obj = GetObject(CVARCURRENTLOW);		// AO Current Low
        // The value times 10 is rounded by Convert.ToByte, so 12.34 gives 123. Results outside 0
        // to 255, such as 25.6, throw; the catch leaves that byte 0 and cnt still advances, so
        // later fields keep their offsets.
        if (obj != null) { try { data[cnt] = Convert.ToByte(obj.Float * 10); } catch { } cnt++; }
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 4) )
      {
        obj = GetObject(CVARCURRENTHIGH);		// AO Current High
        if (obj != null) { try { data[cnt] = Convert.ToByte(obj.Float * 10); } catch { } cnt++; }
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 5) )
      {
        obj = GetObject(CVARVOLTAGELOW);		// AO Voltage Low
        if (obj != null) { try { data[cnt] = Convert.ToByte(obj.Float * 10); } catch { } cnt++; }
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 6) )
      {
        obj = GetObject(CVARVOLTAGEHIGH);		// AO Voltage High
        if (obj != null) { try { data[cnt] = Convert.ToByte(obj.Float * 10); } catch { } cnt++; }
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 7) )
      {
        obj = GetObject(CVARERRORMODE);		// AO Error Mode
        if (obj != null) data[cnt++] = obj.Byte;
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 8) )
      {
        obj = GetObject(CVARERRORCURRENT);		// AO Error Current
        if (obj != null) { try { data[cnt] = Convert.ToByte(obj.Float * 10); } catch { } cnt++; }
      }
      if ( (iolinksubindex == CDefinesValues.CSUBINDEX_NA) || (iolinksubindex == 9) )
      {
        obj = GetObject(CVARERRORVOLTAGE);		// AO Error Voltage
        if (obj != null) { try { data[cnt] = Convert.ToByte(obj.Float * 10); } catch { } cnt++; }
      }

      return data;
    }

    /// <summary>
    /// Needs at least nine bytes whatever subindex is given, and decodes fixed offsets 0 to 8.
    /// Scaled fields become 0.1 times the byte, so 205 reads back as 20.5. Returns true once the
    /// length check passes, even if some objects are missing.
    /// </summary>
    protected override bool SetCmdData(Byte iolinksubindex, Byte[] response)
    {
      bool retvalue = false;

      if ( (response != null) && (response.Length >= 9) )
      {
        CWGenericBase.CWGenericDataType obj = null;

        obj = GetObject(CVAROUTPUTTYPE);
        if (obj != null ) obj.Value = response[0];	// AO Output Type

        obj = GetObject(CVAROUTPUTMODE);
        if (obj != null ) obj.Value = response[1];	// AO Output Mode

        obj = GetObject(CVARCURRENTLOW);
        if (obj != null ) obj.Value = 0.1 * response[2];	// AO Current Low

        obj = GetObject(CVARCURRENTHIGH);
        if (obj != null ) obj.Value = 0.1 * response[3];	// AO Current High
        
        obj = GetObject(CVARVOLTAGELOW);
        if (obj != null ) obj.Value = 0.1 * response[4];	// AO Voltage Low
        
        obj = GetObject(CVARVOLTAGEHIGH);
        if (obj != null ) obj.Value = 0.1 * response[5];	// AO Voltage High
        
        obj = GetObject(CVARERRORMODE);
        if (obj != null ) obj.Value = response[6];	// AO Error Mode
        
        obj = GetObject(CVARERRORCURRENT);
        if (obj != null ) obj.Value = 0.1 * response[7];	// AO Error Current
        
        obj = GetObject(CVARERRORVOLTAGE);
        if (obj != null ) obj.Value = 0.1 * response[8];	// AO Error Voltage

        retvalue = true;
      }

      return retvalue;
    }
    #endregion IoLinkBaseCmd overrides
  }
}
