/*
 * Callback reply: TestTreeFns reads Message only when Result is true.
 */
namespace RALNOZA.QTMInterface
{
    public struct CallbackResultInfo
    {
        public bool Result;
        public object Message;
    }
}
