namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Indicates the value type to which the condition will be checked 
    /// - Constaint, Lower Limit, Upper Limit, Global Variable
    /// </summary>
    public enum ConditionValueType
    {
        Constant=0,
        GlobalVariable=1,
        LowerLimit=2,
        UpperLimit=3
    }
}
