/*
 * Debug-message operations, numbered zero to five: text, print, clear and save variants.
 */
namespace RALNOZA.QTMInterface
{
    public enum DebugMsgType
    {
        OnTextMsg = 0,
        OnPrintMsg = 1,
        OnClearMsg = 2,
        OnClearAllMsg = 3,
        OnSaveMsg = 4,
        OnSaveAllMsg = 5
    }
}
