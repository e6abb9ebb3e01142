/*
 * Parses a pipe-separated echo record: six header values, then four fields for each echo, which
 * EchoInfo reads. ToString writes the same layout, taking the echo count from the parsed list, so
 * its output parses back to an equal record. Input that is too short leaves values zero or echoes
 * out instead of failing.
 */
using System.Collections.Generic;
using System.Text;
using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.Dtm
{
    public class EchoArray
    {
        public readonly int SelectedIndex;

        public readonly int Distance;

        public readonly int Amplitude;

        public readonly int Quality;

        public readonly int Error;

        public readonly List<EchoInfo> EchoList;

        public EchoArray(string data)
        {
            // array|SelectedIndex|Distance|Amplitude|Quality|Error|EchoArray[array|Distance|Amplitude|Quality|IsSupressed...]

            string[] parts = data.Split('|');
            EchoList = new List<EchoInfo>();
            // With fewer than six fields every value stays zero and the list stays empty.
            if (parts.Length >= 6)
            {
                int pos = 0;
                int arraycount = 0;
                arraycount = ToolFunctions.ToInt(parts[pos++]);
                SelectedIndex = ToolFunctions.ToInt(parts[pos++]);
                Distance = ToolFunctions.ToInt(parts[pos++]);
                Amplitude = ToolFunctions.ToInt(parts[pos++]);
                Quality = ToolFunctions.ToInt(parts[pos++]);
                Error = ToolFunctions.ToInt(parts[pos++]);
                for (int ii = 0; ii < arraycount; ii++)
                {
                    // Echoes are added only while four more fields remain. With a count of 3 but
                    // 14 fields, echo 0 needs 10 fields and echo 1 needs 14, so two echoes are
                    // added and the third is dropped.
                    if (parts.Length >= (6 + ((ii + 1) * 4)))
                    {
                        EchoList.Add(new EchoInfo(parts, pos));
                        // EchoInfo reads from its own copy of pos, so the index has to be moved
                        // past its four fields here.
                        pos += 4;
                    }
                }
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The header count is the parsed list size, which can be lower than the count given in
            // the input.
            sb.Append(EchoList.Count.ToString());
            sb.Append("|");
            sb.Append(SelectedIndex.ToString());
            sb.Append("|");
            sb.Append(Distance.ToString());
            sb.Append("|");
            sb.Append(Amplitude.ToString());
            sb.Append("|");
            sb.Append(Quality.ToString());
            sb.Append("|");
            sb.Append(Error.ToString());
            sb.Append("|");

            foreach (EchoInfo ei in EchoList)
            {
                sb.Append(ei.Distance.ToString());
                sb.Append("|");
                sb.Append(ei.Amplitude.ToString());
                sb.Append("|");
                sb.Append(ei.Quality.ToString());
                sb.Append("|");
                sb.Append(ei.IsSuppressed.ToString());
                // Every echo ends with a separator, so the text ends in an empty field that the
                // parser never reads.
                sb.Append("|");
            }
            return sb.ToString();
        }
    }
}
