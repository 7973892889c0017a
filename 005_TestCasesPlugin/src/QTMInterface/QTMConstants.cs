namespace RALNOZA.QTMInterface
{
    public class QTMConstants
    {
        private QTMConstants() { }

        public const string TREE_ROOT_NAME = "RootName";


        public const string GONOGO_RUNNING = "GONOGO_RUNNING";
        public const string CURRENT_UNIT_INDEX = "CURRENT_UNIT_INDEX";
        public const string NUM_OF_UNITS = "NUM_OF_UNITS";

        public const string UUT_SN_SEP = "%^&";

        public const string SERIAL_NUMBER = "SN";
        public const string SERIAL_NUM_REG_EXP = "SN_REG";

        public const string QTM_INVALID_SN = "NA";

        public const string TREE_STRING_ID = "TreeStringID";
        public const string ERROR_CODE = "ERRORCODE";
        public const string SUBERROR_CODE = "SUBERRORCODE";
        public const string SUBERROR_STRING = "SUBERRORSTRING";

        public const string SUBERROR_STRING_NO_ERROR = "SYSTEM__COMMON__NO_ERROR";
        public const string TESTERCONFIG_FILE = "TesterConfigFile";
        public const string TREEFILENAME = "TreeFileName";
        public const string LOGGING_ENABLED = "LOGGING_ENABLED";
        public const string SELECTED_TEST_NAMES = "SelectedTestNames";
        public const string SELECTED_REALTEST_NAMES = "SelectedRealTestNames";

        public const string QSPR_MSG_CAPTION = "QSPR - Message Center";

        //Keyboard commands.
        public const string GV_ABORT = "QSPR_ABORT";
        public const string GV_QTM_STOP = "QTM_STOP";
        public const string GV_QTM_ABORT = "QTM_ABORT";
        public const string GV_STOP = "QSPR_STOP";
        public const string GV_STOP_ON_ERROR = "QSPR_STOP_ON_ERROR";
        public const string GV_SEARCH = "QSPR_SEARCH";

        public const string GV_SETUP_TEST_MSG = "SetupTest Message";

        public const string GV_GONOGO_RESULT = "GONOGO_RESULT";

        public const string TESTER_CONFIGS_PLUGIN_CAPTION = "Tester Configuration";

        public const string COMBINED_SUITE_LOG = "COMBINED_SUITE_LOG";


        public const string LINKED_MSG_SEP = "_;_";

        public const string DATALOGGING_XMLFILE = "DATALOGGING_XMLFILE";
        public const string DATALOGGING_CSVFILE = "DATALOGGING_CSVFILE";
        public const string TESTPLAN_NAME = "TESTPLAN_NAME";


        public const string GV_DYNAMIC_RETRY_COUNT = "DYNAMIC_RETRY_COUNT";
        public const string GV_LOG_ALL_INPUT_PARAMETERS = "GV_LOG_ALL_INPUT_PARAMETERS";
        public const string GV_CURRENT_DYNAMIC_RETRY_COUNT = "CURRENT_DYNAMIC_RETRY_COUNT";

        public const string TESTCASE_NAME = "TESTCASE_NAME";
        public const string LIMIT_GROUP = "LIMIT_GROUP";
        public const string LIMITS_ARRAY_INDEX_NAME = ".ARRAY_INDEX";

        /// <summary>
        /// - To alert the operator about the Limits check failing
        /// </summary>
        public const string LIMITS_FAIL_REASON_Code = "Limits";

        /// <summary>
        /// - Name of the CST Core .Net Native Dll
        /// </summary>
        public const string CST_CORE_DLL_NAME = @"CSTCoreQSPRTest.dll";

        /// <summary>
        /// - Name of the Software Product Global variable
        /// </summary>
        public const string SOFTWARE_PRODUCT_GV_NAME = "Reporting Product";

        /// <summary>
        /// - Name of the CST Framework version
        /// </summary>
        public const string CST_FRAMEWORK_GV_NAME = "CSTFrameWorkVersion";

        /// <summary>
        /// Default Issue Key word for IR-#### 
        /// </summary>
        public const string IR_ISSUE_KEYWORD = "IR-";

        /// <summary>
        /// Default Issue Key word for CSTSETUP-#### 
        /// </summary>
        public const string SETUP_ISSUE_KEYWORD = "CSTSETUP-";

        /// <summary>
        /// Default Issue Key word for CSTQSPRHLP-#### 
        /// </summary>
        public const string AUTOMATION_ISSUE_KEYWORD = "CSTQSPRHLP-";

        /// <summary>
        /// Global variable which defines the execution mode as run all tests or mode.
        /// </summary>
        public const string GV_SKIP_ALL_MANUAL_MODE = "TestCaseExecutionMode";

        /// <summary>
        /// Global variable which defines the execution mode as auto skip all.
        /// </summary>
        public const string GV_FAST_MODE_SKIP_ALL = "FastModeSkipAll";

        /// <summary>
        /// Name of the technlogies parameter name which gets added to HW/SW/ETC when "Technologies" gets added to the test plan as a component
        /// </summary>
        public const string TECHNOLOGIES = "TECHNOLOGIES";

        /// <summary>
        /// Session GV Name to indicate which DUT from the Multi-Tree is running
        /// </summary>
        public const string DUT_INDEX = "DUT_INDEX";
    }
}
