/*
 * Tells whether a DLL path changed and carries both the old and new paths.
 */
namespace RALNOZA.QTMInterface
{
    public struct DllLoadedDetails
    {
        public bool DllPathUpdated;
        public string oldPath;
        public string newPath;
    }
}
