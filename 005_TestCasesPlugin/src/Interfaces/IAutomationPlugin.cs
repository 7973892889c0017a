/*
 * Contract for automation plugins that receive test messages as untyped objects.
 */
namespace RALNOZA.QTMInterface.Interfaces
{
    public interface IAutomationPlugin
    {
        void OnTestMessageRecieved(object message);
    }
}
