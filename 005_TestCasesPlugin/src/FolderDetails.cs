namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Contains testtree folder specific additional properties.
    /// </summary>
    public struct FolderDetails
    {
        // - Indicates whether this folder will have a different sheet in the test results Excel file.
        public bool StartNewSheet;
        // - Indicates whether this folder will be excluded from OnPostProcessTest event handler processing.
        public bool IgnoreDataCollection;
        // - Number of tests in the folder.
        public int NumberOfTests;
        // - Indicates whether this folder is inside a loop.
        public bool isLoopFolder;
    }
}
