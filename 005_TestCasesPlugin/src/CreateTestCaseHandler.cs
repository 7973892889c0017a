/*
 * Declares the handler signature taking a sender and CreateTestCaseEventArgs.
 */
namespace RALNOZA.QTMInterface
{
    public delegate void CreateTestCaseHandler(object sender, CreateTestCaseEventArgs e);
}
