/*
 * Declares the handler signature taking a sender and LoadTestPlanEventArgs.
 */
namespace RALNOZA.QTMInterface
{
    public delegate void LoadTestPlanEventHandler(object sender, LoadTestPlanEventArgs e);
}
