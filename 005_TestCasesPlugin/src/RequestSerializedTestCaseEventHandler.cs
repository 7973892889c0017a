/*
 * Declares the handler signature taking a sender and SerializeTestCaseEventArgs.
 */
namespace RALNOZA.QTMInterface
{
    public delegate void RequestSerializedTestCaseEventHandler(object sender, SerializeTestCaseEventArgs e);
}
