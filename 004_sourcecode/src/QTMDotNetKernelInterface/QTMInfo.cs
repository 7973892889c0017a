using System;
using System.Collections.Generic;
using RALNOZA.QTMInterface;
using System.Collections;

namespace RALNOZA.QTMDotNetKernelInterface
{
    /// <summary>
    /// Static facade for older callers. Every member forwards to the object that
    /// StaticMapper.GetQTMInfoObject(null) returns, and it looks that object up again on each call
    /// instead of caching it.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public class QTMInfo
    {
        private static double DEFAULT_VALUE = -99999;
        private static List<String[]> parsedData = new List<string[]>();

        /// <summary>
        /// Subscriber lists for the static events. They are private and invoked only from the two
        /// forwarding handlers at the end of the class, so subscribers hear nothing until
        /// SetupEvents has attached those handlers.
        /// </summary>
        private static ToQTMMessageDelegate onToQTMMessageEvent = null;
        private static FromQTMMessageDelegate onFromQTMMessageEvent = null;

        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static event ToQTMMessageDelegate toQTMMessageReceived
        {
            // Lock-free subscribe. Delegates are immutable, so a new combined list is built and
            // published with CompareExchange only if the field still holds the list it was built
            // from. If another thread changed it in between, the loop retries, so no concurrent
            // add or remove is lost.
            add
            {
                ToQTMMessageDelegate current;
                ToQTMMessageDelegate original;
                do
                {
                    // Must be read inside the loop so each retry starts from the latest list.
                    original = onToQTMMessageEvent;
                    ToQTMMessageDelegate next = (ToQTMMessageDelegate)Delegate.Combine(original, value);
                    // CompareExchange returns the value the field held before the call. The swap
                    // happened only if that equals original.
                    current = System.Threading.Interlocked.CompareExchange(ref onToQTMMessageEvent, next, original);
                } while (current != original);
            }
            // Same retry loop for unsubscribe. Delegate.Remove drops the last occurrence of the
            // handler and leaves the list unchanged if the handler is absent. Removing the only
            // handler leaves the field null.
            remove
            {
                ToQTMMessageDelegate current;
                ToQTMMessageDelegate original;
                do
                {
                    original = onToQTMMessageEvent;
                    ToQTMMessageDelegate next = (ToQTMMessageDelegate)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref onToQTMMessageEvent, next, original);
                } while (current != original);
            }
        }

