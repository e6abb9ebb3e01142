using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.DeviceDescription
{
    /// <summary>
    /// Defines the possible output kind for devices with two outputs. 
    /// For device with one output, the possible output kinds are switch or analog.
    /// </summary>
    public enum enumOutputKind
    {
        /// <summary>
        /// Used when an output is neither switching nor analog.
        /// </summary>
        None,
        Switch,
        Analog
    }
}
