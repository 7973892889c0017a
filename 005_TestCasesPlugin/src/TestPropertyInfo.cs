/*
 * Request to set a named property on the test at testIndex, with a value and a convertToString
 * flag.
 */
namespace RALNOZA.QTMInterface
{
    public struct TestPropertyInfo
    {
        public string testIndex;
        public string propertyName;
        public object value;
        public bool convertToString;
    }
}
