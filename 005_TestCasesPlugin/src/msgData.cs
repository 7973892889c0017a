using System;
using System.Collections.Generic;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents the message that is passed to the Test Results Plug-in.
    /// </summary>
    [Serializable()]
    public struct MsgData
    {
        // - Indicates the type of message.
        public TestMsgType msgType;
        // - Indicates the test result.
        public TestResult Result;
        // - Test parameters.
        public Object ParamResult;
        // - Full path of the test in the test tree.
        public string TestFullPath;
        // - Name of the test in the test tree.
        public string TestName;
        // - Indicates whether debug logging is enabled for this test.
        public bool LoggingEnabled;
        // - Message send time.
        public DateTime time;
        // - Test index of the test.
        public string TestIndex;
        // - Test tree node RID.
        public long NodeRID;

        /// <summary>
        /// Details Loop Data structured in string.
        /// </summary>
        public string LoopDetails;
        // - Index of the unit for a multi unit test run.
        public int UnitIndex;
        // - Serial number of the device under test.
        public string SerialNumber;
        // - Error code.
        public string ErrorCode;
        // - Indicates a linked test.
        public bool IsLinkedRoot;
        // - Information about the tester configurations table.
        public object TesterConfiguration;
        // - Stores  the List of TesterConfigurationInfo
        public List<TesterConfigurationInfo> TesterConfigurationList;
        // - Set of global variables.
        public List<Object> GlobalVariables;
        // - Global variables per serial number
        public List<SNGVData> SNGlobalVariables;
        // - Test Container details.
        public TestContainerInfo ContainerInfo;
        // - Test details.
        public TestResultDetails ResultDetails;
        // - Test start time.
        public Nullable<DateTime> TestStartTime;
        // - Test stop time.
        public Nullable<DateTime> TestStopTime;
        // - Indicates the IR or JIRA ID that is blocked in the test.
        public string BlockedCRNumber;
        // - Indicates whether the event handler needs to be called.
        public bool DoNotSendToPlugins;
        // - Tree Path for this Test
        public string TestPathInTree;
        // - Actual folder name during test tree creation
        public string RealName;

        //Added for ContainerInfo
        public Object ExtendedDataType;
        // - Test case details for Test Plan Integration
        public TestCaseInfo TestCaseInfo;
        //------------------Additional data required for Extended Container Summary
        public structLoopValues LoopData;
        public Nullable<Boolean> LimitsEnforced;

        /// <summary>
        /// Current iteration of the loop for which the test is running i.e. for what iteration value of loop parameter is the test running .
        /// </summary>
        public Nullable<Int32> CurrentLoopIteration;

        /// <summary>
        /// maximum allowable iteration of loop 
        /// </summary>
        public Nullable<Int32> MaxLoopIteration;
    }
}
