namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - One tester configuration value.
    /// </summary>
    public struct TesterConfigurationInfo
    {
        // - Name of the configuration value.
        public string Name;
        // - Configuration value.
        public string Value;
        // - Indicates whether the value is added to the session data.
        public bool AddToSessionData;
        // - Indicates whether the value is included in the test results.
        public bool IncludeInTestResults;
    }
}
