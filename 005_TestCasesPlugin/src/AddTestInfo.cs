namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Contains information for adding an existing test from the "Tests" folder to the test tree.
    /// </summary>
    public struct AddTestInfo
    {
        // - Name of the test you want to add to the tree.
        public string realName;
        // - Indicates the index where you want to insert the test.
        public string destinationIndex;
        // - Pass a value if you want to give a new name to the test before insertion.
        public string newTestName;
        // - Indicates the relative position details of the destinationIndex. Will be the index position of where the test is inserted.
        public Position position;
    }
}
