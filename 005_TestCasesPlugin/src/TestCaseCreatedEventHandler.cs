/*
 * Declares the handler signature taking a sender and TestCaseCreatedEventArgs.
 */
namespace RALNOZA.QTMInterface
{
    public delegate void TestCaseCreatedEventHandler(object sender, TestCaseCreatedEventArgs e);
}
