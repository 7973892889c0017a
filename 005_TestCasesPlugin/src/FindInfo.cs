using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents the tree node properties to be matched while finding the tree node.
    /// </summary>
    public struct FindInfo
    {
        // - String which needs to matched with a tree node.
        public string SearchText;
        // - Indicates whether the entire string needs to be matched or only a part of it.
        public bool MatchWholeWordOnly;
        // - Indicates whether the search needs to be case sensitive.
        public bool MatchCase;
        // - Indicates the direction of search.
        public bool DirectionUp;
    }
}
