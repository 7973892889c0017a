using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents test container information.
    /// </summary>
    public struct TestContainerInfo
    {
        // - Name of the test container.
        public string FileName;
        // - Folder version of the container.
        public string Version;
    }
}
