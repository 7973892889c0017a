namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - File format to be used while saving a test tree
    /// </summary>
    public enum SaveAsFormat
    {
        // - Indicates file format as *.QSPR which is saves the file in xml format
        QSPR=0,
        // - Indicates the file format as *.QSZ which is in compressed xml format
        QSPR_Compressed=1,

        /// <summary>
        /// Indicates the file format as *.QSPR2 which is binary format    
        /// </summary>
        QSPR2=2,
        
        /// <summary>
        /// Indicates there is No preferred format.    
        /// </summary>
        None=3
    }
}
