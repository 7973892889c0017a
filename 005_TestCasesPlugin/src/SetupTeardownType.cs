/*
 * Marks a test as setup, teardown or neither; Neither is the default zero value.
 */
namespace RALNOZA.QTMInterface
{
    public enum SetupTeardownType
    {
        Neither,
        Setup,
        TearDown
    }
}
