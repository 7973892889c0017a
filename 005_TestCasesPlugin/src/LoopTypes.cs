/*
 * Loop modes with fixed numeric values; LoopInfo stores one in LoopType.
 */
namespace RALNOZA.QTMInterface
{
    public enum LoopTypes
    {
        None=0,
        Forever=1,
        CountDown=2,
        ParameterValue=3,
        Sequence=4
    }
}
