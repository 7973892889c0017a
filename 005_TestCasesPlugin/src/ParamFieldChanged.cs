using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Indicates the test parameter field that needs to be changed.
    /// </summary>
    [Flags()]
    public enum ParamFieldChanged: short
    {
        // - None of the fields.
        None = 0,
        // - Paramater value.
        Value = 1,
        // - Indicates if the parameter needs to be logged to the log.
        DataLogging = 2,
        // - Units of the parameter.
        Units = 4,
        // - Description of the parameter.
        Description = 8,
        // - sets a value to a Global variable.
        GvSet = 16,
        // - gets the value from a Global variable.
        GvGet = 32,
        // - Lower limit of the parameter.
        LowerLimit = 64,
        // - Upper limit of the parameter.
        UpperLimit = 128,
        LoggingCondition = 256,
        ChartingEnabled = 512,
        GvGetLL = 1024,
        GvGetUL = 2048
    }
}
