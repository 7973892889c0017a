namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents the required directory or file information.
    /// </summary>
    public struct RunTimeConfigInfo
    {
        // - Directory where all the log/debug files are stored.
        public string logDirectory;
        // - Directory where all the configuration files are stored.
        public string configDirectory;
        // - Directory where all the plug-in files are stored.
        public string pluginsDirectory;
        // - Directory where all the trace message files are stored.
        public string traceMsgDirectory;
        // - Directory where all the tool files are stored.
        public string toolsDirectory;
        // - Directory where all the style sheets are stored.
        public string styleSheetsDirectory;
        // - Directory where the sample test trees are stored.
        public string samplesDirectory;
        // - Directory where all the Excel template files are stored. This is required for creating the test results Excel file.
        public string xlTemplatesDirectory;
        // - Temporary directory.
        public string tempDirectory;
        // - Directory where the help file is located.
        public string helpDirectory;
        // - Indicates the default file format.
        public string fileFormat;
    }
}
