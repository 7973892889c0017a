/*
 * Delegate signature for parameter-change events, taking the sender and ParamChangedEventArgs.
 */
namespace RALNOZA.QTMInterface
{
    public delegate void ParameterChangedHandler(object sender, ParamChangedEventArgs e);
}
