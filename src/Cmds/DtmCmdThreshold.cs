/*
 * Decodes threshold information from a response of at least 17 bytes into a single variable, and
 * overrides only SetCmdData.
 */
using CWGenericBase;

using SELBERO.DTM.BusinessObject;
using SELBERO.PF.UC18GS.Dtm;

namespace SELBERO.PF.UC18GS.Cmds
{
    /// <summary>
    /// SSC 6.1.1: Threshold information
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DtmCmdThreshold : DtmBaseCmd
    {
        private const int CVARTHRESHOLD = 0;

        /// <summary>
        /// Unlike the other commands, this one lets the caller supply its own ucprogirindex instead
        /// of the not-applicable value.
        /// </summary>
        public DtmCmdThreshold(BaseBo bo, ushort iolinkindex, ushort ucprogirindex, int varthreshold)
            : base(bo, iolinkindex, ucprogirindex, varthreshold)
        {
        }

        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool suceeded = false;

            if (response != null && response.Length >= 17)
            {
                CWGenericDataType var = null;
                var = GetObject(DtmCmdThreshold.CVARTHRESHOLD);
                // The whole response is handed to ThresholdInfo, and only its Hashkey is stored in
                // the variable.
                if(var != null)
                    var.Value = new ThresholdInfo(response).Hashkey;
                suceeded = true;
            }
            return suceeded;
        }
    }
}
