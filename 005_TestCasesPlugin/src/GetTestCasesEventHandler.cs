/*
 * Declares the handler signature taking a sender and GetTestCasesEventArgs.
 */
namespace RALNOZA.QTMInterface
{
    public delegate void GetTestCasesEventHandler(object sender, GetTestCasesEventArgs e);
}