        /// <summary>
        /// Hands the call straight to the instance and returns its result. The static subscribers
        /// are not invoked here.
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static object OnToQTMMessage(object sender, QTMMessageEventsArg e)
        {
            return StaticMapper.GetQTMInfoObject(null).OnToQTMMessage(sender, e);
        }

        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static event FromQTMMessageDelegate fromQTMMessageReceived
        {
            // Same compare-and-swap retry as the add accessor of toQTMMessageReceived.
            add
            {
                FromQTMMessageDelegate current;
                FromQTMMessageDelegate original;
                do
                {
                    original = onFromQTMMessageEvent;
                    FromQTMMessageDelegate next = (FromQTMMessageDelegate)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref onFromQTMMessageEvent, next, original);
                } while (current != original);
            }
            // Same compare-and-swap retry as the remove accessor of toQTMMessageReceived.
            remove
            {
                FromQTMMessageDelegate current;
                FromQTMMessageDelegate original;
                do
                {
                    original = onFromQTMMessageEvent;
                    FromQTMMessageDelegate next = (FromQTMMessageDelegate)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref onFromQTMMessageEvent, next, original);
                } while (current != original);
            }
        }

        /// <summary>
        /// Hands the message straight to the instance. The static subscribers are not invoked here.
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void OnMsgFromQTM(TestMsgType msgType, MsgData message)
        {
            StaticMapper.GetQTMInfoObject(null).OnMsgFromQTM(msgType, message);
        }

        #region Accessor methods

        /// <summary>
        /// Get the Current Test Name
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static String CurrentTestName
        {
            get
            {
                return StaticMapper.GetQTMInfoObject(null).CurrentTestName;
            }
        }

        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static String CurrentLoopDetails
        {
            get
            {
                return StaticMapper.GetQTMInfoObject(null).CurrentLoopDetails;
            }
        }

        /// <summary>
        /// To set the test error code.
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetErrorCode(String errorCode)
        {
            StaticMapper.GetQTMInfoObject(null).SetErrorCode(errorCode);
        }

        /// <summary>
        /// To get the test error code.
        /// </summary>
        /// <returns></returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static String GetErrorCode()
        {
            return StaticMapper.GetQTMInfoObject(null).GetErrorCode();
        }

        /// <summary>
        /// To set the last test start time and stop time
        /// </summary>
        /// <param name="startTime">start time of the last test</param>
        /// <param name="stopTime">stop time of the last test</param>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetStartAndStopTime(DateTime startTime, DateTime stopTime)
        {
            StaticMapper.GetQTMInfoObject(null).SetStartAndStopTime(startTime, stopTime);
        }

        /// <summary>
        /// To set the test configuration parameters.
        /// </summary>
        /// <param name="key">the key</param>
        /// <param name="value">the key value</param>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetTestConfigItem(String key, String value)
        {
            StaticMapper.GetQTMInfoObject(null).SetTestConfigItem(key, value);
        }

        private static void RemoveExistingEntryIfExists(string key, MsgData msgData)
        {
            StaticMapper.GetQTMInfoObject(null).RemoveExistingEntryIfExists(key, msgData);
        }

        /// <summary>
        /// Get the current test error code
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static String CurrentTestErrorCode
        {
            get
            {
                return StaticMapper.GetQTMInfoObject(null).CurrentTestErrorCode;
            }
        }

        /// <summary>
        /// Get the param paramList
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static Hashtable ParamList
        {
            get
            {
                return StaticMapper.GetQTMInfoObject(null).ParamList;
            }
        }

        /// <summary>
        /// Loads the parameter information from a CSV file
        /// </summary>
        /// <param name="fullCSVFileName">full path of the CSV file</param>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void LoadParamInfoFromCSV(String fullCSVFileName)
        {
            StaticMapper.GetQTMInfoObject(null).LoadParamInfoFromCSV(fullCSVFileName);
        }

        /// <summary>
        /// Set the current test name
        /// </summary>
        /// <param name="testName">the current test name</param>
        /// <param name="userDefinedTestName">the user defined test name</param>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetCurrentTestName(String testName, String userDefinedTestName)
        {
            StaticMapper.GetQTMInfoObject(null).SetCurrentTestName(testName, userDefinedTestName);
        }

        private static MsgData GetCurrentTestDetailsMsg()
        {
            return StaticMapper.GetQTMInfoObject(null).GetCurrentTestDetailsMsg();
        }

        private static bool SetCurrentTestDetailsMsg(MsgData msgData)
        {
            return StaticMapper.GetQTMInfoObject(null).SetCurrentTestDetailsMsg(msgData);
        }

        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static TestResultDetails GetCurrentTestDetails()
        {
            return StaticMapper.GetQTMInfoObject(null).GetCurrentTestDetails();
        }

        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetCurrentTestDetails(TestResultDetails resultDetails)
        {
            StaticMapper.GetQTMInfoObject(null).SetCurrentTestDetails(resultDetails);
        }

        /// <summary>
        /// To set the path to log files
        /// </summary>
        /// <param name="logPath">log path</param>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetCurrentLogPath(string logPath)
        {
            StaticMapper.GetQTMInfoObject(null).SetCurrentLogPath(logPath);
        }

        /// <summary>
        /// To set the comments to be logged for current test
        /// </summary>
        /// <param name="comments">comments</param>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetCurrentComments(string comments)
        {
            StaticMapper.GetQTMInfoObject(null).SetCurrentComments(comments);
        }

        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetCurrentErrorCode(string errorCode, string errorDescription)
        {
            StaticMapper.GetQTMInfoObject(null).SetCurrentErrorCode(errorCode, errorDescription);
        }

        /// <summary>
        /// This is an API for internal & external libs to override the reasonCode to a more appropriate one. 
        /// </summary>
        /// <param name="errorDescription"></param>
        public static void SetCurrentErrorReasonCode(string errorDescription)
        {
            // Unlike its neighbours, this member has no Obsolete attribute, so using it raises no
            // obsolete warning.
            StaticMapper.GetQTMInfoObject(null).SetCurrentErrorReasonCode(errorDescription);
        }

        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetCurrentErrorDescription(string errorDescription)
        {
            StaticMapper.GetQTMInfoObject(null).SetCurrentErrorDescription(errorDescription);
        }

        /// <summary>
        /// To set the warning to be logged for current test
        /// </summary>
        /// <param name="warning">warning</param>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetCurrentWarning(string warning)
        {
            StaticMapper.GetQTMInfoObject(null).SetCurrentWarning(warning);
        }

        /// <summary>
        /// To set the IR ID to be logged for current test
        /// </summary>
        /// <param name="IRID">IR ID</param>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetCurrentIR(string IRID)
        {
            StaticMapper.GetQTMInfoObject(null).SetCurrentIR(IRID);
        }

        /// <summary>
        /// To set the JIRA ID to be logged for current test
        /// </summary>
        /// <param name="JIRAID">JIRA ID</param>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetCurrentJIRA(string JIRAID)
        {
            StaticMapper.GetQTMInfoObject(null).SetCurrentJIRA(JIRAID);
        }

        /// <summary>
        /// To set the collection of additional paramater values to be sent back to QTM
        /// </summary>
        /// <param name="parameters">Collection of output paramater values</param>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetAdditionalOutputParamaters(List<ParamValue> parameters)
        {
            StaticMapper.GetQTMInfoObject(null).SetAdditionalOutputParamaters(parameters);
        }

        /// <summary>
        /// To set the CR ID to be logged for current test
        /// </summary>
        /// <param name="CRID">CR ID</param>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetCurrentCR(string CRID)
        {
            StaticMapper.GetQTMInfoObject(null).SetCurrentCR(CRID);
        }

        /// <summary>
        /// To set the SR ID to be logged for current test
        /// </summary>
        /// <param name="SRID">SR ID</param>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void SetCurrentSR(string SRID)
        {
            StaticMapper.GetQTMInfoObject(null).SetCurrentSR(SRID);
        }

        /// <summary>
        /// To get the lower limit given for a param
        /// </summary>
        /// <param name="paramName">name of the param</param>
        /// <returns>lower limit of the param</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static double ParamLL(String paramName)
        {
            return StaticMapper.GetQTMInfoObject(null).ParamLL(paramName);
        }

        /// <summary>
        /// To get the lower limit given for a param
        /// </summary>
        /// <param name="paramName">name of the param</param>
        /// <param name="index">index of the param, if multiple params with the same name</param>
        /// <returns>lower limit of the param</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static double ParamLL(String paramName, int index)
        {
            // The index chooses among params that share paramName. The single-argument overload
            // leaves that choice to the instance.
            return StaticMapper.GetQTMInfoObject(null).ParamLL(paramName, index);
        }

        /// <summary>
        /// To get the upper limit given for a param
        /// </summary>
        /// <param name="paramName">name of the param</param>
        /// <returns>upper limit of the param</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static double ParamUL(String paramName)
        {
            return StaticMapper.GetQTMInfoObject(null).ParamUL(paramName);
        }

        /// <summary>
        /// To get the upper limit given for a param
        /// </summary>
        /// <param name="paramName">name of the param</param>
        /// <param name="index">index of the param, if multiple params with the same name</param>
        /// <returns>upper limit of the param</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static double ParamUL(String paramName, int index)
        {
            return StaticMapper.GetQTMInfoObject(null).ParamUL(paramName, index);
        }

        /// <summary>
        /// To get the Units Of Measurement given for a param
        /// </summary>
        /// <param name="paramName">name of the param</param>
        /// <returns>UOM of the param</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static string ParamUOM(String paramName)
        {
            return StaticMapper.GetQTMInfoObject(null).ParamUOM(paramName);
        }

        /// <summary>
        /// Get value of global object CheckForStopMsg
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool CheckForStopMsg
        {
            get
            {
                return StaticMapper.GetQTMInfoObject(null).CheckForStopMsg;
            }
        }

        /// <summary>
        /// Get value of global object CheckForAbortMsg
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool CheckForAbortMsg
        {
            get
            {
                return StaticMapper.GetQTMInfoObject(null).CheckForAbortMsg;
            }
        }

        /// <summary>
        /// Get value of global object CheckForAnyStopAbortMsg
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool CheckForAnyStopAbortMsg
        {
            get
            {
                return StaticMapper.GetQTMInfoObject(null).CheckForAnyStopAbortMsg;
            }
        }

        /// <summary>
        /// Get the UUT SN
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static string SN
        {
            get
            {
                return StaticMapper.GetQTMInfoObject(null).SN;
            }
        }

        /// <summary>
        /// Get the MCN
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static string MCN
        {
            get
            {
                return StaticMapper.GetQTMInfoObject(null).MCN;
            }
        }

        /// <summary>
        /// Get the TESTERID
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static string TESTERID
        {
            get
            {
                return StaticMapper.GetQTMInfoObject(null).TESTERID;
            }
        }

        /// <summary>
        /// Get the WORKSTATION
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static string WORKSTATION
        {
            get
            {
                return StaticMapper.GetQTMInfoObject(null).WORKSTATION;
            }
        }
        #endregion

        /// <summary>
        /// Keeps the bridge handlers attached only once. Attaching them twice would deliver every
        /// instance event to the static subscribers twice.
        /// </summary>
        private static bool eventsSetup = false;

        internal static void SetupEvents()
        {
            if (!eventsSetup)
            {
                // The flag is set before subscribing, so if a subscription throws, later calls
                // will not try again.
                eventsSetup = true;
                // The instance events use the Environment delegate types, so static subscribers
                // are reached through these forwarding methods rather than added to the instance
                // events directly.
                StaticMapper.GetQTMInfoObject(null).fromQTMMessageReceived += new Environment.FromQTMMessageDelegate(ENV_QTMInfo_fromQTMMessageReceived);
                StaticMapper.GetQTMInfoObject(null).toQTMMessageReceived += new Environment.ToQTMMessageDelegate(ENV_QTMInfo_toQTMMessageReceived);
            }
        }

        /// <summary>
        /// With several subscribers, the value returned comes from the last handler in the
        /// invocation list. With none, the result is null.
        /// </summary>
        private static object ENV_QTMInfo_toQTMMessageReceived(object sender, QTMMessageEventsArg e)
        {
            if (onToQTMMessageEvent != null)
            {
                return onToQTMMessageEvent(sender, e);
            }
            return null;
        }

        /// <summary>
        /// With no subscribers the message is dropped.
        /// </summary>
        private static void ENV_QTMInfo_fromQTMMessageReceived(TestMsgType msgType, MsgData message)
        {
            if (onFromQTMMessageEvent != null)
            {
                onFromQTMMessageEvent(msgType, message);
            }
        }
    }
}
