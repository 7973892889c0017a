namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - A test configuration key and its value, kept with the test result details.
    /// </summary>
    public class TestConfigurationItem
    {
        /// <summary>
        /// Plain pair. Nothing here rejects a null or a repeated key.
        /// </summary>
        public string Key;
        public string Value;
    }
}
