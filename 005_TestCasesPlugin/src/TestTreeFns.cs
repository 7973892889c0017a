using System;
using System.Collections.Generic;

namespace RALNOZA.QTMInterface
{
    public class TestTreeFns
    {
        public TestTreeFns() { }

        /// <summary>
        /// Select a specified Test in the Test Tree. 
        /// </summary>
        /// <param name="thisPlugin">Reference to the Plug-in that is calling this function</param>
        /// <param name="TestName">Name of the Test to be selected</param>
        /// <returns>true if success false if fail</returns>
        public static bool SelectTest(TTDPlugIn thisPlugin, string TestName)
        {         
            try
            {
                TTDPluginEventArgs args = new TTDPluginEventArgs();
                
                
                args.Key = "Select Test Node";
                SelectNodeInfo param;
                param.IsRealName = true; // realname
                param.TestName = TestName.Trim();
                param.IsPartialName = true;
                args.Message = param;
                args.MessageCategory = CallbackCategory.SPECIAL_MESSAGE;

                CallbackResultInfo  result = thisPlugin.OnTTDPluginHandler(thisPlugin, args);
                return result.Result;
            }
            catch { return false; }
        }

        /// <summary>
        /// Run the currently selected test
        /// </summary>
        /// <param name="thisPlugin">Reference to the Plug-in that is calling this function</param>
        /// <param name="paramList">Parameter List for the test being run</param>
        /// <returns>true if success false if fail</returns>
        public static bool RunSelectedTest(TTDPlugIn thisPlugin, object paramList)
        {        
            try
            {
                TTDPluginEventArgs args = new TTDPluginEventArgs();

                args.Key = "Run Selected Test";
                args.Message = paramList;
                args.MessageCategory = CallbackCategory.SPECIAL_MESSAGE;

                CallbackResultInfo result = thisPlugin.OnTTDPluginHandler(thisPlugin, args);

                return result.Result;
            }
            catch { return false; }
        }

        /// <summary>
        /// Get the parameter list of the currently selected test
        /// </summary>
        /// <param name="thisPlugin">Reference to the Plug-in that is calling this function</param>
        /// <param name="paramList">Parameter list of the currently selected test</param>
        /// <returns>true if success false if fail</returns>
        public static bool GetSelectedTestParam(TTDPlugIn thisPlugin, out object paramList)
        {
            paramList = null;
            try
            {
                paramList = null;
                TTDPluginEventArgs args = new TTDPluginEventArgs();

                args.Key = "Get Selected Test Parameters";
                args.MessageCategory = CallbackCategory.SPECIAL_MESSAGE;

                CallbackResultInfo result = thisPlugin.OnTTDPluginHandler(thisPlugin, args);
                if (result.Result == true)
                {
                    paramList = result.Message;
                }
                return result.Result;
            }
            catch
            {
                paramList = null;
                return false;
            }
        }

        /// <summary>
        /// Returns the Result of a Test 
        /// </summary>
        /// <param name="thisPlugin">reference to the Plugin that is running the function</param>
        /// <returns>Result of the test </returns>
        public static TestResult GetSelectedTestResult(TTDPlugIn thisPlugin)
        {
            TestResult testResult=TestResult.Failed;
            try
            {
                
                TTDPluginEventArgs args = new TTDPluginEventArgs();

                args.Key = "Get Selected Test Result";
                args.MessageCategory = CallbackCategory.SPECIAL_MESSAGE;

                CallbackResultInfo result = thisPlugin.OnTTDPluginHandler(thisPlugin, args);
                if (result.Result == true)
                {
                    testResult = (TestResult)result.Message;
                }

            }
            catch { }
            return testResult;
        }
    }
}
