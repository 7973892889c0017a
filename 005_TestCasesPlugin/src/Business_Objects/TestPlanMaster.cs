namespace RALNOZA.QTMInterface.Business_Objects
{
    /// <summary>
    /// Represents a Test Plan passed between QTM and the Test Cases plug-in.
    /// </summary>
    public class TestPlanMaster
    {
    }
}
