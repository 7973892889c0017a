namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Indicates whether the condition will be checked before the test is run or after the test is run.
    /// </summary>
    public enum TestConditionType
    {
        // - Condition will be checked before the test is run.
        PreCondition,
        // - Condition will be checked after the test is run.
        PostCondition
    }
}
