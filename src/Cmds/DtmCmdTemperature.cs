/*
 * Handles the temperature configuration pair, temperature compensation and working temperature,
 * each carried as one byte. GetCmdData sends one byte for subindex 1 or 2 and both bytes for any
 * other subindex. SetCmdData copies bytes 0 and 1 of the response into the two variables
 * regardless of subindex.
 */
using CWGenericBase;

using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.Cmds
{
    /// <summary>
    /// SSC 3.3: Temperature configuration
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DtmCmdTemperature : DtmBaseCmd
    {
        private const int CVARTEMPERATURECOMPENSATION = 0,
        CVARWORKTEMPERATURE = 1
            ;

        public DtmCmdTemperature(BaseBo bo, ushort iolinkindex, int vartemperaturecompensation, int varworktemperature)
            : base(bo, iolinkindex, CDefinesValues.CUCProgirIndexNA, vartemperaturecompensation, varworktemperature)
        {
        }

        protected override byte[] GetCmdData(byte iolinksubindex)
        {
            byte[] request = null;
            CWGenericDataType var = null;

            int requestindex = 0;

            switch (iolinksubindex)
            {
                case 1: request = new byte[1]; break;
                case 2: request = new byte[1]; break;
                // Every other subindex, 0 included, selects the two-byte full block, and resetting
                // it to 0 lets both conditions below pass.
                default: request = new byte[2]; iolinksubindex = 0; break;
            }

            // See 02.01 Communication begins with the lowest subindex first, and finishes with the highest subindex last.
            if (iolinksubindex == 0 || iolinksubindex == 1)
            {
                var = GetObject(DtmCmdTemperature.CVARTEMPERATURECOMPENSATION);
                // A missing compensation variable leaves requestindex at 0, so a full request
                // carries the working temperature in byte 0 and a zero in byte 1.
                if (var != null)
                    request[requestindex++] = (byte)var.Int;
            }

            if (iolinksubindex == 0 || iolinksubindex == 2)
            {
                var = GetObject(DtmCmdTemperature.CVARWORKTEMPERATURE);
                if (var != null)
                    request[requestindex++] = (byte)var.Int;
            }

            return request;
        }

        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool suceeded = false;

            // At least two bytes are needed; a single-byte response returns false and updates
            // neither variable.
            if (response != null && response.Length >= 2)
            {
                // See 02.01 Communication begins with the lowest subindex first, and finishes with the highest subindex last.
                CWGenericDataType var = null;

                var = GetObject(DtmCmdTemperature.CVARTEMPERATURECOMPENSATION);
                if (var != null)
                    var.Value = response[0];

                var = GetObject(DtmCmdTemperature.CVARWORKTEMPERATURE);
                // Stored as the raw byte value, 0 to 255, with no sign or scaling applied.
                if (var != null)
                    var.Value = response[1];

                suceeded = true;
            }
            return suceeded;
        }
    }
}
