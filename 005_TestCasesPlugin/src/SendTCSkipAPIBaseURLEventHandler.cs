/*
 * Declares the handler signature taking a sender and SendTCSkipAPIBaseURLEventArgs.
 */
namespace RALNOZA.QTMInterface
{
    public delegate void SendTCSkipAPIBaseURLEventHandler(object sender, SendTCSkipAPIBaseURLEventArgs e);
}
