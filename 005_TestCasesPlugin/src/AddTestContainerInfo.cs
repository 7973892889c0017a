using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Contains information for adding a test container
    /// </summary>
    public struct AddTestContainerInfo
    {
        // - Path of the container to which you want to add the new container.
        public string containerPath;
        // - Type of the container you want to add.
        public QTMTestTypes testType;
    }
}
