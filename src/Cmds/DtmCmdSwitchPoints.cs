/*
 * Reads and writes two switch points, each a two-byte value with the high byte written first.
 * GetCmdData returns two bytes for subindex 1 or 2 and four bytes holding both points for any
 * other subindex. SetCmdData always decodes both points from a four-byte response, whatever
 * subindex was requested.
 */
using CWGenericBase;

using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.Cmds
{
    /// <summary>
    /// SSC A.5.3: Switch points
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DtmCmdSwitchPoints : DtmBaseCmd
    {
        private const int CVARSWITCHPOINT1 = 0,
        CVARSWITCHPOINT2 = 1
            ;

        public DtmCmdSwitchPoints(BaseBo bo, ushort iolinkindex, int varswitchpoint1, int varswitchpoint2)
            : base(bo, iolinkindex, CDefinesValues.CUCProgirIndexNA, varswitchpoint1, varswitchpoint2)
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
                // Subindex 0 or anything above 2 is treated as a full request and reset to 0, so
                // both blocks below fill the four bytes.
                default: request = new byte[4]; iolinksubindex = 0; break;
            }

            // See 02.01 Communication begins with the lowest subindex first, and finishes with the highest subindex last.
            if (iolinksubindex == 0 || iolinksubindex == 1)
            {
                var = GetObject(DtmCmdSwitchPoints.CVARSWITCHPOINT1);
                // Without the first switch point, requestindex stays at 0, so a full request
                // carries switch point 2 in bytes 0-1 and leaves bytes 2-3 zero.
                if (var != null)
                {
                    int value = var.Int;
                    request[requestindex++] = ToolFunctions.HighByte(value);
                    request[requestindex++] = ToolFunctions.LowByte(value);
                }
            }

            if (iolinksubindex == 0 || iolinksubindex == 2)
            {
                var = GetObject(DtmCmdSwitchPoints.CVARSWITCHPOINT2);
                if (var != null)
                {
                    int value = var.Int;
                    request[requestindex++] = ToolFunctions.HighByte(value);
                    request[requestindex++] = ToolFunctions.LowByte(value);
                }
            }

            return request;
        }

        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool suceeded = false;

            // Responses shorter than four bytes, including a two-byte one, return false without
            // touching either variable.
            if (response != null && response.Length >= 4)
            {
                // See 02.01 Communication begins with the lowest subindex first, and finishes with the highest subindex last.
                CWGenericDataType var = null;

                var = GetObject(DtmCmdSwitchPoints.CVARSWITCHPOINT1);
                if (var != null)
                    var.Value = ToolFunctions.MakeWord(response[0], response[1]);

                var = GetObject(DtmCmdSwitchPoints.CVARSWITCHPOINT2);
                if (var != null)
                    var.Value = ToolFunctions.MakeWord(response[2], response[3]);

                suceeded = true;
            }
            return suceeded;
        }
    }
}
