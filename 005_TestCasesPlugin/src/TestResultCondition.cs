namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Indicates the test result as a condition’s result.
    /// </summary>
    public enum TestResultCondition
    {
        // - The test has Failed its execution result.
        Failed,
        // - The test has Passed its execution result.
        Passed
    }   
}
