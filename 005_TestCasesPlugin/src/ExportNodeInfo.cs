using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Contains information gets exported to a xml file
    /// </summary>
    public struct ExportNodeInfo
    {
        // - Test Index of the test to be exported.
        public string testIndex;
        // - Full path of the file to be exported
        public string filePath;
        // - Indicates whether the properties of a container/test needs to be exported.
        public bool includeProperties;
        // - Indicates whether the parameters of a container/test needs to be exported.
        public bool includeParameters;
        // - Indicates whether the global vars of a container/test needs to be exported.
        public bool includeGlobalVals;
        // - Indicates whether the notes of a container/test needs to be exported.
        public bool includeNotes;
        // - Indicates whether the loop info of a container/test needs to be exported.
        public bool includeLoop;
    
    }
}
