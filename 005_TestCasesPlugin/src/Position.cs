namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Indicates the relative position of the test.
    /// </summary>
    public enum Position
    {
        // - Indicates that the test  needs to be inserted as the first test in the folder.
        First,
        // - Indicates that the test  needs to be inserted as the last test in the folder.
        Last,
        // - Inserted as the precedent test to the given destinationIndex.
        PreviousSibling,
        // - Inserted after the test with  given destinationIndex.
        NextSibling
    }
}
