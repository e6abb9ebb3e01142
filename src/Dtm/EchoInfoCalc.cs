/*
 * Merges repeated readings of one echo: it counts them, tracks the lowest and highest amplitude,
 * keeps the latest amplitude and quality, and keeps the first distance.
 */
namespace SELBERO.PF.UC18GS.Dtm
{
    public class EchoInfoCalc : EchoInfo
    {
        public int MaxAmplitude;

        public int MinAmplitude;

        public int EchoInfoCount;

        public EchoInfoCalc(EchoInfo info)
            : base(info)
        {
            MaxAmplitude = Amplitude;
            MinAmplitude = Amplitude;
            EchoInfoCount = 1;
        }

        /// <summary>
        /// Starting at amplitude 50, adding 70 and then 30 gives max 70, min 30, count 3 and
        /// Amplitude 30. Any added echo with IsSuppressed 0 clears the flag, and later echoes never
        /// set it again.
        /// </summary>
        public void AddEchoInfo(EchoInfo echoinfo)
        {
            // Neuen Wert hinzufuegen
            EchoInfoCount++;
            if (echoinfo.IsSuppressed == 0)
            {
                IsSuppressed = 0;
            }
            if (echoinfo.Amplitude > MaxAmplitude)
            {
                MaxAmplitude = echoinfo.Amplitude;
            }
            else if (echoinfo.Amplitude < MinAmplitude)
            {
                MinAmplitude = echoinfo.Amplitude;
            }

            Amplitude = echoinfo.Amplitude;
            Quality = echoinfo.Quality;
        }
    }
}
