namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Indicates the test part of the condition.
    /// </summary>
    public enum ConditionBasedOn
    {
        // - Based on an input/output/monitor parameter value.
        TestParameterValue = 0,
        // - Based on the test result.
        TestResult = 1,
        // - Based on the Session Level Global Variable.
        GlobalVariable = 2
    }
}
