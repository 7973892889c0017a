/*
 * Print-message options with implicit values: header, row and filter-column information.
 */
namespace RALNOZA.QTMInterface
{
    public enum PrintMsgOptions
    {
        HeaderInfo,
        RowInfo,
        FilterColInfo
    }
}
