/*
 * Arguments for running a tree: serial number, phone index, DVT and last-SN flags.
 */
namespace RALNOZA.QTMInterface
{
    public struct RunTreeInfo
    {
        public string UUT_SN;
        public int PhoneIndex;
        public bool IsDVT;
        public bool UseLastSN;
    }
}
