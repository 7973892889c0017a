using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using RALNOZA.QTMInterface;
using RALNOZA.QTMDotNetKernelInterface;

namespace RALNOZA.QTMDotNetKernelInterface.Environment
{
    /// <summary>
    /// Test & Test Global configuration information Getting class
    /// </summary>
    public class QTMInfo
    {
        QSPREnvironment env;
        /// <summary>
        /// ParamLL and ParamUL return this value when the limit text cannot be parsed as a double.
        /// </summary>
        double DEFAULT_VALUE = -99999;
        /// <summary>
        /// Holds the rows loaded by LoadParamInfoFromCSV. SetCurrentTestName refuses to run while
        /// this is empty.
        /// </summary>
        List<string[]> parsedData = new List<string[]>();

        internal QTMInfo(QSPREnvironment env)
        {
            this.env = env;
        }

        public event ToQTMMessageDelegate toQTMMessageReceived;
        public object OnToQTMMessage(object sender, QTMMessageEventsArg e)
        {
            // A missing or throwing handler yields a boxed false, which callers cannot tell apart
            // from a handler that itself returned false.
            try
            {
                if (toQTMMessageReceived != null)
                    return toQTMMessageReceived(sender, e);
            }
            catch { }
            return false;
        }
        public event FromQTMMessageDelegate fromQTMMessageReceived;
        public void OnMsgFromQTM(TestMsgType msgType, MsgData message)
        {
            // Handler exceptions are swallowed so they do not reach the sender of the message.
            try
            {
                if (fromQTMMessageReceived != null)
                    fromQTMMessageReceived(msgType, message);
            }
            catch { }
        }

        /// <summary>
        /// Get current test Test Full Path name.
        /// </summary>
        public string CurrentTestName
        {
            get
            {
                // These getters unbox the stored details directly, so current test details must
                // already have been stored, for example by SetCurrentTestName.
                object data;
                env.GlobalVariable.GetGlobalVariableObject("CurrentTestDetails", out data);
                return ((MsgData)data).TestFullPath;
            }

        }

        /// <summary>
        /// Get current test Test LoopDetails
        /// </summary>
        public string CurrentLoopDetails
        {
            get
            {
                object data;
                env.GlobalVariable.GetGlobalVariableObject("CurrentTestDetails", out data);
                return ((MsgData)data).LoopDetails;
            }

        }

        public void SetErrorCode(string errorCode)
        {
            env.GlobalVariable.SetErrorCode(errorCode);
        }

        public string GetErrorCode()
        {
            return env.GlobalVariable.GetErrorCode();
        }

        /// <summary>
        /// Set current tests startTime and StopTime
        /// </summary>
        public void SetStartAndStopTime(DateTime startTime, DateTime stopTime)
        {
            // This clamp keeps the duration from going negative. For example, a start of 10:00:05
            // with a stop of 10:00:02 stores 10:00:05 for both.
            if (stopTime < startTime) stopTime = startTime;
            MsgData msgData = GetCurrentTestDetailsMsg();
            msgData.TestStartTime = startTime;
            msgData.TestStopTime = stopTime;
            env.GlobalVariable.SetGlobalVariableObject("CurrentTestDetails", msgData);
        }

		/// <summary>
        /// Set current test configuration Item.
        /// </summary>
        /// Remark :
        /// This function allows to set configuration item for current test.. 
        /// This configuration item will be visible in the data log (UI & DB) along with the result details.  
        /// If the key already exists, need to replace the old key with the new key given in this function & no new key is added.     
        public void SetTestConfigItem(string key, string value)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();

            if (msgData.ResultDetails.TestConfigurationItems == null)
                msgData.ResultDetails.TestConfigurationItems = new List<TestConfigurationItem>();

            // Removing before adding keeps one entry per key. Keys compare case-insensitively, so
            // "Temp" replaces "TEMP" and the new casing is kept.
            RemoveExistingEntryIfExists(key, msgData);
            msgData.ResultDetails.TestConfigurationItems.Add(new TestConfigurationItem { Key = key, Value = value });
            env.GlobalVariable.SetGlobalVariableObject("CurrentTestDetails", msgData);
        }

