using System;
using System.Collections.Generic;

namespace RALNOZA.QTMInterface
{
	/// <summary>
	/// Description of MenuMessage.
	/// </summary>
	
	
	public class MenuMessageKeys
	{
		//base keys
		public const string NEW 				= "New";
		public const string OPEN 				= "Open";
		public const string STOP_TREE			= "Stop Tree"; 
		public const string RUN_TREE 			= "Run Tree";
		public const string SAVE 				= "Save";
		public const string SAVE_AS         	= "SaveAs";
		public const string SAVE_AS_QSPR_FORMAT = "Save As QSPR Format";
		public const string SYNCHRONIZE_TEST 	= "Synchronize";
		public const string EXIT 				= "Exit";
		public const string RESET_TREE_ICONS	= "Reset Tree Icons";
		public const string RESET_ALL			= "Reset All";
		public const string RESTORE_WINDOW_LAYOUT = "Restore Window Layout";
		public const string ABORT				= "Abort";
		public const string RESUME				= "Resume";
		public const string PAUSE				= "Pause";
		public const string SIMULATION_MODE		= "Simulation Mode";
		public const string CUT					= "Cut";
		public const string COPY				= "Copy";
		public const string PASTE				= "Paste";
		public const string DELETE				= "Delete";
		
		
		// new 
		
		/// <summary> new with 3.9.1.5            </summary>
		/// <param name='the TestFullPath'>            test name		            </param> 
		public const string RUN_TEST			= "Run Test";	
		
		/// <summary> new with 3.9.1.5 :return bool
		///                string of the form "paraname,high,low" </summary>
		/// <param name='-'>  - </param>
		public const string LOOP_SETUP 			= "Loop Setup";		

		/// <summary> new with 4.2 (internal)      </summary>
		/// <param name=''> all: </param>
		/// <param name=''> testtreenode: or testfullpath</param>
		public const string ADD_SCRIPT 			= "Add Script";
		
		/// <summary> new with 4.2 (internal): return string paraboundname of the newly created parameter </summary>
		/// <param name='testFullPath'>  </param>
		public const string ADD_SCRIPT_PARAMETER= "Add Script Parameter";
		
		/// <summary> new with 4.3 (internal, return bool)      </summary>
		public const string ADD_DLL 		    = "Add DLL";

		/// <summary> new with 4.3 (internal, return bool)      </summary>
		public const string ADD_DLL_PATH 		= "Add DLL Path";

		/// <summary> new with 4.3 (internal, return bool)      </summary>
		public const string ENABLE_DLL_PATHS	= "Enable DLL Paths";
		
		/// <summary> new with 4.3 (internal, return bool)      </summary>
		public const string ENABLE_REGEX	= "Enable Regular Expression Support";
		
		/// <summary> new with 4.3 (internal, return bool)      </summary>
		public const string LOAD_DLL		 	= "Load DLL";

		/// <summary> new with 4.3 (internal, return bool)      </summary>
		public const string UNLOAD_DLL	 		= "UnLoad DLL";

		/// <summary> new with 4.3 (internal, return bool)      </summary>
		public const string DELETE_DLL			= "Delete DLL";
		
		/// <summary> new with 4.3 (internal, return bool)      </summary>
		public const string NEW_FOLDER			= "New Folder";

		/// <summary> new with 4.3 (internal, return bool)      </summary>
		public const string SHOW_PROPERT		= "Show Property";	

		/// <summary>                             </summary>
		public const string QTM_LOADED			= "QTM Loaded";	

		/// <summary>                             </summary>
		/// <param name="test condition parameter expression internal"> </param>
		public const string CREATE_CONDITION_ON_TEST_PARAM		= "Create Condition On Test Parameter";
		
		/// <summary>                             </summary>
		/// <param name="test condition target expression"> </param>
		public const string CREATE_CONDITION_ON_TEST_RESULT		= "Create Condition On Test Result";	
	
		/// <summary>                             </summary>
		/// <param name="test condition globalvariable expression"> </param>
		public const string CREATE_CONDITION_ON_GLOBAL_VAR		= "Create Condition On Global Variable";

		/// <summary>                             </summary>
		/// <param name="a list of global variables"> </param>
		public const string SET_CONDITION					= "Set Test Condition";

        /// <summary>                             </summary>
		/// <param name="bool value"> </param>
		public const string SET_CONDITION_ACTIVE = "Set Test Condition Active";

        public const string SET_TEST_PROPERTY = "Set Test Property";
        public const string GET_TEST_PROPERTY_VALUE = "Get Test Property Value";
        public const string GET_NEXT_NODE = "Get Next Node";
        public const string GET_PARENT_NODE = "Get Parent Node";
        
        public const string SET_TESTPARAM_GV_GET = "Set Test Param GV Get";
        public const string SET_TESTPARAM_GV_SET = "Set Test Param GV Set";

