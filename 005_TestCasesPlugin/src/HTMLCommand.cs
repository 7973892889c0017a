/*
 * Commands for an HTML view: navigate is 0 and refresh is 1.
 */
namespace RALNOZA.QTMInterface
{
    public enum HTMLCommand
    {
        HTML_NAVIGATE,
        HTML_REFRESH
    }
}
