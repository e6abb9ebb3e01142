using System.Drawing;
using System.Text;
using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.Dtm
{
    /// <summary>
    /// A suppression zone given by start, amplitude and length; Index is where it sits in its list.
    /// </summary>
    public class SuppressionArea
    {
        public readonly int Index;

        public int StartPoint;

        public int Amplitude;

        public int Length;
        /// <summary>
        /// Drawing state only; it is not copied by the copy constructor and not written by
        /// ToString.
        /// </summary>
        public Rectangle DrawRectangle;

        public SuppressionArea(int index)
        {
            Index = index;
        }

        // Copy Constructor index is new to make sure, that this arae is not bound to the
        // list. This is important to be able to undo the changes, even if they have been
        // written to the device.
        public SuppressionArea(int index, SuppressionArea src)
        {
            Index = index;
            StartPoint = src.StartPoint;
            Amplitude = src.Amplitude;
            Length = src.Length;
        }

        /// <summary>
        /// Expects at least three '|' separated fields; fewer causes an index exception.
        /// </summary>
        public SuppressionArea(int index, string data)
        {
            // startpoint|amplitude|length

            Index = index;
            string[] items = data.Split('|');
            int pos = 0;
            StartPoint = ToolFunctions.ToInt(items[pos++]);
            Amplitude = ToolFunctions.ToInt(items[pos++]);
            Length = ToolFunctions.ToInt(items[pos++]);
        }

        /// <summary>
        /// Writes the same three-field layout that the string constructor reads.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(StartPoint.ToString());
            sb.Append("|");
            sb.Append(Amplitude.ToString());
            sb.Append("|");
            sb.Append(Length.ToString());
            return sb.ToString();
        }
    }
}