        public const string SET_TESTPARAM_GV_GET_LL = "Set Test Param GV Get LL";
        public const string SET_TESTPARAM_GV_GET_UL = "Set Test Param GV Get UL";
     
		public const string OPEN_TESTPLAN 			= "Open Test Plan";
		public const string SELECT_TESTS_BY_INDEX 	= "Select Tests By Index";
		public const string SELECT_TESTS_BY_NAME 	= "Select Tests By Name";	
		public const string ENABLE_LOOP_VALUES 		= "Enable Loop Values";
		public const string GET_LOOP_VALUES 		= "Get Loop Values";		
		public const string ENABLE_DATALOGGING 		= "Enable DataLogging";
		public const string BRING_TREE_IN_FOCUS		= "Bring Tree In Focus";
		public const string STATUS_BAR_MESSAGE		= "Status Bar";
		public const string TREE_CHANGED 			= "Tree Changed";
		public const string REGISTER_TREE 			= "RegisterTree";	
		public const string REGISTRATION_BEGIN 		= "Registration Begin";	
		public const string REGISTRATION_END 		= "Registration End";	
		public const string REGISTRATION_FAILED		= "Registration Failed";
		public const string SELECT_TEST_NODE		= "Select Test Node";
		public const string RUN_SELECTED_TEST		= "Run Selected Test";
		public const string GET_SELECTED_TEST_PARAMETERS = "Get Selected Test Parameters";
		public const string GET_SELECTED_TEST_RESULT = "Get Selected Test Result";
		public const string UPDATE_GLOBALVBLE_WITH_TESTER_CONFIG = "Update Global Variables with Tester Config";
		
		/// <summary>
		/// Param = string
		/// return = string
		/// </summary>
		public const string SET_SN             		= "Set Serial Number";					
		
		/// <summary>
		/// Param = Dictionary<string,string>
		/// return = string
		/// </summary>
		public const string SET_USER_INPUT          = "Set User Input";	
		
		/// <summary>
		/// Param = Dictionary<TestFullPath,shadowname>
		/// return = string
		/// </summary>
		public const string SET_TEST_PARAMETER_IN_ALL_TESTS          = "Set Test Parameter In All Tests";	
		
		/// <summary>
		/// Param = Dictionary<TestFullPath,bool>
		/// return = string
		/// </summary>
		public const string SET_SKIP_RUN_SEQUENCE          = "Set Skip Run Sequence";												
		
		/// <summary>
		/// Param = TestParameterParameters
		/// return = string
		/// </summary>
		public const string SET_TEST_PARAMETER = "Set Test Parameter";	
		
		/// <summary>
		/// Param = string
		/// return string
		/// </summary>
		public const string GET_TEST_PARAMETER_VALUE = "Get Test Parameter Value";	
		
		/// <summary>
		/// Param = TestParameterLimitsParameters
		/// return balnk
		/// </summary>
		public const string SET_PARAM_LIMITS        = "Set Parameter Limits";
		
		/// <summary>
		/// Param = TestParameterLimitParameters
		/// return string "true" "false" "pat"
		/// </summary>
		public const string SET_PARAM_LIMIT         = "Set Parameter Limit";
		
		/// <summary>
		/// Param = TestParameterLimitParameters (globvblename=low or highlimit)
		/// return string
		/// </summary>
		public const string GET_PARAM_LIMIT         = "Get Parameter Limit";
		
		/// <summary>
		/// Param = UnitsParameters
		/// return string
		/// </summary>
		public const string GET_PARAM_UNITS         = "Get Parameter Units";
		
		/// <summary>
		/// Param = UnitsParameters
		/// return string
		/// </summary>
		public const string SET_PARAM_UNITS         = "Set Parameter Units";
		
		/// <summary>
		/// Param = TestParameterFolderParameters
		/// return blank
		/// </summary>
		public const string SET_TEST_PARAMETER_IN_FOLDER   = "Set Test Parameter In Folder";
		
		/// <summary>
		/// Param = RootNameParameters
		/// return bool (string "true" ,"false")
		/// </summary>
		public const string SET_ROOT_NAME       			= "Set Root Name";
				
		/// <summary>
		/// Param = ImportTestsParameters
		/// return balnk
		/// </summary>
		public const string IMPORT_TESTS        			= "Import Tests";
		
		/// <summary>
		/// Param = RenameTestParameters
		/// return bool (string "true" ,"false")
		/// </summary>
		public const string RENAME_TEST          		= "Rename Test";

		/// <summary>
		/// Param = null
		/// return bool (string "true" ,"false")
		/// </summary>
		public const string GET_GONOGO_STATUS			= "Get GoNoGo Status";
		
		/// <summary>
		/// Param = TestListParameters
		/// return bool (string "true" ,"false")
		/// </summary>
		public const string ADD_TEST					= "AddTest";

		/// <summary>
		/// Param = string the testfullpath
		/// return integer
		/// </summary>
		public const string GET_TEST_INDEX	= "Get Test Index";