        internal void RemoveExistingEntryIfExists(string key, MsgData msgData)
        {
            // Only the first match is removed. The list holds no duplicates as long as items are
            // added only through SetTestConfigItem.
            if (!msgData.ResultDetails.TestConfigurationItems.Any(t => t.Key.ToLower() == key.ToLower()))
                return;
            var tci = msgData.ResultDetails.TestConfigurationItems.FirstOrDefault(t => t.Key.ToLower() == key.ToLower());
            msgData.ResultDetails.TestConfigurationItems.Remove(tci);
        }

        /// <summary>
        /// Get current test Error code.
        /// </summary>
        public string CurrentTestErrorCode
        {
            get
            {
                object data;
                env.GlobalVariable.GetGlobalVariableObject("CurrentTestDetails", out data);
                return ((MsgData)data).ErrorCode;
            }

        }

        /// <summary>
        /// Get current test parameter list
        /// </summary>
        public Hashtable ParamList
        {
            get
            {
                // A fresh table is built on every read, keyed by the exact ParamName. With
                // duplicate names the later entry wins, and any failure yields an empty or partial
                // table.
                Hashtable paramtable = new Hashtable();
                try
                {
                    object data;
                    env.GlobalVariable.GetGlobalVariableObject("CurrentTestDetails", out data);
                    MsgData msg = (MsgData)data;
                    ArrayList paramlist = (ArrayList)msg.ParamResult;
                    foreach (ParamValue pv in paramlist)
                    {
                        paramtable[pv.ParamName] = pv;
                    }
                }
                catch
                {

                }
                return paramtable;
            }
        }

        public void LoadParamInfoFromCSV(string fullCSVFileName)
        {
            try
            {
                parsedData = ExternalInfo.parseCSV(fullCSVFileName);
            }
            catch (Exception ex)
            {
                // The exception is rethrown with a prefixed message, and the original exception is
                // not attached as an inner exception.
                throw new Exception("LoadParamInfoFromCSV failed " + ex.Message);
            }
        }

        public void SetCurrentTestName(string testName, string userDefinedTestName)
        {
            try
            {
                // Requires LoadParamInfoFromCSV to have been called first. The exception thrown
                // here is caught below, so its message reaches the caller prefixed with
                // "SetCurrentTestName failed, ".
                if (parsedData.Count > 0)
                {
                    MsgData data = ExternalInfo.GenerateMsgData(testName, userDefinedTestName, parsedData);
                    env.GlobalVariable.SetGlobalVariableObject("CurrentTestDetails", data);
                }
                else throw new Exception("Please call the LoadParamInfoFromCSV method to load the param info first");
            }
            catch (Exception ex)
            {
                throw new Exception("SetCurrentTestName failed, " + ex.Message);
            }
        }

        internal MsgData GetCurrentTestDetailsMsg()
        {
            object data;
            env.GlobalVariable.GetGlobalVariableObject("CurrentTestDetails", out data);
            if (data != null)
            {
                return (MsgData)data;
            }
            return default(MsgData);
        }

        /// <summary>
        /// This method is used to get current parent retry value details from QTM.
        /// </summary>
        /// <returns>Returns current parent retry value details in type of int variable.</returns>
        private int GetCurrentTestParentRetryValueDetails()
        {
            string retryInfo;
            env.GlobalVariable.GetGlobalVariable("CurrentTestParentRetryInfo", out retryInfo);
            if (retryInfo != null)
                return int.Parse(retryInfo);
            return -1;
        }

        /// <summary>
        /// This method is used to get current retry value details from QTM.
        /// </summary>
        /// <returns>Returns current retry value details in type of int variable.</returns>
        private int GetCurrentTestRetryValueDetails()
        {
            string retryInfo;
            env.GlobalVariable.GetGlobalVariable("CurrentTestRetryInfo", out retryInfo);
            if (retryInfo != null)
                return int.Parse(retryInfo);
            return -1;
        }

