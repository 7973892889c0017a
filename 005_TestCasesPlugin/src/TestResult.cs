using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents the result of the test.
    /// </summary>
    public enum TestResult
    {
        // - Indicates the test failed in the execution.
        Failed,
        // - Indicates the test was executed successfully.
        Passed,
        // - Test terminated with an exception.
        Exception,
        // - Indicates to ignore the session of tests.
        IgnoreSession,
        // - Indicates that the test result cannot be determined at that moment.
        Indeterminate,
        // - Indicates that the test is running.
        Running,
        // - Indicates the test execution is paused.
        Pausing,
        // - Indicates that the test was skipped during execution.
        Skipped,
        // - Indicates that the test was blocked because of an open issue.
        Blocked,
        // - Indicates that the test run was aborted in between.
        Aborted,
        // - Indicates that the test is to be performed manually.
        Manual
    }
}
