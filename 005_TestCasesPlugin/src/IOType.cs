using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents the IO Type of the variable.
    /// </summary>
    public enum IOType
    {
        // - A general data that is used as an input to a test.
        Input=0,
        // - General data that is obtained as an output from a test.
        Output=1,
        // - General data that indicates monitoring information about a test.
        Monitor=2,
        // - General data that is used both as an input to and an output from a test.
        Both=3
    }
}
