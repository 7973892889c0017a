namespace RALNOZA.QTMInterface.Business_Objects
{
    /// <summary>
    /// Represents a Test Case passed between QTM and the Test Cases plug-in.
    /// </summary>
    public class TestCaseMaster
    {
    }
}
