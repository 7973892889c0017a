/*
 * Declares the handler signature taking a sender and TestPlanCreatedEventArgs.
 */
namespace RALNOZA.QTMInterface
{ 
    public delegate void TestPlanCreatedEventHandler(object sender, TestPlanCreatedEventArgs e);
}
