namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Signs that can be used for conditional tests
    /// </summary>
    public enum ConditionSign
    {
        // - '='
        Equals=0,
        // - '!='
        NotEqual=1,
        // - '>'
        GreaterThan=2,
        // - '<'
        LessThan=3,
        // - '>='
        GreaterThanEqual=4,
        // - '<='
        LessThanEqual=5
    }
}