        /// <summary>
        /// Param = string the testfullpath
        /// return integer
        /// </summary>
        public const string IS_NODE_FOLDER  = "Is Node Folder";
		
		/// <summary>
		/// Param = TestListParameters: test, index via menu message
		/// return bool (string "true" ,"false")
		/// </summary>
		public const string ADD_TEST_TO_SELECTION		= "AddTestToSelection";	

		/// <summary>
		/// Param = testFullPath : test via menu message
		/// return integer
		/// </summary>
		public const string EXPORT_TO_TEXT_FILE    = "Export Node to Text File"; 

		/// <summary>
		/// Param = string : testfullpath
		/// returns true/false
		/// </summary>
		public const string DELETE_TEST					= "DeleteTest";	

		/// <summary>
		/// Param = null
		/// returns bool (string "true" ,"false")
		/// </summary>
		public const string SUPPRESS_ALL_MESSAGES				= "Suppress All Messages";	
		
		/// <summary>
		/// Param = null
		/// returns bool (string "true" ,"false")
		/// </summary>
		public const string ENABLE_TRACING				= "Enable Tracing";
				
		/// <summary>
		/// Param = null
		/// returns bool (string "true" ,"false")
		/// </summary>
		public const string SUPPRESS_SN_DIALOG				= "Suppress SN Dialog";

		/// <summary>
		/// Param = bool (string "true" ,"false")
		/// returns bool (string "true" ,"false")
		/// </summary>
		public const string SUPPRESS_RESULTS_DIALOG				= "Suppress Results Dialog";

		/// <summary>
		/// Param = null
		/// returns string
		/// </summary>
		public const string GET_VERSION							= "Get Version";

		/// <summary>
		/// Param = null
		/// returns bool (string "true" ,"false")
		/// </summary>
		public const string GET_CLOSE_HIDES_UI					= "Get Close Hides UI";

		/// <summary>
		/// Param = bool (string "true" ,"false")
		/// returns bool (string "true" ,"false")
		/// </summary>
		public const string SET_CLOSE_HIDES_UI					= "Set Close Hides UI";

		/// <summary>
		/// Param = string (Test Plan Version ID)
		/// returns bool (string "true" ,"false")
		/// </summary>
		public const string REGISTER_TEST_PLAN					= "Register Test Plan";

        /// <summary>
        /// Param = string SecurityLevelName
        /// returns bool (string "true" ,"false")
        /// </summary>
        public const string SET_SECURITY_LEVEL = "Set Security Level";

        /// <summary>
        /// Param = bool (string "true" ,"false")
        /// returns bool (string "true" ,"false")
        /// </summary>
        public const string RESUME_TREE = "Resume Tree";
		public const string TOOLBAR_ITEM_SEPARATOR = "#####";
		public const string REPLACE_SEP = "#@#";

        private MenuMessageKeys()
        {
        }
	}
	
	/// <summary>
	/// Description of SpecialCommands.
	/// </summary>
	public class SpecialCommands
    {
		public const string SET_WINDOW_BG			    = "Set Window Background Color" ;
		public const string HIDE_WINDOW					= "Hide Window";
		public const string SHOW_WINDOW				    = "Show Window";
		public const string CREATE_FOLDER               = "Create Folder";
		public const string SET_LOOP_TYPE               = "Set Loop Type";
		public const string SET_LOOP_TYPE_IN_FOLDER     = "Set Loop Type In Folder";
		public const string ENABLE_LOOP_ROW			    = "Enable Loop Row";
		public const string SET_NODE_DESCRIPTION        = "Set Node Description";
		public const string SET_NODE_NOTES              = "Set Node Notes"; // Report description = notes
        public const string GET_NODE_DESCRIPTION        = "Get Node Description";
        public const string GET_NODE_NOTES              = "Get Node Notes"; // Report description = notes
		public const string ERRORS_EXIST                = "Errors Exist";
		public const string SET_ERRORS_EXIST            = "Set Errors Exist";
		public const string GET_TEST_CHECKED            = "Get Test Checked";
		public const string SET_TEST_CHECKED			= "Set Test Checked";
        
        public const string GET_LOOP_NAMES              = "Get Loop Names";
        public const string GET_LOOP_ROWS_ENABLED       = "Get Loop Rows Enabled";
        public const string GET_PARAM_LOOPED_TEST_NAME  = "Get Param Looped Test Name";
        public const string GET_LOOP_PARAM_NAME         = "Get Loop Param Name";
        
		public const string LOGGING_COMPLETE            = "Logging Complete"; 
		
        private SpecialCommands()
        {
        }
	}
	
	/// <summary>
	/// Param = TestListParameters.  Used for "AddTest", "AddTestToSelection".
	/// </summary>
	public class LoopRowInfo
	{
		public string TestName = "";
		public bool IsTestIndex = false;
		public int RowID = 1;
		public bool EnableRow = true;
		public string LoopName = "";
		public string LoopValues = "";
	}
}
