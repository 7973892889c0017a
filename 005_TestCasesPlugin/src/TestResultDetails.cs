using System.Collections.Generic;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Test execution details like comments, logging, tracked IR/CR/SR.
    /// </summary>
    public struct TestResultDetails
    {
        // - Any comments that are present about a test.
        public string Comments;
        // - Path of the file that has the debug logs of the test.
        public string LogFilePath;
        // - Error Code that is returned by the plug-ins at the end of the test.
        public string ErrCode;
        // - Error Description associated with the error code.
        public string ErrDescription;
        // - Specifies whether the test execution has a warning.
        public string Warning;
        // - IR Number of the issue that was encountered in the test result.
        public string IRID;
        // - JIRA ID of the issue that was encountered in the test result.
        public string JIRAID;
        // - CR Number of the issue that was encountered in the test result.
        public string CRID;
        // - SR Number of the issue that was encountered in the test result.
        public string SRID;

        public TestCaseTypes TestCaseType;
        
        public List<TestConfigurationItem> TestConfigurationItems;
    }
}
