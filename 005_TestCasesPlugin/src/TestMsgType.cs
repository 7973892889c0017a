using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Enum that represents the message type reported by the CTST robot server 
    /// - * Important; please be very careful when changing these, check the CTST to see if the same change needs to be made there.
    /// </summary>
    public enum TestMsgType
    {
        // - Indicates the start of a test in the test tree.
        OnTestStart = 1,
        // - Indicates the result of a test.
        OnTestResult = 2,
        // - Indicates the start of a given unit in a multi unit test tree.
        OnUnitStart = 3,
        // - Indicates the end of a given unit in a multi unit test tree.
        OnUnitEnd = 4,
        // - Indicates the start of a test folder.
        OnCategoryStart = 5,
        // - Indicates the end of a test folder.
        OnCategoryEnd = 6,
        // - Indicates the start of a test folder that is looped.
        OnLoopStart = 7,
        // - Indicates the end of a test folder that is looped.
        OnLoopEnd = 8,
        // - Indicates the test tree is aborted.
        OnTestStop = 9,
        // - Indicates a custom test was loaded (individual callbacks are only sent in debug mode, otherwise just sent to results plugins)
        OnDLLLoaded = 10,
        // - Special callback always used in debug mode.  For printing to message popup boxes on the client side.  Not sent to results plugins.
        OnDebugMsg = 11,
        // - Sent when right-click-debug starts a test.
        OnStartOfDebugTesting = 12,
        // - Sent at the end of a right-click-debugged test.
        OnEndOfDebugTesting = 13,
        // - Session has been initialized.
        OnSessionStart = 14,
        // - Session has finished (all tests are done)
        OnSessionStop = 15,
        // - Indicates the start of a sub folder.
        OnFolderStart = 16,
        // - Indicates the end of a sub folder.
        OnFolderEnd = 17
        ,OnEnqueueTest = 18 
        , OnDequeueTest = 19 
        , OnAbort = 20     
        , OnTargetConnected = 21     
        , OnTargetDisConnected = 22  
        , OnTestSkipped = 23  
        , OnTestMsgHold = 24   
        , OnTestMsgClear = 25  
        , OnTestMsgSend = 26 
        , OnBreak = 27
        , OnLinkedTreeStart = 28 
        , OnLinkedTreeEnd = 29
        , OnGoNoGoDidNotStart = 30
        , OnTestNodeSelected = 31 
        , QsprHidden = 32   
        , OnTestMsgRetryDone = 33  
        , StartLogging = 34     
        , EndLogging = 35        
        , OnTreeDone = 36        
        , OnLoggingDone = 37
        , OnTreePause = 38
        , OnTreeResume = 39
        , TMSPluginInitialized = 40
    }
}
