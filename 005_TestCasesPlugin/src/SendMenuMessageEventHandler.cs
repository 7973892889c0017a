/*
 * Declares the handler signature taking a sender and SendMenuMessageEventArgs.
 */
namespace RALNOZA.QTMInterface
{
    public delegate void SendMenuMessageEventHandler(object sender, SendMenuMessageEventArgs e);
}
