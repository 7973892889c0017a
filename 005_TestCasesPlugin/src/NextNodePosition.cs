namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Indicates the relative position of the requested node.
    /// </summary>
    public enum NextNodePosition
    {
        NextNode,
        FirstChild,
        LastChild,
        PreviousSibling,
        NextSibling
    }
}
