using System;
using System.Collections.Generic;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Global variables of a single serial number.
    /// </summary>
    [Serializable()]
    public struct SNGVData
    {
        // - Serial number of the device.
        public string SN;
        // - Set of global variables.
        public List<Object> GlobalVariables;
    }
}
