using System.Collections;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents the configurations for the Test Workspace plug-in
    /// </summary>
    public struct WSpaceConfig
    {
        // - File name that would be opened at the start of the application.
        public string alwaysOpenFile;
        // - Indicates whether to open the previous file at the start of the application.
        public bool openPreviousFile;
        // - Indicates whether to automatically sync the tree which is used by the CTST robot server.
        public bool autoSyncTree;
        // - Maximum number of file names to be stored in the recent file list.
        public int recentFileListSize;
        // - Recent file names used.
        public ArrayList recentFileList;
        // - Indicates whether to disable the warning messages.
        public bool suppressWarnings;
        // - Indicates whether to disable the splash screen.
        public bool suppressSplashScreen;
        // - Indicates if the .NET dlls need to be strongly named.
        public bool verifyDllVersion;
        // - Indicates whether double click on the test tree would execute the test.
        public bool doubleClickRunsTest;
        // - Indicates whether the application is minimized at start.
        public bool minimizeAtStartup;
        // - Indicates whether to prompt a message to the user when "Stop" or "Pause" is clicked.
        public bool askBeforeStoppingTree;
        // - Icon size of the Tool bar.
        public string iconSize;
        // - Icon type of the Tool bar.
        public string iconType;
        // - Default location where the debug logs of the tests are stored.
        public string debugWindowSaveLocation;
        // - Default location where the test result Excel files are stored.
        public string testResultsSaveLocation;
        // - Font used to display in the Tree Control.
        public System.Drawing.Font Font;
        // - Indicates the spacing to be used when displaying in the Tree control.
        public double TreeItemMargin;
        // - Indicates if the Debug windows need to be saved when a test is running in Debug mode.
        public bool SaveAllDebugWindows;
        // - Indicates whether to save debug logs when a test fails.
        public bool SaveDebugOnlyOnFail;
        // - Indicates whether the debug logs need to be housed in a sub folder created in the default location.
        public bool SaveInSubFolders;
        // - Indicates whether to show tool tips about the test nodes on the tree.
        public bool ShowToolTips;
        // - Indicates whether the application is used for tracing or not.
        public bool TracingEnabled ;
        //holds the custom start up event to be launched when qspr is run using a test plan
        //i.e. TP GUI, this allows TL's to dictate what should startup (ie when running from TP GUI, we always want to always
        //launch linked results plugin)
        public string CustomLinkAppName;
        public string CustomLinkArgs;
        public string CustomToolTip;
        public bool ShowFailedTests;
        public bool SuppressResultsDialog;
        public sbyte NodeDetailsChoice;
        public bool AllowOperatorRunUnregisteredTrees;
        public bool AllowOperatorAbortTestRun;
        public string CustomStartupEvents;
    }
}
