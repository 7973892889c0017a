using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Passes the tree node details to find the index of the next matching node.
    /// </summary>
    public struct GetNextNodeInfo
    {
        // - Index of the tree node to be searched.
        public string currentIndex;
        // - Indicates how to look for the tree node.
        public NextNodePosition nodePosition;
    }
}
