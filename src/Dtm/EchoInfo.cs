/*
 * Holds one echo as four integers, read either from consecutive text fields or copied from another
 * echo.
 */
using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.Dtm
{
    public class EchoInfo
    {
        public int Distance;

        public int Amplitude;

        public int Quality;

        public int IsSuppressed;

        /// <summary>
        /// Reads items[pos] to items[pos + 3]. The caller must make sure four fields remain and
        /// must advance its own index.
        /// </summary>
        public EchoInfo(string[] items, int pos)
        {
            Distance = ToolFunctions.ToInt(items[pos++]);
            Amplitude = ToolFunctions.ToInt(items[pos++]);
            Quality = ToolFunctions.ToInt(items[pos++]);
            IsSuppressed = ToolFunctions.ToInt(items[pos++]);
        }

        public EchoInfo(EchoInfo info)
        {
            Distance = info.Distance;
            Amplitude = info.Amplitude;
            Quality = info.Quality;
            IsSuppressed = info.IsSuppressed;
        }
    }
}
