namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Indicates test node information that is used to select a test.
    /// </summary>
    public struct SelectNodeInfo
    {
        // - Name of the test to be selected.
        public string TestName;
        // - Indicates whether the name of the test is actual name or the displayed name.
        public bool IsRealName;
        // - Indicates whether to match exact name or part of the test name.
        public bool IsPartialName;
    }
}
