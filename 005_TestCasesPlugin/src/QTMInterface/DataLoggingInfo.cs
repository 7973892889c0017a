/*
 * Data-logging settings for a test or parameter; its name strings start empty, not null.
 */
namespace RALNOZA.QTMInterface
{
    public class DataLoggingInfo
    {
        public bool Enable;
        public bool IsTestIndex;
        public string TestName = "";
        public string ParamName = "";
    }
}
