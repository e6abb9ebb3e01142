using SELBERO.DTM.General;

namespace SELBERO.PF.UC18GS.General
{
    /// <summary>
    /// Defines the diagram size direction enumeration.
    /// </summary>
    public enum enumSizeDirection
    {
        /// <summary>
        /// Directions run clockwise from North in steps of one.
        /// </summary>
        North = 0,
        NorthEast = 1,
        East = 2,
        SouthEast = 3,
        South = 4,
        SouthWest = 5,
        West = 6,
        NorthWest = 7,
        /// <summary>
        /// Max is an alias of the last direction, so a loop from 0 to Max inclusive covers all
        /// eight.
        /// </summary>
        Max = NorthWest
    }
}
