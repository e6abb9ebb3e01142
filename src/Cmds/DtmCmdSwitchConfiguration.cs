using CWGenericBase;

using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.Cmds
{
    /// <summary>
    /// SSC 1.2: Switch configuration
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DtmCmdSwitchConfiguration : DtmBaseCmd
    {
        /// <summary>
        /// Slot numbers passed to GetObject; they follow the order of the variable ids handed to
        /// the base constructor, so polarity, switch mode and hysteresis must stay in that order.
        /// </summary>
        private const int CVARPOLARITY = 0,
        CVARSWICHMODE = 1,
        CVARHYSTERESIS = 2
            ;

        /// <summary>
        /// The three variable ids are passed to the base in slot order, with CUCProgirIndexNA in the place of
        /// a second index.
        /// </summary>
        public DtmCmdSwitchConfiguration(BaseBo bo, ushort iolinkindex, int varpolarity, int varswitchmode, int varhysteresis)
            : base(bo, iolinkindex, CDefinesValues.CUCProgirIndexNA, varpolarity, varswitchmode, varhysteresis)
        {
        }

        /// <summary>
        /// Builds the write payload for one subindex (1 to 3), or for the whole record on any other
        /// value. Example: subindex 3 gives two bytes, hysteresis high byte then low byte.
        /// </summary>
        protected override byte[] GetCmdData(byte iolinksubindex)
        {
            byte[] request = null;
            CWGenericDataType var = null;

            int requestindex = 0;

            switch (iolinksubindex)
            {
                case 1: request = new byte[1]; break;
                case 2: request = new byte[1]; break;
                case 3: request = new byte[2]; break;
                // Any unknown subindex, 0 included, is treated as the full record: 1 + 1 + 2 = 4
                // bytes.
                default: request = new byte[4]; iolinksubindex = 0; break;
            }

            // See 02.01 Communication begins with the lowest subindex first, and finishes with the highest subindex last.
            if (iolinksubindex == 0 || iolinksubindex == 1)
            {
                var = GetObject(DtmCmdSwitchConfiguration.CVARPOLARITY);
                // A missing variable leaves its bytes at zero, and the bytes after it shift
                // forward, because requestindex only advances when a value is written.
                if (var != null)
                    request[requestindex++] = (byte)var.Int;
            }
            if (iolinksubindex == 0 || iolinksubindex == 2)
            {
                var = GetObject(DtmCmdSwitchConfiguration.CVARSWICHMODE);
                if (var != null)
                    request[requestindex++] = (byte)var.Int;
            }
            if (iolinksubindex == 0 || iolinksubindex == 3)
            {
                var = GetObject(DtmCmdSwitchConfiguration.CVARHYSTERESIS);
                if (var != null)
                {
                    // Hysteresis goes out big-endian, high byte first. Example: 300 becomes 0x01,
                    // 0x2C.
                    request[requestindex++] = ToolFunctions.HighByte(var.Int);
                    request[requestindex++] = ToolFunctions.LowByte(var.Int);
                }
            }

            return request;
        }

        /// <summary>
        /// Decodes the full 4-byte record whatever subindex is given. A shorter or null buffer
        /// returns false and changes no variable.
        /// </summary>
        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool suceeded = false;

            if (response != null && response.Length >= 4)
            {
                // See 02.01 Communication begins with the lowest subindex first, and finishes with the highest subindex last.
                CWGenericDataType var = null;

                var = GetObject(DtmCmdSwitchConfiguration.CVARPOLARITY);
                if (var != null)
                    var.Value   = response[0];

                var = GetObject(DtmCmdSwitchConfiguration.CVARSWICHMODE);
                if (var != null)
                    var.Value   = response[1];

                var = GetObject(DtmCmdSwitchConfiguration.CVARHYSTERESIS);
                if (var != null)
                    var.Value   = ToolFunctions.MakeWord(response[2], response[3]);

                suceeded = true;
            }
            return suceeded;
        }
    }
}
