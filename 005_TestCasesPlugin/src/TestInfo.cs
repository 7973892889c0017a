namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Contains test related information.
    /// </summary>
    public struct TestInfo
    {
        // - Name of the test in the tree
        public string CurrTestName;
        // - Name of the test after the update is done on the test tree.
        public string NewTestName;
    }
}
