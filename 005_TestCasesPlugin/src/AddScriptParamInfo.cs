namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents the data type for each test parameter.
    /// </summary>
    public struct AddScriptParamInfo
    {
        // - Name of the script test to which you want to add the parameter to.
        public string scriptTestName;
        // - Name of the parameter.
        public string paramName;
        // - Lower limit of the parameter.
        public string lowerLimit;
        // - Parameter value.
        public string value;
        // - Upper limit of the parameter.
        public string upperLimit;
        // - IO type of the parameter
        public IOType ioType;
        // - Data type of the parameter
        public DataType dataType;
        // - Units of the parameter.
        public string unit;
        // - Description of the parameter.
        public string description;
    }
}
