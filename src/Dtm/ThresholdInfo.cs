/*
 * Holds threshold settings built either from a raw byte block or from a pipe-separated string.
 * Both constructors fill the same fields, and Hashkey holds the string form, so a byte-built
 * object's key can rebuild an equal object through the string constructor. GetThreshold picks one
 * of the ten offsets by beam width.
 */
using System.Text;
using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.Dtm
{
    public class ThresholdInfo
    {
        public readonly int SlopeNear;

        public readonly int DistanceNear;

        public readonly int SlopeFar;

        public readonly int DistanceFar;

        public readonly int[] ThresholdOffset;

        public readonly int Sensitivity;

        public readonly string Hashkey = "";

        public ThresholdInfo(byte[] data)
        {
            // Allocated before the length check, so GetThreshold returns zeros instead of failing
            // on short input.
            ThresholdOffset = new int[10];

            // The 17-byte layout is SlopeNear at 0, DistanceNear at 1 and 2, SlopeFar at 3,
            // DistanceFar at 4 and 5, ten offsets at 6 to 15, and Sensitivity at 16. Shorter data
            // leaves every value zero and Hashkey empty.
            if (data.Length >= 17)
            {
                int ptr = 0;

                SlopeNear = data[ptr++];
                DistanceNear = ToolFunctions.MakeWord(data[ptr], data[ptr + 1]);
                ptr+=2;
                // Longer data has one extra byte after DistanceNear and one after SlopeFar, and it
                // passes the DistanceFar bytes to MakeWord in reverse order.
                if ((data.Length > 17))
                { ptr++; }
                SlopeFar = data[ptr++];

                if (data.Length > 17)
                {
                    ptr++;
                    DistanceFar = ToolFunctions.MakeWord(data[ptr + 1], data[ptr]);
                }
                else
                {
                    DistanceFar = ToolFunctions.MakeWord(data[ptr], data[ptr + 1]);
                }
                ptr+=2;
                StringBuilder sb;

                for (int i = 0; i < 10; i++)
                {
                    ThresholdOffset[i] = data[ptr++];
                }
                Sensitivity = data[ptr++];
                sb = new StringBuilder();
                sb.Append(SlopeNear.ToString());
                sb.Append("|");
                sb.Append(DistanceNear.ToString());
                sb.Append("|");
                sb.Append(SlopeFar.ToString());
                sb.Append("|");
                sb.Append(DistanceFar.ToString());
                sb.Append("|");
                for (int i = 0; i < 10; i++)
                {
                    sb.Append(ThresholdOffset[i].ToString());
                    sb.Append("|");
                }
                sb.Append(Sensitivity.ToString());
                // Uses the same text layout the string constructor reads, so this key can rebuild
                // an equal object.
                Hashkey = sb.ToString();
            }
        }

        public ThresholdInfo(string data)
        {
            string[] items = data.Split('|');
            ThresholdOffset = new int[10];

            // Needs 15 fields. Hashkey keeps the whole input text, including any extra fields.
            if (items.Length >= (4 + 10 + 1))
            {
                int pos = 0;

                Hashkey = data;
                SlopeNear = ToolFunctions.ToInt(items[pos++]);
                DistanceNear = ToolFunctions.ToInt(items[pos++]);
                SlopeFar = ToolFunctions.ToInt(items[pos++]);
                DistanceFar = ToolFunctions.ToInt(items[pos++]);
                for (int i = 0; i < 10; i++)
                {
                    ThresholdOffset[i] = ToolFunctions.ToInt(items[pos++]);
                }
                Sensitivity = ToolFunctions.ToInt(items[pos++]);
            }
        }

        public int GetThreshold(int beamwidth)
        {
            int ret = 0;
            // Maps each block of ten to one offset: 35 gives 3 - 1 = 2, which selects
            // ThresholdOffset[2]. Values below 10, or 110 and above, return 0.
            beamwidth = (beamwidth / 10) - 1;

            if (beamwidth >= 0 && beamwidth < 10)
            {
                ret = ThresholdOffset[beamwidth];
            }
            return ret;
        }
    }
}
