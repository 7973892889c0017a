/*
 * Two-valued expected test outcome: Pass is 0 and Fail is 1.
 */
namespace RALNOZA.QTMInterface
{
    public enum ExpectedResults
    {
        Pass,
        Fail
    }
}