        /// <summary>
        /// This method is used to get test case ID value of last started test from QTM.
        /// </summary>
        /// <returns>Returns test case ID in type of int variable.</returns>
        private int GetCurrentTestCaseIDDetails()
        {
            string caseID;
            env.GlobalVariable.GetGlobalVariable("LastStartedTestCaseID", out caseID);
            int currentTestCaseID;
            // Empty or non-numeric text yields -1.
            if (caseID != null)
            {
                try
                {
                    currentTestCaseID = int.Parse(caseID);
                }
                catch
                {
                    currentTestCaseID = -1;
                }
            }
            else
                return -1;
            return currentTestCaseID;
        }

        /// <summary>
        /// This function will be used to get additional(dynamic) params if user wants to.
        /// </summary>
        public ArrayList GetAdditionalOutputParamaters()
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            ArrayList paramList = (ArrayList)msgData.ParamResult;
            ArrayList dynamicParams = new ArrayList();
            foreach (ParamValue pv in paramList)
            {
                // Dynamic parameters are recognised only by this constraint text, compared
                // case-insensitively. SetAdditionalOutputParamaters is what sets it.
                if (string.Compare(pv.Constraint, "Dynamic_Parameter", true) == 0)
                    dynamicParams.Add(pv);
            }
            return dynamicParams;
        }

        /// <summary>
        /// This function will be used to set various result parameters.
        /// </summary>
        internal bool SetCurrentTestDetailsMsg(MsgData msgData)
        {
            return env.GlobalVariable.SetGlobalVariableObject("CurrentTestDetails", msgData);
        }

        /// <summary>
        /// This function will be used to get current test details.
        /// </summary>
        /// <returns>Returns current test details in type of TestResultDetails.</returns>
        public TestResultDetails GetCurrentTestDetails()
        {
            return GetCurrentTestDetailsMsg().ResultDetails;
        }

        /// <summary>
        /// Get current parent retry value
        /// </summary>
        public int GetCurrentTestParentRetryValue()
        {
            return GetCurrentTestParentRetryValueDetails();
        }

        /// <summary>
        /// Get current retry value
        /// </summary>
        public int GetCurrentTestRetryValue()
        {

            return GetCurrentTestRetryValueDetails();
        }

        /// <summary>
        /// Get last started test case ID.
        /// </summary>
        public int GetCurrentTestCaseID()
        {
            return GetCurrentTestCaseIDDetails();
        }

        /// <summary>
        /// get Error reason code of current test
        /// </summary>
        public string GetCurrentErrorReasonCode()
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            return msgData.ResultDetails.ErrDescription;
        }

        /// <summary>
        /// set test details
        /// </summary>
        public void SetCurrentTestDetails(TestResultDetails resultDetails)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            // Replaces the whole result-details object. Configuration items added by
            // SetTestConfigItem are lost unless the new object carries them.
            msgData.ResultDetails = resultDetails;
            SetCurrentTestDetailsMsg(msgData);
        }

        /// <summary>
        /// Set log file path for current test
        /// </summary>
        public void SetCurrentLogPath(string logPath)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            msgData.ResultDetails.LogFilePath = logPath;
            SetCurrentTestDetailsMsg(msgData);
        }

        /// <summary>
        /// set comments for current test
        /// </summary>
        public void SetCurrentComments(string comments)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            msgData.ResultDetails.Comments = comments;
            SetCurrentTestDetailsMsg(msgData);
        }

        /// <summary>
        /// Set error reason code and error description of current test
        /// </summary>
        public void SetCurrentErrorCode(string errorCode, string errorDescription)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            msgData.ResultDetails.ErrCode = errorCode;
            msgData.ResultDetails.ErrDescription = errorDescription;
            SetCurrentTestDetailsMsg(msgData);
        }

        /// <summary>
        /// Set Error reason code of current test
        /// </summary>
        public void SetCurrentErrorReasonCode(string errorDescription)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            // This writes the same field as SetCurrentErrorDescription and the description part of
            // SetCurrentErrorCode, so whichever runs last wins.
            msgData.ResultDetails.ErrDescription = errorDescription;
            SetCurrentTestDetailsMsg(msgData);
        }

        /// <summary>
        /// Set Error Description of current test
        /// </summary>
        public void SetCurrentErrorDescription(string errorDescription)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            msgData.ResultDetails.ErrDescription = errorDescription;
            SetCurrentTestDetailsMsg(msgData);
        }

        /// <summary>
        /// Set Warning details of current test
        /// </summary>
        public void SetCurrentWarning(string warning)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            msgData.ResultDetails.Warning = warning;
            SetCurrentTestDetailsMsg(msgData);
        }

        /// <summary>
        /// Set current test's IRID . Not used
        /// </summary>        
        public void SetCurrentIR(string IRID)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            msgData.ResultDetails.IRID = IRID;
            SetCurrentTestDetailsMsg(msgData);
        }

        /// <summary>
        /// Set current test's JIRAID Not used
        /// </summary>        
        public void SetCurrentJIRA(string JIRAID)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            msgData.ResultDetails.JIRAID = JIRAID;
            SetCurrentTestDetailsMsg(msgData);
        }

        /// <summary>
        /// This function will be used to set additional params by test case.
        /// </summary>
        public void SetAdditionalOutputParamaters(List<ParamValue> parameters)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            ArrayList paramList = (ArrayList)msgData.ParamResult;
            if (paramList == null)
            {
                msgData.ParamResult = paramList = new ArrayList();
                SetCurrentTestDetailsMsg(msgData);
            }

            //Clean params & also cleans the already existing dynamic parameters.
            if (paramList != null) foreach (var p in ((ArrayList)paramList.Clone()))
                {
                    // The loop runs over a clone because removing from an ArrayList while
                    // enumerating it throws. It removes every earlier dynamic parameter and any
                    // parameter whose trimmed name matches a new one, case-insensitively, so each
                    // call replaces entries rather than accumulating them.
                    if (String.Compare(((ParamValue)p).Constraint, "Dynamic_Parameter", true) == 0)
                    {
                        paramList.Remove(p);
                    }
                    else if (parameters.Any(P => String.Compare(P.ParamName.Trim(), ((ParamValue)p).ParamName.Trim(), true) == 0))
                    {
                        paramList.Remove(p);
                    }
                }

            foreach (var dynamicParam in parameters.ToArray())
            {
                // Tagging the new entries lets the next call find and remove them. The caller's
                // ParamValue objects are modified in place.
                dynamicParam.IOType = IOType.Both;
                dynamicParam.Constraint = "Dynamic_Parameter";
            }

            // New entries go straight into the list obtained from the stored details. The details
            // are written back only when that list had to be created.
            parameters.ToList().ForEach(P => paramList.Add(P));
        }

        /// <summary>
        /// Set current test's CRID Not used
        /// </summary>        
        public void SetCurrentCR(string CRID)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            msgData.ResultDetails.CRID = CRID;
            SetCurrentTestDetailsMsg(msgData);
        }

        /// <summary>
        /// Set current test's SRID Not used
        /// </summary>        
        public void SetCurrentSR(string SRID)
        {
            MsgData msgData = GetCurrentTestDetailsMsg();
            msgData.ResultDetails.SRID = SRID;
            SetCurrentTestDetailsMsg(msgData);
        }

        /// <summary>
        /// Get current test's LL
        /// </summary>
        public double ParamLL(string paramName)
        {
            return ParamLL(paramName, 0);
        }

        /// <summary>
        /// Get current test's LL. Which has data type as array
        /// </summary>
        public double ParamLL(string paramName, int index)
        {
            // Names must match exactly, because ParamList keys are case-sensitive. An unknown name
            // throws ArgumentException, while a known name whose limit at the index is not numeric
            // returns -99999. The one-argument overload reads index 0.
            Hashtable ht = env.QTMInfo.ParamList;
            if (ht.ContainsKey(paramName))
            {
                ParamValue pv = (ParamValue)ht[paramName];
                
                double d; 
                // An index beyond the end of the limit list throws.
                if (double.TryParse((string)pv.LL[index],out d))
                    return d;
            }
            else
            {
                throw new ArgumentException(paramName + " is not a parameter. ParamLL call failed. ");
            }
            return DEFAULT_VALUE;
        }

        /// <summary>
        /// Get current test's UL
        /// </summary>
        public double ParamUL(string paramName)
        {
            return ParamUL(paramName, 0);
        }

        /// <summary>
        /// Get current test's UL. Which has data type as array
        /// </summary>
        public double ParamUL(string paramName, int index)
        {
            Hashtable ht = env.QTMInfo.ParamList;
            if (ht.ContainsKey(paramName))
            {
                ParamValue pv = (ParamValue)ht[paramName];
                double d; 
                // Follows the same rules as ParamLL: an unknown name throws, and a non-numeric
                // limit returns -99999.
                if (double.TryParse((string)pv.UL[index], out d))
                    return d;
            }
            else
            {
                throw new ArgumentException(paramName + " is not a parameter. ParamUL call failed. ");
            }
            return DEFAULT_VALUE;
        }
        /// <summary>
        /// Get current test's Unit of Measurement
        /// </summary>
        public string ParamUOM(string paramName)
        {
            Hashtable ht = env.QTMInfo.ParamList;
            if (ht.ContainsKey(paramName))
            {
                ParamValue pv = (ParamValue)ht[paramName];
                return pv.Unit;
            }
            else
            {
                throw new ArgumentException(paramName + " is not a parameter. ParamUOM call failed. ");
            }
        }

        /// <summary>
        /// Check for Stop command in the test binary.
        /// </summary>
        public bool CheckForStopMsg
        {
            get
            {

                bool stop = false;
                string stopInfo;
                if (env.GlobalVariable.GetGlobalVariable("QSPR_STOP", out stopInfo))
                {
                    try
                    {
                        // Convert.ToBoolean accepts "True" or "False" in any case. Any other text,
                        // including an empty value, leaves the result false.
                        stop = Convert.ToBoolean(stopInfo);
                    }
                    catch
                    {
                    }
                }
                return stop;
            }
        }
        
        /// <summary>
        /// Check for Abort command in the Test binary
        /// </summary>
        public bool CheckForAbortMsg
        {
            get
            {
                bool abort = false;
                string abortInfo;
                if (env.GlobalVariable.GetGlobalVariable("QSPR_ABORT", out abortInfo))
                {
                    try
                    {
                        abort = Convert.ToBoolean(abortInfo);
                    }
                    catch
                    {
                    }
                }
                return abort;
            }
        }

        /// <summary>
        /// Check for current state of Stop or Abort command in the Test binary
        /// </summary>
        public bool CheckForAnyStopAbortMsg
        {
            get
            {
                // Stop is read first, and abort is read only when stop is false.
                return CheckForStopMsg || CheckForAbortMsg;
            }
        }
        
		/// <summary>
        /// Retrieve the DUT serial number information.
        /// </summary>
        public string SN
        {
            get
            {
                string SN = "";
                // A missing variable yields an empty string.
                env.GlobalVariable.GetGlobalVariable("SN", out SN);
                return SN;
            }
        }

        /// <summary>
        /// Retrieve the DUT module code.
        /// </summary>
        public string MCN
        {
            get
            {
                string MCN = "";
                env.GlobalVariable.GetGlobalVariable("MCN", out MCN);
                return MCN;
            }
        }

        /// <summary>
        /// Retrieve the ID of the tester.
        /// </summary>
        public string TESTERID
        {
            get
            {
                string TESTERID = "";
                env.GlobalVariable.GetGlobalVariable("TESTERID", out TESTERID);
                return TESTERID;
            }
        }

        /// <summary>
        /// Retrieve the Work Station of the tester.
        /// </summary>
        public string WORKSTATION
        {
            get
            {
                string WORKSTATION = "";
                env.GlobalVariable.GetGlobalVariable("WORKSTATION", out WORKSTATION);
                return WORKSTATION;
            }
        }
    }
}
