using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - After Run Action of a test.
    /// </summary>
    public enum PostConditionAction
    {
        // - Normal test running. All remaining tests after this test are run.  Do not supply Goto Test Name.
        None = 0,     
        // - Pause the test tree and listen for events from the plug-ins. Do not supply Goto Test Name.
        PauseTestTree=1,
        // - Not applicable. Use other options instead.
        SkipTheFolder=2,
        // - Skip all remaining tests of the same category/loop. Equivalent of pass when Goto File Name is not supported.
        SkipToNextLoopIteration=3,
        // - Skip rest of the loop or the category tests. Please use other options instead.
        SkipToFirstTestAfterTheLoop=4,
        //- Skip all remaining tests at the same level as the current test.  Equivalent of Pass when Goto Test Name is not supported.
        SkipToNextCategory=5,
        //- Terminate the test without retrying a failed test.
        CompleteStop=6,
        //- Terminate the test without retries of a failed test
        CompleteStopNoRetry=7,
        // - Ignore the remainder of the test session from where this event was sent. Do not supply Goto Test Name.
        IgnoreSession=8,
        // - Run the Test Tree from the beginning.
        RestartTestTree=9,
        //- Run the Test Tree from the beginning excluding the tests with the must run.
        RestartTestTreeWithoutMustRuns, 
        // - Goto the test specified against this option.
        Branch=11
    }
}
