/*
 * Builds and parses the extended switch configuration record: reflector offset, off-delay time and
 * on-delay time as two-byte values, and error mode as one byte. GetCmdData packs either the one
 * field chosen by subindex or all four fields in a seven-byte block. SetCmdData always reads the
 * full seven-byte layout back into the same variables. Both reach the variables through GetObject
 * with the slot constants, whose order matches the constructor's arguments.
 */
using CWGenericBase;

using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.Cmds
{
    /// <summary>
    /// SSC 1.2: Switch configuration
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DtmCmdSwitchConfigurationExtended : DtmBaseCmd
    {
        /// <summary>
        /// Slot positions of the variables handed to the base constructor, so changing one means
        /// changing the argument order there too.
        /// </summary>
        private const int CVARREFLECTOROFFSET = 0,
        CVAROFFDELAYTIME = 1,
        CVARONDELAYTIME = 2,
        CVARERRORMODE = 3
        ;

        public DtmCmdSwitchConfigurationExtended(BaseBo bo, ushort iolinkindex, int varreflectoroffset, 
            int varOffDelay, int varOnDelayTime, int varerrormode)
            : base(bo, iolinkindex, CDefinesValues.CUCProgirIndexNA, varreflectoroffset, varOffDelay, varOnDelayTime, varerrormode)
        {
        }

        protected override byte[] GetCmdData(byte iolinksubindex)
        {
            byte[] request = null;
            CWGenericDataType var = null;
            int requestindex = 0;

            switch (iolinksubindex)
            {
                case 1: request = new byte[2]; break;
                case 2: request = new byte[2]; break;
                case 3: request = new byte[2]; break;
                case 4: request = new byte[1]; break;
                // Any subindex other than 1 to 4, including 0, becomes a full request of 2+2+2+1 =
                // 7 bytes. The subindex is reset to 0 so every block below runs.
                default: request = new byte[7]; iolinksubindex = 0; break;
            }

            if (iolinksubindex == 0 || iolinksubindex == 1)
            {
                var = GetObject(DtmCmdSwitchConfigurationExtended.CVARREFLECTOROFFSET);
                // A missing variable writes nothing and requestindex does not advance, so later
                // fields move forward and the trailing bytes stay zero. For example, with no
                // reflector offset a full block carries off-delay in bytes 0-1, on-delay in 2-3
                // and error mode in 4, and bytes 5-6 stay zero.
                if (var != null)
                {
                    request[requestindex++] = ToolFunctions.HighByte(var.Int);
                    request[requestindex++] = ToolFunctions.LowByte(var.Int);
                }
            }

            if (iolinksubindex == 0 || iolinksubindex == 2)
            {
                var = GetObject(DtmCmdSwitchConfigurationExtended.CVAROFFDELAYTIME);
                if (var != null)
                {
                    request[requestindex++] = ToolFunctions.HighByte(var.Int);
                    request[requestindex++] = ToolFunctions.LowByte(var.Int);
                }
            }
            if (iolinksubindex == 0 || iolinksubindex == 3)
            {
                var = GetObject(DtmCmdSwitchConfigurationExtended.CVARONDELAYTIME);
                if (var != null)
                {
                    request[requestindex++] = ToolFunctions.HighByte(var.Int);
                    request[requestindex++] = ToolFunctions.LowByte(var.Int);
                }
            }
            if (iolinksubindex == 0 || iolinksubindex == 4)
            {
                var = GetObject(DtmCmdSwitchConfigurationExtended.CVARERRORMODE);
                if (var != null)
                    request[requestindex++] = (byte)var.Int;
            }

            return request;
        }

        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool suceeded = false;

            // The subindex is not consulted here: the response is always decoded as the full
            // seven-byte layout, so anything shorter returns false and leaves every variable
            // unchanged.
            if (response != null && response.Length >= 7)
            {
                // See 02.01 Communication begins with the lowest subindex first, and finishes with the highest subindex last.
                CWGenericDataType var = null;
                var = GetObject(DtmCmdSwitchConfigurationExtended.CVARREFLECTOROFFSET);
                // The offset and both delay words are stored as float, while error mode keeps the
                // raw byte.
                if (var != null)
                    var.Value = (float)ToolFunctions.MakeWord(response[0], response[1]);
                var = GetObject(DtmCmdSwitchConfigurationExtended.CVAROFFDELAYTIME);
                if (var != null)
                    var.Value = (float)ToolFunctions.MakeWord(response[2], response[3]);
                var = GetObject(DtmCmdSwitchConfigurationExtended.CVARONDELAYTIME);
                if (var != null)
                    var.Value = (float)ToolFunctions.MakeWord(response[4], response[5]);
                var = GetObject(DtmCmdSwitchConfigurationExtended.CVARERRORMODE);
                if (var != null)
                    var.Value = response[6];

                suceeded = true;
            }
            return suceeded;
        }
    }
}
