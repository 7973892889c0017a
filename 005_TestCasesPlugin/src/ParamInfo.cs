using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents the test parameter properties to be found while updating the parameter.
    /// </summary>
    public struct ParamInfo
    {
        // - Name of the test for the parameter.
        public string FolderName;
        // - Test Name.
        public string TestName;
        // - Parameter name.
        public string ParameterName;
        // - Parameter value.
        public string ParameterValue;
        // - Lower limit.
        public string LowerLimit;
        // - Upper limit.
        public string UpperLimit;
        // - Units.
        public string Units;
        // - Indicates whether the folder name is a Test index.
        public bool IsTestIndex;
        // - Indicates the value has to be converted to a string.
        public bool ConvertToString;
        // - Index of the test parameter.
        public int Index;
        // - Index of the parameter for which the Update needs to be done. This is applicable for 2D data type arrays
        public string Array2DIndex;
    }
}
