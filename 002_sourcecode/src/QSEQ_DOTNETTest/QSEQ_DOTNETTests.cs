/*
 * Exposes a native test-sequencing library to a test-tree host as public methods that return bool.
 * Each wrapper passes ANSI strings and zeroed byte buffers to an imported function, treats a
 * native return of 0 as failure, and logs a pass or fail banner through Env.DebugMessage. One of
 * the start methods opens a session once, because the initialRun field makes repeat calls return
 * early. StopQSEQSession closes the session, resets that field and moves the result XML files into
 * a storage folder. LoadTestRecord can gather RF path data from a file or a live phone, then
 * builds sequences in a shared TestRecordInterface. RunAllSequencesByTech later serializes those
 * sequences and runs them one at a time.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using RALNOZA.QTMDotNetKernelInterface;
using RALNOZA.QTMDotNetKernelInterface.Environment;
using System.Xml.Serialization;

namespace QSEQ_DOTNETTest
{
    /// <summary>
    /// Instance fields keep their values between calls, so calls must come in order: start a
    /// session, optionally load a test record, run sequences, then stop the session. The fields are
    /// the initialRun guard, the phone handle, the band-filter flag and the test record object.
    /// </summary>
    [QTMTestClass]
    public class QSEQ_DOTNETTests : QSPRTest, IDisposable
    {

        #region QSEQCORE DLL Imports

        /// <summary>
        /// Every import below names this DLL, so the runtime loader resolves it on the first native
        /// call. If the DLL is missing, that call throws, and the wrapper's catch block logs the
        /// exception and returns false.
        /// </summary>
        private const string qseqDLLName = "QSEQ_CORE_DLL.dll";

        /// <summary>
        /// DllImport marshals these strings as ANSI by default. The byte result follows the rule
        /// used throughout this file: 0 means failure and any other value means success.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_SetUUTID(
            UInt32 _iDeviceGroupID,
            string _sUUTID,
            string _sUUTType);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_SetOperatorInfo(
            string operatorName,
            string operatorID,
            string operatorTitle);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_SetTestImageInfo(
            string imageName,
            string imageVer,
            string testTreeFileName,
            string testTreeUNCFileName);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_GlobalRepositoryPut(
            string name,
            string value);

        /// <summary>
        /// The caller allocates the output buffer and passes its length, and the native side writes
        /// null-terminated text into it. The wrappers decode the whole buffer as ASCII and strip
        /// the trailing zero bytes.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_GlobalRepositoryGet(
            string name,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] value,
            [In] ushort valueStrlength);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_DeviceGroupRepositoryPut(
            int _iDeviceGroupID,
            string name,
            string value);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_DeviceGroupRepositoryGet(
            int _iDeviceGroupID,
            string name,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] value,
            [In] ushort valueStrlength);

        /// <summary>
        /// Signature of the logging callback that the native session calls. The message arrives as
        /// a wide string and the category as a byte. The delegate instance must stay reachable for
        /// as long as the native side may call it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void LoggingToConsoleCB(
            [In] byte category,
            [In, MarshalAs(UnmanagedType.LPWStr)] string msg);

        /// <summary>
        /// Starts a session from a device-config file, a log folder and a loading-log name
        /// template. On failure the native side can write text into errMessage.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_StartSession(
          [In, MarshalAs(UnmanagedType.LPStr)] string deviceConfigFileName,
          [In, MarshalAs(UnmanagedType.LPStr)] string logBaseFolder,
          [In, MarshalAs(UnmanagedType.LPStr)] string loadingLogFileName,
          LoggingToConsoleCB loggingCallback,
          [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] errMessage,
          [In] ushort msgStrLength);

        /// <summary>
        /// Session start that takes only a technology value; no config file or log folder is
        /// passed.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_StartSessionV2(
          QSEQ_RFpaths_Schema.TechMode technology,
          LoggingToConsoleCB loggingCallback,
          [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] errMessage,
          [In] ushort msgStrLength);

        /// <summary>
        /// Takes the test plan enum by value. It is called only for the built-in plans, never for
        /// USER_DEFINED.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_GetTestPlan(
        TestRecordTestPlans testPlan
        );

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_StartDefaultSession(
            [In, MarshalAs(UnmanagedType.LPStr)] string logBaseFolder,
            [In, MarshalAs(UnmanagedType.LPStr)] string loadingLogFileName,
            LoggingToConsoleCB loggingCallback,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] errMessage,
            [In] ushort msgStrLength);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_GetLogBaseFolderName(
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] logBaseFoldername,
            [In] ushort nameStrlength);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_GetLogFileName(
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] logFileName,
            [In] ushort nameStrlength);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_GetStationTesterName(
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] testerName,
            [In] ushort nameStrlength);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_GetStationDomainName(
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] domainName,
            [In] ushort nameStrlength);

        /// <summary>
        /// Runs one sequence given as XML text. The two out bytes report a run error and a test
        /// failure separately from the call's own return code.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_RunSequence(
            [In, MarshalAs(UnmanagedType.LPStr)] string sequenceXMLString,
            [Out] out Byte sequenceRunError,
            [Out] out Byte sequenceTestFailed,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] errMessage,
            [In] ushort msgStrLength);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_RunSequenceFromXML(
            [In, MarshalAs(UnmanagedType.LPStr)] string sequenceXMLFileName,
            [Out] out Byte sequenceRunError,
            [Out] out Byte sequenceTestFailed,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] errMessage,
            [In] ushort msgStrLength);

        /// <summary>
        /// The next four imports work on a single cumulated list. Clear empties it, the two Load
        /// calls append a sequence from a file or from a string, and RunCumulatedSequence executes
        /// everything appended so far.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_ClearCumulatedSequence(
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] errMessage,
            [In] ushort msgStrLength);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_LoadSequenceFromXMLCumulatively(
            [In, MarshalAs(UnmanagedType.LPStr)] string sequenceXMLFileName,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] errMessage,
            [In] ushort msgStrLength);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_LoadSequenceStringCumulatively(
            [In, MarshalAs(UnmanagedType.LPStr)] string sequenceXMLString,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] errMessage,
            [In] ushort msgStrLength);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_RunCumulatedSequence(
            [Out] out Byte sequenceRunError,
            [Out] out Byte sequenceTestFailed,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] errMessage,
            [In] ushort msgStrLength);

        /// <summary>
        /// outputFileNames receives the session's result file names joined by ';'. StopQSEQSession
        /// splits the text on that character.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_StopSession(
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1024)] byte[] outputFileNames,
            [In] ushort namesStrLength,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] errMessage,
            [In] ushort msgStrLength);

        /// <summary>
        /// The Technology value and every device, signal-path and antenna-path number are passed
        /// straight through as plain integers.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern byte fnQSEQ_SetRadioAllocation(
           Technology Technology,
           UInt16 Band,
           UInt16 Rx0Device,
           UInt16 Rx0SignalPath,
           UInt16 Rx0AntennaPath,
           UInt16 Rx1Device,
           UInt16 Rx1SignalPath,
           UInt16 Rx1AntennaPath,
           UInt16 TxDevice,
           UInt16 TxSignalPath,
           UInt16 TxAntennaPath,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1000)] byte[] errMessage,
            [In] ushort msgStrLength);

        /// <summary>
        /// SelectedBandList is a comma-delimited band string. It matters only when
        /// BandSelectionType is Band_List.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern byte fnQSEQ_LoadAllPathInfo(
            Technology AllPathTech,
            CalibrationAction TxRxCalAction,
            CalibrationAction RSBCalAction,
            RFMPathType RfmPathType,
            BandSelectedType BandSelectionType,
            [In, MarshalAs(UnmanagedType.LPStr)] string SelectedBandList);

        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern void fnQSEQ_Exit();

        /// <summary>
        /// Fills a fixed 15-byte buffer with the start time as text. No length parameter is passed,
        /// so the buffer size is fixed at the call site.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern void fnQSEQ_GetStartTime_String(
           [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 15)] byte[] startTimeString);

        /// <summary>
        /// Returns a connection handle, with 0 meaning failure. PhysicalPort is a one-element array
        /// used as an in/out slot for the port the connection actually used.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern UInt32 fnQSEQ_GetPhoneHandle(
            [In] UInt32 ConnectTimeout,
            [In] int ConnectPort,
            [In] QSEQ_RFpaths_Schema.ConnMode ConnectMode,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 1)] UInt16[] PhysicalPort);

        /// <summary>
        /// No buffer length is passed, so response_data must be at least the marshaled size of the
        /// response struct. The caller checks for a result of exactly 1.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_GetTxRxPathInfo(
            [In] UInt32 hResourceContext,
            [In] QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE Tech,
            [In, Out, MarshalAs(UnmanagedType.LPArray)] byte[] response_data);

        /// <summary>
        /// Releases a handle from fnQSEQ_GetPhoneHandle. After this call the wrappers set
        /// phoneHandle back to 0.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern void fnQSEQ_DisconnectServer(
           [In] UInt32 hResourceContext);

        /// <summary>
        /// DetectTech takes the numeric IDs chosen in LoadTxRxCalPathInfo, not Technology enum
        /// values. A return of 0 is reported as the DUT not being the required target.
        /// </summary>
        [DllImport(qseqDLLName, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        static extern byte fnQSEQ_DetectPhoneStatus(
            [In] UInt32 hResourceContext,
            [In] UInt16 DetectTech,
            [In] UInt16 DetectBand);

        #endregion

        /// <summary>
        /// All, the default, ignores the band list. Band_List makes the native call read
        /// SelectedBandList.
        /// </summary>
        public enum BandSelectedType
        {
            All = 0,
            Band_List = 1,
        };

        /// <summary>
        /// Passed as its underlying int to fnQSEQ_LoadAllPathInfo for both the TxRx and RSB
        /// calibration actions.
        /// </summary>
        public enum CalibrationAction
        {
            Characterization = 0,
            Calibration = 1,
            Offset_Calibration = 2,
            All_Type = 3,
        };

        /// <summary>
        /// Path-type selector passed as its int value to fnQSEQ_LoadAllPathInfo.
        /// </summary>
        public enum RFMPathType
        {
            PRx = 0,
            DRx = 1,
            Tx = 2,
            PRx_and_DRx = 3,
            All_Path_Type = 4,
        };

        /// <summary>
        /// Sent as its int value to fnQSEQ_SetRadioAllocation and fnQSEQ_LoadAllPathInfo. Its names
        /// are also parsed into TechName by RunAllSequencesByTech, so a renamed member must exist
        /// under the same name in that enum.
        /// </summary>
        public enum Technology
        {
            CDMA = 0,
            WCDMA = 1,
            EDGE = 2,
            LTE = 3,
            TDSCDMA = 4,
            NRFR1 = 5,
            NRFR2 = 6
        }

        /// <summary>
        /// True until a start method's native start call succeeds. While it is false, every start
        /// method only refreshes TreeFileName and returns true. StopQSEQSession sets it back to
        /// true.
        /// </summary>
        bool initialRun = true;
        /// <summary>
        /// Holds the callback delegate passed to the native start call. Keeping it in a field stops
        /// the garbage collector from freeing it while native code can still call it.
        /// </summary>
        private LoggingToConsoleCB qsprLoggingCB;
        /// <summary>
        /// Set when LoadTxRxCalPathInfo gets a handle. Cleared on every path that disconnects, so
        /// the next query opens a new connection.
        /// </summary>
        private bool PhoneInitialized;
        /// <summary>
        /// Records that the last RunAllSequencesByTech call ran band-filtered sequences. The next
        /// unfiltered call then rebuilds the full set before running.
        /// </summary>
        private bool bFilterStringRun;
        /// <summary>
        /// One shared instance. LoadTestRecord fills it, LoadTxRxCalPathInfo and LoadRFPathFromFile
        /// set its path configuration, and RunAllSequencesByTech reads its per-technology
        /// sequences.
        /// </summary>
        private QSEQ_TestRecord.TestRecordInterface testRecord = new QSEQ_TestRecord.TestRecordInterface();

        /// <summary>
        /// Passes the host environment to the base class and logs the scheduler ID for this
        /// instance.
        /// </summary>
        public QSEQ_DOTNETTests(QSPREnvironment qsprEnv)
            : base(qsprEnv)
        {
            this.Env.DebugMessage.Write("Constructor", "SchedulerID=" + qsprEnv.SchedulerID);
        }

        /// <summary>
        /// Target of qsprLoggingCB. It forwards every native log message to the host debug log at
        /// Verbose level, with the category number as a prefix.
        /// </summary>
        private void QSPR_LoggingToConsoleCB(byte category, String msg)
        {
            this.Env.DebugMessage.Write("Log", category + " : " + msg, TraceLevel.Verbose);
        }

        //TestCases for testing QSEQSession.
        #region TestCasesforQSEQSession

        private const int qseqMaxStringBufferSize = 1024;

        /// <summary>
        /// The cast to UInt32 is unchecked, so a negative group ID wraps around. For example, -1
        /// becomes 4294967295 before it reaches the native call.
        /// </summary>
        public bool SetUUTInfo(Int64 deviceGroupID, string uutSN, String uutType)
        {
            bool retval = true;
            try
            {
                this.Env.DebugMessage.Write("Log", "\n******** SetUUTInfo *****************", TraceLevel.Verbose);
                // A native result of 0 is the only case that turns the result false; any non-zero
                // byte counts as success.
                if (fnQSEQ_SetUUTID((UInt32)deviceGroupID, uutSN, uutType) == 0)
                {
                    retval = false;
                }

                if (retval)
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                }
                return retval;
            }
            catch (Exception ex)
            {
                // Exceptions from the native call, such as a missing DLL or entry point, are
                // logged and turned into false instead of being rethrown to the host.
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Information of operator ID and Name 
        /// </summary>
        /// <param name="operatorName">the operator name</param>
        /// <param name="operatorID">the operator ID</param>
        /// <param name="operatorTitle">the operator Title</param>
        /// <returns> if you have proper data and running perform </returns>
        public bool SetOperatorInfo(string operatorName, string operatorID, string operatorTitle)
        {
            bool retval = true;
            try
            {
                this.Env.DebugMessage.Write("Log", "\n******** SetOperatorInfo *****************", TraceLevel.Verbose);
                // All three strings go to the native side unchanged. Nothing is validated here, so
                // empty or null values are left for the native function to handle.
                if (fnQSEQ_SetOperatorInfo(operatorName, operatorID, operatorTitle) == 0)
                {
                    retval = false;
                }

                if (retval)
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Set a setting in the repository
        /// </summary>
        /// <param name="name">the set name</param>
        /// <param name="value">the set value</param>
        /// <returns> if you have proper data and running perform </returns>
        public bool GlobalQSEQRepositoryPut(string name, string value)
        {
            // Unlike the other wrappers this one logs nothing on a native failure. The start and
            // load methods call it without checking the result, so a failed put goes unnoticed
            // there.
            bool retval = true;
            try
            {
                if (fnQSEQ_GlobalRepositoryPut(name, value) == 0)
                {
                    retval = false;
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Get a setting from the repository.
        /// </summary>
        /// <param name="name">The name of the parameter.</param>
        /// <param name="value">The value associated with the passed name.</param>
        /// <returns> if you have proper data and running perform </returns>
        public bool GlobalQSEQRepositoryGet(string name, out string value)
        {

            bool retval = true;
            // value is assigned before the try so the out parameter is always set. On any failure
            // the caller gets an empty string, not null.
            value = "";
            try
            {
                byte[] _value = new byte[qseqMaxStringBufferSize];
                Array.Clear(_value, 0, qseqMaxStringBufferSize);

                // The full 1024-byte buffer size is passed as the length limit for the native
                // write.
                if (fnQSEQ_GlobalRepositoryGet(name, _value, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }
                else
                {
                    // The whole buffer is decoded as ASCII and the zero tail removed. For example,
                    // "ABC" followed by 1021 zero bytes becomes "ABC". Bytes above 0x7F decode as
                    // '?'.
                    value = System.Text.Encoding.ASCII.GetString(_value).TrimEnd('\0');
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Set a setting in the repository
        /// </summary>
        /// <param name="name">the set name</param>
        /// <param name="value">the set value</param>
        /// <returns> if you have proper data and running perform </returns>
        public bool DeviceGroupQSEQRepositoryPut(Int64 deviceGroupID, string name, string value)
        {
            bool retval = true;
            try
            {
                // The Int64 ID is narrowed to int. Callers in this file pass -1, which survives
                // the cast unchanged.
                if (fnQSEQ_DeviceGroupRepositoryPut((int)deviceGroupID, name, value) == 0)
                {
                    retval = false;
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Get a setting from the repository.
        /// </summary>
        /// <param name="name">The name of the parameter.</param>
        /// <param name="value">The value associated with the passed name.</param>
        /// <returns> if you have proper data and running perform </returns>
        public bool DeviceGroupQSEQRepositoryGet(Int64 deviceGroupID, string name, out string value)
        {

            bool retval = true;
            value = "";
            try
            {
                byte[] _value = new byte[qseqMaxStringBufferSize];
                Array.Clear(_value, 0, qseqMaxStringBufferSize);

                // Same buffer handling as GlobalQSEQRepositoryGet, but the lookup is scoped to one
                // device group. RunCumulatedSequence and StopQSEQSession use this to read
                // sub-error values from group -1.
                if (fnQSEQ_DeviceGroupRepositoryGet((int)deviceGroupID, name, _value, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }
                else
                {
                    value = System.Text.Encoding.ASCII.GetString(_value).TrimEnd('\0');
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Connection handle shared by CheckPhoneCommunication and LoadTxRxCalPathInfo. A value of
        /// 0 means no open connection.
        /// </summary>
        uint phoneHandle;
        /// <summary>
        /// Port number the native side reported in PhysicalPort when LoadTxRxCalPathInfo last
        /// connected.
        /// </summary>
        uint comPortNum;
        #region NewAPI

        /// <summary>
        /// Read-only view of comPortNum. It keeps the value from the most recent successful
        /// connection even after disconnecting.
        /// </summary>
        uint ComPortNum
        {
            get { return comPortNum; }
        }

        /// <summary>
        /// Connects and immediately disconnects, so it only proves the phone can be reached within
        /// ConnectTimeout. The reported physical port is discarded. It returns false when no handle
        /// comes back.
        /// </summary>
        [QTMParameter(ArgumentName = "ConnectTimeout", DefaultValue = "300000", Description = "Phone Connect Time out.Unit:ms")]
        public bool CheckPhoneCommunication(UInt32 ConnectTimeout, int ConnectPort, QSEQ_RFpaths_Schema.ConnMode ConnectMode)
        {
            UInt16[] PhysicalPort = new UInt16[1];
            phoneHandle = fnQSEQ_GetPhoneHandle(ConnectTimeout, ConnectPort, ConnectMode, PhysicalPort);
            if(phoneHandle != 0)
            {
                fnQSEQ_DisconnectServer(phoneHandle);
                phoneHandle = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Setup global settings.
        /// Load Sequence if specified.
        /// Start a session.
        /// </summary>
        /// <param name="deviceConfigFileName">Location to the device config xml used to specify parameters for the test equipment as well as the DUT. Other general QSEQ test parameters are also found within this file. Relative paths are based off the DLL location.</param>
        /// <param name="logBaseFolder">Location of the output logs files, including QMSL, EQUIP and HTML reports. Allows template naming, such as %SN% to insert serial number. Relative paths are based off the DLL location.</param>
        /// <param name="loadingLogFileName">Template name for the loading log file. This is the file that gives information on any errors that can occur when Start QSEQ Session node is run.</param>
        [QTMParameter(ArgumentName = "logBaseFolder", DefaultValue = "C:\\Talvavan\\QDART\\Logs\\QSEQ", Description="Location of the output logs files, including QMSL, EQUIP and HTML reports. Allows template naming, such as %SN% to insert serial number. Relative paths are based off the DLL location.")]
        [QTMParameter(ArgumentName = "loadingLogFileName", DefaultValue = "%DATE_TIME%_loadingLog.txt", Description = "Template name for the loading log file. This is the file that gives information on any errors that can occur when Start QSEQ Session node is run.")]
        [QTMParameter(ArgumentName = "deviceConfigFileName", DefaultValue = "..\\Databases\\QSEQ_DeviceConfig.xml", Description = "Location to the device config xml used to specify parameters for the test equipment as well as the DUT. Other general QSEQ test parameters are also found within this file. Relative paths are based off the DLL location.")]
        public bool StartQSEQSession(
           string deviceConfigFileName,
           string logBaseFolder,
           string loadingLogFileName,
         out string logBaseFolderName_out,
         out String loadingLogFileName_out)
        {

            // The out values start empty and are still empty when a session is already running,
            // because the early return comes before the log queries.
            string currTreeFileName = "";
            bool retval = true;
            logBaseFolderName_out = "";
            loadingLogFileName_out = "";
            try
            {
                // TreeFileName is copied into the native repository on every call, even repeated
                // ones. StopQSEQSession later reads it back from there to build the storage path.
                this.Env.GlobalVariable.GetGlobalVariable("TreeFileName", out currTreeFileName);
                this.GlobalQSEQRepositoryPut("TreeFileName", currTreeFileName);

                if (!initialRun) return true;

                byte[] errMessage = new byte[qseqMaxStringBufferSize];
                // A new delegate is created for each real start and stored in the field, so it
                // stays alive beyond this method.
                this.qsprLoggingCB = new LoggingToConsoleCB(this.QSPR_LoggingToConsoleCB);

                // Expands %DUT_FOLDER% in both paths, so several DUTs can share one template but
                // get separate folders.
                deviceConfigFileName = ReplaceDutFolder(deviceConfigFileName);
                logBaseFolder = ReplaceDutFolder(logBaseFolder);

                // These host values are written to the repository before fnQSEQ_StartSession runs,
                // so they are already present when the session starts.
                setMobileComPortRepository();
                setEquipBusConfigRepository();
                setEquipRFPortConfigRepository();

                this.Env.DebugMessage.Write("Log", "\n******** StartQSEQSession *****************", TraceLevel.Verbose);
                // On failure initialRun stays true, so a later call tries the full start again
                // instead of returning early.
                if (fnQSEQ_StartSession(deviceConfigFileName, logBaseFolder, loadingLogFileName, this.qsprLoggingCB, errMessage, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }
                else
                {
                    initialRun = false;
                }
                // The log name queries run even when the start failed. Any failing query also
                // makes the result false.
                byte[] _logBaseFolderName_out = new byte[qseqMaxStringBufferSize];
                if (fnQSEQ_GetLogBaseFolderName(_logBaseFolderName_out, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }
                else
                {
                    logBaseFolderName_out = System.Text.Encoding.ASCII.GetString(_logBaseFolderName_out).TrimEnd('\0');
                }

                // The buffer is reused, so it is cleared first. Otherwise a shorter second name
                // would keep the first name's leftover bytes after its terminator. For example,
                // "a.txt" written over "C:\Logs\Run1" would decode with "gs\Run1" trailing after
                // an embedded null.
                Array.Clear(_logBaseFolderName_out, 0, qseqMaxStringBufferSize);
                if (fnQSEQ_GetLogFileName(_logBaseFolderName_out, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }
                else
                {
                    loadingLogFileName_out = System.Text.Encoding.ASCII.GetString(_logBaseFolderName_out).TrimEnd('\0');
                }
                
                if (retval)
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                    // The native error text is written to the log only on failure, after the
                    // failure banner.
                    this.Env.DebugMessage.Write("Log", System.Text.Encoding.ASCII.GetString(errMessage), TraceLevel.Error);
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }
        }


        /// <summary>
        /// Setup global settings.
        /// Load Sequence if specified.
        /// Start a session.
        /// </summary>
        /// <param name="technology">Technology the session is started for.</param>
        [QTMParameter(ArgumentName = "technology", DefaultValue = "0", Description = "technology: 0 = EDGE, 1 = CDMA, 2= TDSCDMA, 3 = WCDMA, 4 = LTE, 5 = NR5GSUB6")]
        public bool StartQSEQSessionV2(
         QSEQ_RFpaths_Schema.TechMode technology,
         out string logBaseFolderName_out,
         out String loadingLogFileName_out)
        {

            // Same flow as StartQSEQSession, except the session is chosen by technology. No paths
            // are passed, so there is nothing for %DUT_FOLDER% expansion to act on.
            string currTreeFileName = "";
            bool retval = true;
            logBaseFolderName_out = "";
            loadingLogFileName_out = "";
            try
            {
                this.Env.GlobalVariable.GetGlobalVariable("TreeFileName", out currTreeFileName);
                this.GlobalQSEQRepositoryPut("TreeFileName", currTreeFileName);

                if (!initialRun) return true;

                byte[] errMessage = new byte[qseqMaxStringBufferSize];
                this.qsprLoggingCB = new LoggingToConsoleCB(this.QSPR_LoggingToConsoleCB);


                setMobileComPortRepository();
                setEquipBusConfigRepository();
                setEquipRFPortConfigRepository();

                this.Env.DebugMessage.Write("Log", "\n******** StartQSEQSession *****************", TraceLevel.Verbose);
                // Only the technology and the callback reach the native side. Config and log
                // locations are decided there, and they are read back below through the same two
                // name queries.
                if (fnQSEQ_StartSessionV2(technology, this.qsprLoggingCB, errMessage, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }
                else
                {
                    initialRun = false;
                }
                byte[] _logBaseFolderName_out = new byte[qseqMaxStringBufferSize];
                if (fnQSEQ_GetLogBaseFolderName(_logBaseFolderName_out, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }
                else
                {
                    logBaseFolderName_out = System.Text.Encoding.ASCII.GetString(_logBaseFolderName_out).TrimEnd('\0');
                }
                Array.Clear(_logBaseFolderName_out, 0, qseqMaxStringBufferSize);
                if (fnQSEQ_GetLogFileName(_logBaseFolderName_out, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }
                else
                {
                    loadingLogFileName_out = System.Text.Encoding.ASCII.GetString(_logBaseFolderName_out).TrimEnd('\0');
                }

                if (retval)
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                    this.Env.DebugMessage.Write("Log", System.Text.Encoding.ASCII.GetString(errMessage), TraceLevel.Error);
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Sets up global settings for a session using default config file located in the default relative location.
        /// </summary>
        /// <param name="logBaseFolder">Location of the output logs files, including QMSL, EQUIP and HTML reports. Allows template naming, such as %SN% to insert serial number. Relative paths are based off the DLL location.</param>
        /// <param name="loadingLogFileName">Template name for the loading log file. This is the file that gives information on any errors that can occur when Setup QSEQ Session node is run.</param>
        /// <param name="logBaseFolderName_out">Final file name used for the log file.</param>
        /// <param name="loadingLogFileName_out">Final file name used for the loading log file.</param>
        [QTMParameter(ArgumentName = "logBaseFolder", DefaultValue = "C:\\Talvavan\\QDART\\Logs\\QSEQ", Description = "Location of the output logs files, including QMSL, EQUIP and HTML reports. Allows template naming, such as %SN% to insert serial number. Relative paths are based off the DLL location.")]
        [QTMParameter(ArgumentName = "loadingLogFileName", DefaultValue = "%DATE_TIME%_loadingLog.txt", Description = "Template name for the loading log file. This is the file that gives information on any errors that can occur when Start QSEQ Session node is run.")]
        public bool StartDefaultQSEQSession(
           string logBaseFolder,
           string loadingLogFileName,
         out string logBaseFolderName_out,
         out String loadingLogFileName_out)
        {

            // Same flow as StartQSEQSession, but the native side picks its default device config.
            // Only logBaseFolder goes through %DUT_FOLDER% expansion; the loading-log template is
            // passed as given.
            string currTreeFileName = "";
            bool retval = true;
            logBaseFolderName_out = "";
            loadingLogFileName_out = "";
            try
            {
                this.Env.GlobalVariable.GetGlobalVariable("TreeFileName", out currTreeFileName);
                this.GlobalQSEQRepositoryPut("TreeFileName", currTreeFileName);

                if (!initialRun) return true;

                byte[] errMessage = new byte[qseqMaxStringBufferSize];
                this.qsprLoggingCB = new LoggingToConsoleCB(this.QSPR_LoggingToConsoleCB);

                logBaseFolder = ReplaceDutFolder(logBaseFolder);

                setMobileComPortRepository();
                setEquipBusConfigRepository();
                setEquipRFPortConfigRepository();
                            
                this.Env.DebugMessage.Write("Log", "\n******** StartQSEQSession *****************", TraceLevel.Verbose);
                // The callback and error buffer are passed the same way as in the other two start
                // methods.
                if (fnQSEQ_StartDefaultSession(logBaseFolder, loadingLogFileName, this.qsprLoggingCB, errMessage, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }
                else
                {
                    initialRun = false;
                }

                byte[] _logBaseFolderName_out = new byte[qseqMaxStringBufferSize];
                if (fnQSEQ_GetLogBaseFolderName(_logBaseFolderName_out, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }
                else
                {
                    logBaseFolderName_out = System.Text.Encoding.ASCII.GetString(_logBaseFolderName_out).TrimEnd('\0');
                }

                Array.Clear(_logBaseFolderName_out, 0, qseqMaxStringBufferSize);
                if (fnQSEQ_GetLogFileName(_logBaseFolderName_out, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }
                else
                {
                    loadingLogFileName_out = System.Text.Encoding.ASCII.GetString(_logBaseFolderName_out).TrimEnd('\0');
                }

                if (retval)
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                    this.Env.DebugMessage.Write("Log", System.Text.Encoding.ASCII.GetString(errMessage), TraceLevel.Error);
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Runs the path-info load as a fresh cumulated sequence in three steps: clear, native
        /// load, run.
        /// </summary>
        [QTMParameter(ArgumentName = "RfmPathType", DefaultValue = "2", Description = "RFM path Type: 0 = PRx; 1 = DRx; 2 = Tx ; 3 = PRx+DRx ;4 = All path types")]
        [QTMParameter(ArgumentName = "TxRxCalAction", DefaultValue = "1", Description = "Tx Rx Calibration Action Type:0 = Characterization; 1 = Calibration; 2 = offset calibration; 4 = All calibration types")]
        [QTMParameter(ArgumentName = "SelectedBandList", DefaultValue = "", Description = "Band list (comma delimited value). Only avaible when BandSelectionType is Band_List")]
        [QTMParameter(ArgumentName = "BandSelectionType", DefaultValue = "0", Description = "Band Selection Path: ALL =  All bands information; Band list (comma delimited value). ")]
        [QTMParameter(ArgumentName = "RSBCalAction", DefaultValue = "3", Description = "RSB Calibration Action Type:0 = Characterization; 1 = Calibration; 2 = offset calibration; 4 = All calibration types")]
        [QTMParameter(ArgumentName = "AllPathTech", DefaultValue = "3", Description = "Technology being queried in all path")]
        public bool LoadAllPathInfo(Technology AllPathTech, CalibrationAction TxRxCalAction, CalibrationAction RSBCalAction, RFMPathType RfmPathType, BandSelectedType BandSelectionType, string SelectedBandList, out Byte sequenceRunError, out Byte sequenceTestFailed)
        {
            // The return value reflects only fnQSEQ_LoadAllPathInfo. The outcome of the run comes
            // back through the two out bytes.
            bool retval = true;
            sequenceRunError = 0;
            sequenceTestFailed = 0;

            // The cumulated list is cleared first, so sequences appended by earlier calls are not
            // run together with the path-info load.
            ClearCumulatedSequence();
            if (fnQSEQ_LoadAllPathInfo(AllPathTech, TxRxCalAction, RSBCalAction, RfmPathType, BandSelectionType, SelectedBandList) == 0)
            {
                retval = false;
            }
            // This runs even when the load returned 0. The run's own pass or fail is logged by
            // RunCumulatedSequence.
            RunCumulatedSequence(out sequenceRunError, out sequenceTestFailed);

            return retval;
        }

        /// <summary>
        /// A non-empty path is first resolved against the test tree folder. The error text from the
        /// load is discarded and only the bool is returned.
        /// </summary>
        private bool LoadRFPathFromFile(string InputPathConfig)
        {
            if (InputPathConfig != "")
            {
                relative2Absolute(ref InputPathConfig);
            }
            string errMsg = null;
            return testRecord.LoadRFPathFromFile(InputPathConfig, ref errMsg);
        }

        /// <summary>
        /// Gathers TxRx calibration path data from a live phone into testRecord.m_PathConfigObj.
        /// The steps are: connect if needed, check the DUT, query each technology family, filter
        /// and merge, optionally save, then disconnect.
        /// </summary>
        private bool LoadTxRxCalPathInfo(UInt32 ConnectTimeout, int ConnectPort, QSEQ_RFpaths_Schema.ConnMode ConnectMode, QSEQ_RFpaths_Schema.TxRxTechnology AllPathTech, QSEQ_RFpaths_Schema.TxRxCalibrationAction TxRxCalAction, QSEQ_RFpaths_Schema.TxRxRFMPathType RfmPathType, Boolean OutputRawData, Boolean SavePathConfigToDisk, string outputSequenceFilePath,Technology DetectTech, UInt16 DetectBand)
        {
            bool retval = true;

            this.Env.DebugMessage.Write("Log", "\n************ All Path Query Start ******************", TraceLevel.Verbose);
            // An existing connection is reused. Otherwise the COM-port and DUT repository values
            // are pushed first and a new handle is requested.
            if (PhoneInitialized == false)
            {
                setMobileComPortRepository();
                this.Env.DebugMessage.Write("Log", "\n Initilizing phone handler and connecting to server... ", TraceLevel.Verbose);
                UInt16[] PhysicalPort = new UInt16[1];
                phoneHandle = fnQSEQ_GetPhoneHandle(ConnectTimeout, ConnectPort, ConnectMode, PhysicalPort);
                if (phoneHandle != 0)
                {
                    PhoneInitialized = true;
                    // Remembers the port the native side actually used, which matters when
                    // ConnectPort asks for auto-detection.
                    comPortNum = PhysicalPort[0];
                    this.Env.DebugMessage.Write("Log", "\n Phone is connected. The physical com port is [" +comPortNum.ToString()+ "].", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n *******Cannot get the phone handler. Please check the phone status.********", TraceLevel.Verbose);
                    return false;
                }
            }
            this.Env.DebugMessage.Write("Log", "\n Detecting DUT status...Detect Tech[" + DetectTech + "] Detect Band["+ DetectBand + "].", TraceLevel.Verbose);
            UInt16 DetectTechID = 0;
            // Converts Technology into the detect IDs used by fnQSEQ_DetectPhoneStatus. They match
            // the enum values except NRFR1, which maps to 7 instead of 5. NRFR2 and any other
            // value are logged and rejected.
            switch (DetectTech)
            {
                case Technology.CDMA:
                    DetectTechID = 0;
                    break;
                case Technology.WCDMA:
                    DetectTechID = 1;
                    break;
                case Technology.EDGE:
                    DetectTechID = 2;
                    break;
                case Technology.LTE:
                    DetectTechID = 3;
                    break;
                case Technology.TDSCDMA:
                    DetectTechID = 4;
                    break;
                case Technology.NRFR1:
                    DetectTechID = 7;
                    break;
                default:
                    this.Env.DebugMessage.Write("Error", "\n Unsupported Tech[" + DetectTech + "] Detect Band[" + DetectBand + "].", TraceLevel.Verbose);
                    return false;
            }
            // On a 0 status the handle is released and the flags reset, so the next call
            // reconnects from scratch.
            byte _status = fnQSEQ_DetectPhoneStatus(phoneHandle, DetectTechID, DetectBand);
            if (_status == 0)
            {
                //Release the phone resource before return.
                fnQSEQ_DisconnectServer(phoneHandle);
                phoneHandle = 0;
                PhoneInitialized = false;
                this.Env.DebugMessage.Write("Log", "\n *******Error:Current DUT is not HE target.Cannot query path info in Test Record. ********", TraceLevel.Verbose);
                return false;
            }

            QSEQ_RFpaths_Schema.RFPathHelperFunctions PathHelper = new QSEQ_RFpaths_Schema.RFPathHelperFunctions();
            List<QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE> TechArray = new List<QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE>();
            // One chosen technology queries a single family, while ALL_TECH queries six families
            // in the order listed. Inside the switch, a value not listed keeps the TECHNOLOGY_CDMA
            // starting value.
            if (AllPathTech != QSEQ_RFpaths_Schema.TxRxTechnology.ALL_TECH)
            {
                QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE currTech = QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_CDMA;
                switch (AllPathTech)
                {
                    case QSEQ_RFpaths_Schema.TxRxTechnology.CDMA:
                        currTech = QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_CDMA;
                        break;
                    case QSEQ_RFpaths_Schema.TxRxTechnology.WCDMA:
                        currTech = QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_WCDMA;
                        break;
                    case QSEQ_RFpaths_Schema.TxRxTechnology.EDGE:
                        currTech = QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_GSM;
                        break;
                    case QSEQ_RFpaths_Schema.TxRxTechnology.LTE:
                        currTech = QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_LTE;
                        break;
                    case QSEQ_RFpaths_Schema.TxRxTechnology.TDSCDMA:
                        currTech = QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_TDSCDMA;
                        break;
                    case QSEQ_RFpaths_Schema.TxRxTechnology.NRFR1:
                        currTech = QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_NR5G_SUB6;
                        break;
                }
                TechArray.Add(currTech);
            }
            else
            {
                QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE[] myTechArray = {
                    QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_CDMA,
                    QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_WCDMA,
                    QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_GSM,
                    QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_LTE,
                    QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_TDSCDMA,
		            QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_NR5G_SUB6
                };
                TechArray.AddRange(myTechArray);
            }
            int TechCount = TechArray.Count;
            QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE[] MyTechArray = new QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE[TechCount];
            for (int i = 0; i < TechCount; i++)
            {
                MyTechArray[i] = TechArray[i];
            }

            // The path configuration is reset so families from an earlier query are not merged
            // into this one. CreateOrUpdateXpathInfor rebuilds it through the ref argument.
            testRecord.m_PathConfigObj = null;
            // The response buffer is sized to the marshaled size of the response struct, because
            // the native query takes no length.
            int Tech_Info_Resp_Size = Marshal.SizeOf(typeof(QSEQ_RFpaths_Schema.FTM_Unified_Tx_Rx_Cal_Path_Info_Response));
            
            foreach (QSEQ_RFpaths_Schema.TECHNOLOGY_FAMILY_TYPE Tech in MyTechArray)
            {
                byte[] response_data = new byte[Tech_Info_Resp_Size];

                this.Env.DebugMessage.Write("Log", "\n Querying TxRx Path Info..." + Tech.ToString(), TraceLevel.Verbose);
                byte status = fnQSEQ_GetTxRxPathInfo(phoneHandle, Tech, response_data);
                // The first failing family aborts the whole query and disconnects. Data merged
                // from earlier families stays in m_PathConfigObj.
                if (status != 1)
                {
                    this.Env.DebugMessage.Write("Log", "\n *******Query Path information failed ********", TraceLevel.Verbose);
                    fnQSEQ_DisconnectServer(phoneHandle);
                    phoneHandle = 0;
                    PhoneInitialized = false;
                    return false;
                }

                QSEQ_RFpaths_Schema.FTM_Unified_Tx_Rx_Cal_Path_Info_Response TxRxRsp = new QSEQ_RFpaths_Schema.FTM_Unified_Tx_Rx_Cal_Path_Info_Response();
                // The raw bytes are turned into the response struct, reduced by the calibration
                // action and path type, and merged. The merge name joins AllPathTech,
                // TxRxCalAction and RfmPathType as text, so every family in one query goes under
                // the same name.
                PathHelper.GenTxRxCalPathRspStruct(ref TxRxRsp, response_data);
                QSEQ_RFpaths_Schema.Tx_Rx_Cal_Path_Info_Response_Filter_flag myPathFilter = new QSEQ_RFpaths_Schema.Tx_Rx_Cal_Path_Info_Response_Filter_flag();
                PathHelper.FilterTxRxCalPaths(TxRxCalAction, RfmPathType, TxRxRsp, ref myPathFilter);


                string PathTechName = AllPathTech.ToString() + "_TxRxCalAction(" + TxRxCalAction.ToString() + ")_RfmPathType(" + RfmPathType.ToString() + ")";
                PathHelper.CreateOrUpdateXpathInfor(PathTechName, Tech, TxRxRsp, myPathFilter, OutputRawData, outputSequenceFilePath, ref testRecord.m_PathConfigObj);
            }

            // Duplicate Rx paths are removed only after all families have been merged.
            PathHelper.FilterDuplicatedRxPaths(ref testRecord.m_PathConfigObj);
            // When saving, the output folder is created if missing. QSEQ_TxRxPathInfo.xpath is
            // written there with FileMode.Create, which overwrites an earlier file.
            if (SavePathConfigToDisk == true)
            {
                this.Env.DebugMessage.Write("Log", "\n Generating xpath file...", TraceLevel.Verbose);
                if (!Directory.Exists(outputSequenceFilePath))
                {
                    Directory.CreateDirectory(outputSequenceFilePath);
                }
                string outputSequenceXMLFileName = Path.Combine(outputSequenceFilePath, "QSEQ_TxRxPathInfo.xpath");
                XmlSerializer Qseqserializer = new XmlSerializer(typeof(QSEQ_RFpaths_Schema.QSEQTestRFpath));
                Stream fileStreamObj = new FileStream(outputSequenceXMLFileName, FileMode.Create);
                Qseqserializer.Serialize(fileStreamObj, testRecord.m_PathConfigObj);
                fileStreamObj.Close();
            }
            this.Env.DebugMessage.Write("Log", "\n Completed. Disconnect phone server.", TraceLevel.Verbose);
            // After a successful query the connection is always released, so each call to this
            // method opens and closes its own connection.
            fnQSEQ_DisconnectServer(phoneHandle);
            phoneHandle = 0;
            PhoneInitialized = false;
            this.Env.DebugMessage.Write("Log", "\n************ All Path Query End ******************", TraceLevel.Verbose);

            return retval;
        }

        [QTMParameter(ArgumentName = "ConnectPort", DefaultValue = "-1", Description = "ConnectPort = -1 means auto detect.", ParentName = "enableAllPathsTest")]
        [QTMParameter(ArgumentName = "DetectTech", DefaultValue = "1", Description = "Phone detection tech. ", ParentName = "enableAllPathsTest")]
        [QTMParameter(ArgumentName = "saveModifiedTestRecord", DefaultValue = "False", Description = "The XTR data object that is modified by the input configuration file is saved to disk.")]
        [QTMParameter(ArgumentName = "outputSequenceFilePath", DefaultValue = "C:\\Program Files (x86)\\Talvavan\\QDART\\XTT\\SubSysVFS\\TestRecordSequences", Description = "Location of the output sequence XML files or modified XTR. This parameter is ignored if parameter to write files is false.")]
        [QTMParameter(ArgumentName = "overrideSelfTestMode", DefaultValue = "NoOverride", Description = "Allows user to override the SelfTest mode in all tests defined in the Test Record.")]
        [QTMParameter(ArgumentName = "testRecordFileName", DefaultValue = "", Description = "XML that contains the Test Record information to run verification.")]
        [QTMParameter(ArgumentName = "inputConfigFileName", DefaultValue = "", Description = "Optional Per product file that describes the functionality of the RF Card. Not used if parameter is left empty.")]
        [QTMParameter(ArgumentName = "testPlan", DefaultValue = "0", Description = "Talvavan Developed Test Plans. For a custom test plan, please choose the USER_DEFINED option and enter the test plan string into the parameter userDefinedTestPlan.")]
        [QTMParameter(ArgumentName = "overrideUEPowerClass", DefaultValue = "NoOverride", Description = "Allows user to override the UE Power Class for all tests defined in the Test Record.")]
        [QTMParameter(ArgumentName = "DetectBand", DefaultValue = "1", Description = "Phone detection band.Input the actual band number, like 34(TDS B34) or 1800(GSM DCS) ", ParentName = "enableAllPathsTest")]
        [QTMParameter(ArgumentName = "RxTriggerUsage", DefaultValue = "0", Description = "0.Supplementary = Rx trigger is only a suplementary way for DL only bands or path ;  1.Mandatory = Rx trigger test plan will be generated anyway.")]
        [QTMParameter(ArgumentName = "userDefinedTestPlan", DefaultValue = "RFVFS_ALLTECH_MP", Description = "User defined custom Test Plan to be run, if no match is found, then it will throw an error.", ParentName = "testPlan")]
        [QTMParameter(ArgumentName = "enableAllPathsTest", DefaultValue = "False", Description = "Creates multiple sequences, one for each path to be tested.")]
        [QTMParameter(ArgumentName = "InputUserDefinedPathConfig", DefaultValue = "", Description = "Input user-defined RF path information", ParentName = "enableAllPathsTest")]
        [QTMParameter(ArgumentName = "ConnectTimeout", DefaultValue = "60", Description = "Phone Connect Time out.Unit:ms", ParentName = "enableAllPathsTest")]
        [QTMParameter(ArgumentName = "RfmPathType", DefaultValue = "2", Description = "RFM path Type: 0 = Rx; 1 =  Tx ; 2 = All path types", ParentName = "enableAllPathsTest")]
        [QTMParameter(ArgumentName = "timeProfileFileName", DefaultValue = "", Description = "Optional file that describes the test time in segments for a given set of attributes. Not used if parameter is left empty.")]
        [QTMParameter(ArgumentName = "TxRxCalAction", DefaultValue = "1", Description = "Tx Rx Calibration Action Type:0 = Characterization; 1 = Calibration; 2 = offset calibration; 4 = All calibration types", ParentName = "enableAllPathsTest")]
        [QTMParameter(ArgumentName = "OutputRawData", DefaultValue = "False", Description = "Debug use. Output the raw data from the query", ParentName = "enableAllPathsTest")]
        [QTMParameter(ArgumentName = "ConnectMode", DefaultValue = "1", Description = "Connect Mode: 0 = QPHONEMS, 1 = QPST, 2 = QUTS", ParentName = "enableAllPathsTest")]
        [QTMParameter(ArgumentName = "AllPathTech", DefaultValue = "3", Description = "Technology being queried in all path", ParentName = "enableAllPathsTest")]
        [QTMParameter(ArgumentName = "SavePathConfigToDisk", DefaultValue = "False", Description = "Debug use. Save the path configuration to disk", ParentName = "enableAllPathsTest")]
        [QTMParameter(ArgumentName = "writeSequenceFilesToDisk", DefaultValue = "False", Description = "If the sequence xml files are to be written to disk.")]
        public bool LoadTestRecord(
                TestRecordTestPlans testPlan,
                string userDefinedTestPlan,
                string testRecordFileName,
                string inputConfigFileName,
                string timeProfileFileName,
                bool writeSequenceFilesToDisk,
                bool saveModifiedTestRecord,
                string outputSequenceFilePath,
                QSEQ_TestRecord.TestRecordInterface.OverrideSelfTestMode overrideSelfTestMode,
                QSEQ_TestRecord.TestRecordInterface.OverrideUEPowerClass overrideUEPowerClass,
                QSEQ_TestRecord.TestRecordInterface.RxTriggerUsage RxTriggerUsage,
                Boolean enableAllPathsTest,
                UInt32 ConnectTimeout, int ConnectPort, QSEQ_RFpaths_Schema.ConnMode ConnectMode, 
            QSEQ_RFpaths_Schema.TxRxTechnology AllPathTech, QSEQ_RFpaths_Schema.TxRxCalibrationAction TxRxCalAction,
            QSEQ_RFpaths_Schema.TxRxRFMPathType RfmPathType,
                Boolean OutputRawData, Boolean SavePathConfigToDisk, Technology DetectTech, UInt16 DetectBand, string InputUserDefinedPathConfig)
        {
            // Sets up the process-wide state for a test record, optionally builds RF path data,
            // then has testRecord generate the sequences. The result is
            // testRecord.LoadTestRecord's bool, or false after any exception.
            bool retval = false;

             try
            {
                // The named mutex is shared with every process that opens the same name, so only
                // one DUT loads a test record at a time. The finally block always releases it.
                multiDutMutex.WaitOne();

                string RunByTestServer = "";
                // When the host marks the run as coming from a test server, sequence files are
                // always written to disk, whatever the parameter says.
                this.Env.GlobalVariable.GetGlobalVariable("RunByTestServer", out RunByTestServer);
                if (!String.IsNullOrEmpty(RunByTestServer))
                {
                    writeSequenceFilesToDisk = true;
                }

                // The self-test flag is mirrored to both the host global and the native repository
                // as "1" or "0", so both sides agree.
                if (overrideSelfTestMode == QSEQ_TestRecord.TestRecordInterface.OverrideSelfTestMode.SelfTestOnly)
                {                                         
                    this.Env.GlobalVariable.SetGlobalVariable("SELF_TEST_ONLY_MODE", "1");
                    GlobalQSEQRepositoryPut("SELF_TEST_ONLY_MODE", "1");
                }
                else
                {
                    this.Env.GlobalVariable.SetGlobalVariable("SELF_TEST_ONLY_MODE", "0");
                    GlobalQSEQRepositoryPut("SELF_TEST_ONLY_MODE", "0");
                }


                // Path data comes from the user file when one is named, otherwise from a live
                // phone query. Either failure throws, and the catch below logs the message and
                // returns false.
                if (enableAllPathsTest == true)
                {
                    if (InputUserDefinedPathConfig != "")
                    {
                        this.Env.DebugMessage.Write("Log", "\n************ RF Path file is assigned, Checking the validity of the xpath file******************", TraceLevel.Verbose);
                        bool _loadpathConfig = this.LoadRFPathFromFile(InputUserDefinedPathConfig);
                        if (_loadpathConfig == false)
                        {
                            throw new Exception("Failed to Load RF Path information from the file, please check the file schema.");
                        }
                        else
                        {
                            this.Env.DebugMessage.Write("Log", "\n************ RF Path information is successfully loaded.******************", TraceLevel.Verbose);
                        }
                    }
                    else
                    {
                        this.Env.DebugMessage.Write("Log", "\n************ Generating path information by connecting to the phone ******************", TraceLevel.Verbose);
                        //Load Path Information before each sequence loaded if enableAllPathsTest = true
                        bool PathInfoLoaded = this.LoadTxRxCalPathInfo(ConnectTimeout, ConnectPort, ConnectMode, AllPathTech, TxRxCalAction,
                            RfmPathType, OutputRawData, SavePathConfigToDisk, outputSequenceFilePath, DetectTech, DetectBand);
                        if (PathInfoLoaded == false)
                        {
                            throw new Exception("Failed to Load teh Tx Rx Cal Path Infor for All Paths execution.");
                        }
                    }
                }

                //Call LoadTestRecord
                string warningMessage = null;

                // An empty file name means that optional input is not used. Its path is then left
                // unresolved.
                Boolean useInputConfigFile = inputConfigFileName == "" ? false : true;
                Boolean useTimeProfileFile = timeProfileFileName == "" ? false : true;

                // Relative file names are resolved against the folder of the current test tree.
                relative2Absolute(ref testRecordFileName);
                if (useInputConfigFile == true) {
                    relative2Absolute(ref inputConfigFileName);
            }
                if (useTimeProfileFile == true)
                {
                    relative2Absolute(ref timeProfileFileName);
                }


                // For a built-in plan, its enum name replaces userDefinedTestPlan. For example,
                // RFVFS_ALLTECH_MP becomes the string "RFVFS_ALLTECH_MP". Only USER_DEFINED keeps
                // the caller's text.
                if (testPlan != QSEQ_DOTNETTests.TestRecordTestPlans.USER_DEFINED)
                {
                    userDefinedTestPlan = testPlan.ToString();
                    fnQSEQ_GetTestPlan(testPlan);
                }

                retval = testRecord.LoadTestRecord(userDefinedTestPlan, testRecordFileName,
                    inputConfigFileName, useInputConfigFile, timeProfileFileName, useTimeProfileFile,
                    writeSequenceFilesToDisk, saveModifiedTestRecord, outputSequenceFilePath,
                    overrideSelfTestMode, overrideUEPowerClass, RxTriggerUsage, enableAllPathsTest,
                    ref warningMessage);
                            
                // Warnings from the load are logged even on success. A null message logs just a
                // newline.
                this.Env.DebugMessage.Write("Log", "\n" + warningMessage);
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\n" + ex.Message);
                retval = false;
            }
            finally
            {
                multiDutMutex.ReleaseMutex();
            }


            return retval;
        }

        /// <summary>
        /// Treats a name containing ":\" (a drive path) or "\\" anywhere as absolute and leaves it
        /// unchanged. Otherwise it joins the name to the tree folder. For example, "rec\tr.xml"
        /// with tree "D:\Trees\a.xtt" becomes "D:\Trees\rec\tr.xml".
        /// </summary>
        private void relative2Absolute(ref string inputFileName)
        {
            //Complete absolute path
            string currTreeFileName;
            this.Env.GlobalVariable.GetGlobalVariable("TreeFileName", out currTreeFileName);
            string dir_currTree = Path.GetDirectoryName(currTreeFileName);
            if (!inputFileName.Contains(":\\") && !inputFileName.Contains(@"\\"))
            {
                inputFileName = Path.Combine(dir_currTree, inputFileName);
            }
        }


        /// <summary>
        /// Runs every generated sequence for one technology and returns one run-error and one
        /// test-failed byte per sequence, in list order.
        /// </summary>
        [QTMParameter(ArgumentName = "bandList", DefaultValue = "-1", Description = "Run band by a give band list,such as 1,2,5;-1 means default all bands")]
        [QTMParameter(ArgumentName = "technologyString", DefaultValue = "", Description = "Run through all sequences available for a given technology.")]
		public bool RunAllSequencesByTech
	(
            Technology technology,
            string bandList
       , out Byte[] sequenceRunError
       , out Byte[] sequenceTestFailed)
        {
            bool retval = true;

            string warningMessage = null;
            // Any bandList other than "-1" rebuilds the sequences filtered to those bands and sets
            // the flag. The next "-1" call rebuilds the latest full set and clears it, so a filter
            // does not carry over.
            if (bandList.CompareTo("-1") != 0)
            {
                bFilterStringRun = true;
                retval &= testRecord.GenerateSequencesByFilterBand(bandList, ref warningMessage);
            }
            else
            {
                // When execute the whole sequence after filterByBand, retore the original sequence
                if (bFilterStringRun == true)
                {
                    bFilterStringRun = false;
                    testRecord.GenerateLatestSequences(ref warningMessage);
                }
            }

            this.Env.DebugMessage.Write("Log", "\n" + warningMessage);

            // The technology name must also exist in TechName. Enum.Parse throws for a missing
            // name, and nothing in this method catches it.
            List<QSEQ_Sequence_Schema.Sequence> techSequenceList = testRecord.GetTechSequences((QSEQ_TestRecord_Schema.TechName)Enum.Parse(typeof(QSEQ_TestRecord_Schema.TechName), technology.ToString()));
            sequenceRunError = new Byte[techSequenceList.Count];
            sequenceTestFailed = new Byte[techSequenceList.Count];
            for (int i = 0; i < techSequenceList.Count; i++)
            {
                // Each sequence is serialized to XML text and run on its own. The result is ANDed,
                // so one failure makes the method return false while the remaining sequences still
                // run.
                XmlSerializer serializerObj = new XmlSerializer(typeof(QSEQ_Sequence_Schema.Sequence));
                StringWriter sw = new StringWriter();
                serializerObj.Serialize(sw, techSequenceList[i]);
                string sequenceXMLString = sw.ToString();
                retval &= RunQSEQSequence(sequenceXMLString, out sequenceRunError[i], out sequenceTestFailed[i]);
            }

            return retval;
        }

        /// <summary>
        /// Run a given sequence (in XML format) from a file
        /// </summary>
        /// <param name="sequenceXMLFileName">sequence file name</param>
        /// True if test suite executed correctly otherwise False.
        public bool RunQSEQSequenceFromXML(string sequenceXMLFileName, out Byte sequenceRunError, out Byte sequenceTestFailed)
        {
            // The out bytes start at 0 and are overwritten by the native call. A caught exception
            // leaves them at 0.
            bool retval = true;
            sequenceRunError = 0;
            sequenceTestFailed = 0;

            try
            {
                this.Env.DebugMessage.Write("Log", "\n******** RunQSEQSequenceFromXML *****************", TraceLevel.Verbose);
                byte[] errMessage = new byte[qseqMaxStringBufferSize];
                // The file name is passed unchanged, with no resolution against the tree folder,
                // unlike the file names in LoadTestRecord.
                if (fnQSEQ_RunSequenceFromXML(sequenceXMLFileName, out sequenceRunError, out sequenceTestFailed, errMessage, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }

                if (retval)
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                    this.Env.DebugMessage.Write("Log", System.Text.Encoding.ASCII.GetString(errMessage), TraceLevel.Error);
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }

        }
        /// <summary>
        /// Run a given sequence (in XML format)
        /// </summary>
        /// <param name="sequenceXMLString">sequence to execute</param>
        /// True if test suite executed correctly otherwise False.
        public bool RunQSEQSequence(string sequenceXMLString, out Byte sequenceRunError, out Byte sequenceTestFailed)
        {
            bool retval = true;
            sequenceRunError = 0;
            sequenceTestFailed = 0;
            try
            {
                this.Env.DebugMessage.Write("Log", "\n******** RunQSEQSequence *****************", TraceLevel.Verbose);
                byte[] errMessage = new byte[qseqMaxStringBufferSize];
                // Same as RunQSEQSequenceFromXML, but the XML text itself is sent, which is how
                // RunAllSequencesByTech feeds serialized sequences.
                if (fnQSEQ_RunSequence(sequenceXMLString, out sequenceRunError, out sequenceTestFailed, errMessage, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }

                if (retval)
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                    this.Env.DebugMessage.Write("Log", System.Text.Encoding.ASCII.GetString(errMessage), TraceLevel.Error);
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }

        }

        /// <summary>
        /// Clear the cumulated sequence content
        /// </summary>
        /// True if test suite executed correctly otherwise False.
        public bool ClearCumulatedSequence()
        {
            bool retval = true;

            try
            {
                this.Env.DebugMessage.Write("Log", "\n******** ClearCumulatedSequence *****************", TraceLevel.Verbose);
                byte[] errMessage = new byte[qseqMaxStringBufferSize];
                // Empties the native cumulated list. LoadAllPathInfo calls this before its own
                // load so earlier appends are not run.
                if (fnQSEQ_ClearCumulatedSequence(errMessage, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }

                if (retval)
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                    this.Env.DebugMessage.Write("Log", System.Text.Encoding.ASCII.GetString(errMessage), TraceLevel.Error);
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }

        }

        /// <summary>
        /// Load a given sequence (in XML format) from a string and append to the cumulated seuqence list
        /// </summary>
        /// <param name="sequenceXMLString">sequence to execute</param>
        /// True if test suite executed correctly otherwise False.
        public bool LoadSequenceStringCumulatively(string sequenceXMLString)
        {
            bool retval = true;

            try
            {
                this.Env.DebugMessage.Write("Log", "\n******** LoadSequenceFromXMLCumulatively *****************", TraceLevel.Verbose);
                byte[] errMessage = new byte[qseqMaxStringBufferSize];
                // Appends to the cumulated list without running it. RunCumulatedSequence executes
                // everything appended since the last clear.
                if (fnQSEQ_LoadSequenceStringCumulatively(sequenceXMLString, errMessage, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }

                if (retval)
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                    this.Env.DebugMessage.Write("Log", System.Text.Encoding.ASCII.GetString(errMessage), TraceLevel.Error);
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }

        }

        /// <summary>
        /// Load a given sequence (in XML format) from a file and append to the cumulated seuqence list
        /// </summary>
        /// <param name="sequenceXMLFileName">sequence file name</param>
        /// True if test suite executed correctly otherwise False.
        public bool LoadSequenceFromXMLCumulatively(string sequenceXMLFileName)
        {
            bool retval = true;

            try
            {
                this.Env.DebugMessage.Write("Log", "\n******** LoadSequenceFromXMLCumulatively *****************", TraceLevel.Verbose);
                byte[] errMessage = new byte[qseqMaxStringBufferSize];
                // File-based form of the cumulative append. The path goes to the native side
                // unchanged.
                if (fnQSEQ_LoadSequenceFromXMLCumulatively(sequenceXMLFileName, errMessage, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }

                if (retval)
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                    this.Env.DebugMessage.Write("Log", System.Text.Encoding.ASCII.GetString(errMessage), TraceLevel.Error);
                }
                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }

        }

        /// <summary>
        /// Run the cumulated sequence list
        /// </summary>
        /// True if test suite executed correctly otherwise False.
        public bool RunCumulatedSequence(out Byte sequenceRunError, out Byte sequenceTestFailed)
        {
            bool retval = true;
            sequenceRunError = 0;
            sequenceTestFailed = 0;
            try
            {
                this.Env.DebugMessage.Write("Log", "\n******** RunCumulatedSequence *****************", TraceLevel.Verbose);
                byte[] errMessage = new byte[qseqMaxStringBufferSize];
                // Executes the whole cumulated list in one native call. The two out bytes
                // summarize the run.
                if (fnQSEQ_RunCumulatedSequence(out sequenceRunError, out sequenceTestFailed, errMessage, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }
                if (retval)
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                    this.Env.DebugMessage.Write("Log", System.Text.Encoding.ASCII.GetString(errMessage), TraceLevel.Error);

                    // On failure the sub-error code and text are read from device group -1. They
                    // are copied to host globals only when both reads succeed, so a partial pair
                    // is never published.
                    string subErrorCode = "";
                    string subErrorString = "";

                    if (DeviceGroupQSEQRepositoryGet(-1, "QSEQ_ErrorCodes_SUBERRORCODE", out subErrorCode) &&
                        DeviceGroupQSEQRepositoryGet(-1, "QSEQ_ErrorCodes_SUBERRORSTRING", out subErrorString))
                    {
                        this.Env.GlobalVariable.SetGlobalVariable("SUBERRORCODE", subErrorCode);
                        this.Env.GlobalVariable.SetGlobalVariable("SUBERRORSTRING", subErrorString);
                    }
                }

                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }
        }
        
        [QTMParameter(ArgumentName = "TxDevice", DefaultValue = "0", Description = "Device used for Tx routing")]
        [QTMParameter(ArgumentName = "Rx0AntennaPath", DefaultValue = "0", Description = "Antenna Path used for Primary Rx measurements")]
        [QTMParameter(ArgumentName = "Rx1SignalPath", DefaultValue = "0", Description = "Signal Path used for Diversity Rx measurements")]
        [QTMParameter(ArgumentName = "Rx0SignalPath", DefaultValue = "0", Description = "Signal Path used for Primary Rx measurements")]
        [QTMParameter(ArgumentName = "Rx1AntennaPath", DefaultValue = "0", Description = "Antenna Path used for Diversity Rx measurements")]
        [QTMParameter(ArgumentName = "Band", DefaultValue = "0", Description = "Band being used in the test")]
        [QTMParameter(ArgumentName = "Rx1Device", DefaultValue = "0", Description = "Device used for Diversity Rx measurements")]
        [QTMParameter(ArgumentName = "Rx0Device", DefaultValue = "0", Description = "Device used for Primary Rx measurements")]
        [QTMParameter(ArgumentName = "TxAntennaPath", DefaultValue = "0", Description = "Antenna Path used for Tx routing")]
        [QTMParameter(ArgumentName = "Technology", DefaultValue = "3", Description = "Technology being used in the sequence")]
        [QTMParameter(ArgumentName = "TxSignalPath", DefaultValue = "0", Description = "Signal Path used for Tx routing")]
        public bool SetRadioAllocation(Technology Technology, UInt16 Band, UInt16 Rx0Device, UInt16 Rx0SignalPath, UInt16 Rx0AntennaPath, UInt16 Rx1Device, UInt16 Rx1SignalPath, UInt16 Rx1AntennaPath, UInt16 TxDevice, UInt16 TxSignalPath, UInt16 TxAntennaPath)
        {
            // The error buffer is filled by the native call but never read. Only the success of
            // the return code is reported.
            byte[] errMsg = new byte[qseqMaxStringBufferSize];

            return ((fnQSEQ_SetRadioAllocation(Technology, Band, Rx0Device, Rx0SignalPath, Rx0AntennaPath, Rx1Device, Rx1SignalPath, Rx1AntennaPath, TxDevice, TxSignalPath, TxAntennaPath, errMsg, qseqMaxStringBufferSize) == 0) ? false : true);
        }

        [QTMParameter(ArgumentName = "logPath", DefaultValue = "", Description = "Check for overrun flag within the latest QMSL file")]
        public bool CheckForOverrun(string logPath)
        {
            // Picks the last file, in the order Directory.GetFiles returns them, whose name ends
            // in QMSL.txt. If there are none, Last throws, and nothing here catches it.
            string logName = Directory.GetFiles(logPath, "*QMSL.txt").ToList().Last();
            string overrunSearchString = "OVERRUN FLAG=1";
            string statusStringID = "ID=";
            string logFunctionStart = "LOG_C_HIGH_LEVEL_START,";

            // Returns true when no line holds "OVERRUN FLAG=1". Otherwise it logs details for each
            // flagged line and returns false.
            if (File.ReadLines(logName).Any(line => line.Contains(overrunSearchString)))
            {
                var overrunLine = File.ReadLines(logName).Select((text, index) => new { text, lineNumber = index + 1 }).Where(x => x.text.Contains(overrunSearchString));
                using StreamReader logFile = new StreamReader(logName);

                foreach (var line in overrunLine)
                {
                    // The ID is the text between "ID=" and the next comma. For example,
                    // "...ID=42,..." gives overrunID "ID=42", statusID "ID=41" and statusID3
                    // "ID=40".
                    int indexOfThreadID = line.text.IndexOf(statusStringID, 0) + statusStringID.Length;
                    int indexOfThreadIDEnd = line.text.IndexOf(",", indexOfThreadID);

                    string overrunIDNumber = line.text.Substring(indexOfThreadID, (indexOfThreadIDEnd - indexOfThreadID));

                    string overrunID = statusStringID + overrunIDNumber;
                    string statusID = statusStringID + (Convert.ToInt32(overrunIDNumber) - 1).ToString();

                    string statusID3 = statusStringID + (Convert.ToInt32(overrunIDNumber) - 2).ToString();

                    this.Env.DebugMessage.Write("Log", "\nFound Overrun Flag: " + overrunID + ". ");

                    string line_previous = "";

                    // Each of the three scans restarts at the beginning of the file.
                    // DiscardBufferedData is needed after moving BaseStream, or the reader would
                    // return text it had already buffered.
                    logFile.BaseStream.Position = 0;
                    logFile.DiscardBufferedData();

                    string logLine;
                    bool bFound = false;
                    // First scan: find the "Assigned Sequence" line for the ID two below the
                    // overrun ID. Then log what follows "LOG_C_HIGH_LEVEL_START," on the very next
                    // line as the function name.
                    while ((logLine = logFile.ReadLine()) != null)
                    {
                        if (bFound)//search for function that gave overrun flag on the line following the status string indicating failure
                        {
                            int indexOfFunctionName = logLine.IndexOf(logFunctionStart, 0) + logFunctionStart.Length;

                            this.Env.DebugMessage.Write("Log", "With Function: " + logLine.Substring(indexOfFunctionName));
                            break;
                        }
                        if (logLine.Contains("Assigned Sequence " + statusID3))
                        {
                            bFound = true;
                        }
                    }

                    logFile.BaseStream.Position = 0;
                    logFile.DiscardBufferedData();
                    
                    // Second scan: the first line containing the ID one below, plus a comma,
                    // supplies the value between "DUR=" and the next comma. The comma keeps
                    // "ID=41" from matching "ID=410".
                    while ((logLine = logFile.ReadLine()) != null)
                    {

                            if (logLine.Contains(statusID + ","))
                            {
                                int indexOfStatusDur = logLine.IndexOf("DUR=", 0) + "DUR=".Length;

                                int indexOfStatusDurEnd = logLine.IndexOf(",", indexOfStatusDur);
                                this.Env.DebugMessage.Write("Log", "Had Duration of Execution: " + logLine.Substring(indexOfStatusDur, (indexOfStatusDurEnd - indexOfStatusDur)));
                                break;
                            }
                     }

                    logFile.BaseStream.Position = 0;
                    logFile.DiscardBufferedData();

                    // Third scan: on the overrun ID's "Assigned Sequence" line, the line just
                    // before it is parsed. Its value after "iWaitTimeInus = " up to the next space
                    // is logged.
                    while ((logLine = logFile.ReadLine()) != null)
                    {

                        if (logLine.Contains("Assigned Sequence " + overrunID))
                        {
                            int indexOfStatusDur = line_previous.IndexOf("iWaitTimeInus = ", 0) + "iWaitTimeInus = ".Length;

                            int indexOfStatusDurEnd = line_previous.IndexOf(" ", indexOfStatusDur);
                            this.Env.DebugMessage.Write("Log", "The ms Duration set in sequence is: " + line_previous.Substring(indexOfStatusDur, (indexOfStatusDurEnd - indexOfStatusDur)));

                            break;
                        }
                        line_previous = logLine;

                    }
                }
                return false;
            }
            return true;
        }

        [QTMParameter(ArgumentName = "disconnectPhoneServer", DefaultValue = "True", Description = "When 'disconnectPhoneServer' is 'True': \nSet this parameter to 'True' to kill the instance of Phone Server started by the QSEQ Session. \nSet this parameter to 'False' to ignore the instance of Phone Server at let it run even after the current QSEQ Session ends.\n")]
        [QTMParameter(ArgumentName = "xmlFilePath", Description = "Complete path to QSEQ generated xml log.\n")]
        [QTMParameter(ArgumentName = "useTestTreeFileName", DefaultValue = "True", Description = "When 'saveToStorageFolder' is 'True': \nSet this parameter to 'True' to use the XTT file name to create the storage path for the XML result file. \nSet this parameter to 'False' to ignore the XTT filename and save the XML result file directly to the path specified in the Device Config XML within the XMLLogStorageFolderPath tag. \n\nWhen 'saveToStorageFolder is 'False', this parameter is ignored.")]
        [QTMParameter(ArgumentName = "saveToStorageFolder", DefaultValue = "True", Description = "Set to 'True' to save the XML result file to the storage drive defined in the Device Config XML.")]

        public bool StopQSEQSession(
       bool saveToStorageFolder
       , bool useTestTreeFileName
       , bool disconnectPhoneServer
       , out String xmlFilePath)
        {
            // initialRun is reset before anything can fail, so the next start call always performs
            // a full start, even if this stop fails.
            bool retval = true;
            initialRun = true;
            xmlFilePath = "";
            try
            {
                byte[] outputFileNames = new byte[qseqMaxStringBufferSize];
                byte[] errorMessage = new byte[qseqMaxStringBufferSize];

                this.Env.DebugMessage.Write("Log", "\n******** StopQSEQSession *****************", TraceLevel.Verbose);

                string storageDrive = "";
                string currTreeFileName;
                string xmlLogStorageFolderPath;
                // Both values come from the native repository: the tree name written by the start
                // methods, and the storage folder from the device config.
                this.GlobalQSEQRepositoryGet("TreeFileName", out currTreeFileName);
                this.GlobalQSEQRepositoryGet("XMLLogStorageFolderPathSet", out xmlLogStorageFolderPath);
                this.Env.DebugMessage.Write("Log", "Storage Folder Path: " + xmlLogStorageFolderPath, TraceLevel.Verbose);

                string storagePath = xmlLogStorageFolderPath;
                // An empty storage folder is replaced by a fixed default only when results are to
                // be saved.
                if (saveToStorageFolder && (storagePath.Length == 0))
                {
                    this.Env.DebugMessage.Write("Error", "\nstorageDriveName is empty. Defaulting to C:\\Talvavan\\QDART\\Logs\\QSEQ\\MultiMode", TraceLevel.Verbose);
                    storagePath = "C:\\Talvavan\\QDART\\Logs\\QSEQ\\MultiMode";
                }

                // The direct layout expands %DUT_FOLDER% and ensures a trailing separator. The
                // default above guarantees the path is not empty, so the last-character check
                // cannot run on an empty string.
                if (saveToStorageFolder && !useTestTreeFileName)
                {
                    storagePath = ReplaceDutFolder(storagePath);

                    if (storagePath.Substring(storagePath.Length - 1, 1) != Path.DirectorySeparatorChar.ToString())
                    {
                        storagePath = storagePath + Path.DirectorySeparatorChar;
                    }
                }
                else if (currTreeFileName.Length > 0)
                {
                    // The tree-based layout runs whenever a tree name exists and the direct layout
                    // was not chosen, even when saving is off. Scripting.FileSystemObject reports
                    // the share name of the tree's drive root, and both COM objects are released
                    // right away.
                    string shareDrive = Path.GetPathRoot(Path.GetDirectoryName(currTreeFileName));
                    Scripting.Drive driveStatus = null;
                    Scripting.FileSystemObject fsys = new Scripting.FileSystemObject();
                    driveStatus = fsys.GetDrive(shareDrive);
                    storageDrive = driveStatus.ShareName;
                    Marshal.ReleaseComObject(driveStatus);
                    Marshal.ReleaseComObject(fsys);

                    // The tree path's root is replaced by the share name plus "\". This value is
                    // passed to fnQSEQ_SetTestImageInfo as the UNC file name.
                    storageDrive = currTreeFileName.Replace(shareDrive, (storageDrive + "\\"));
                    // The tree file name is split on "__". For example, "Proj__X__A__B__v2" gives
                    // five parts and the path "...\Proj\QSEQ_DOTNETTest\Version1.0\A__B": the
                    // first part, then parts 2 through the second-to-last joined by "__".
                    string[] temp = Path.GetFileNameWithoutExtension(currTreeFileName).Replace("__", ";").Split(';');

                    storagePath = storagePath + "\\" + temp[0] + "\\QSEQ_DOTNETTest\\Version1.0";
                    int lenArray = temp.GetLength(0);
                    // With fewer than four parts no subfolder is added. An error is logged only
                    // when saving is on.
                    if (lenArray < 4)
                    {
                        if (saveToStorageFolder)
                        {
                            this.Env.DebugMessage.Write("Error", "\nTest tree name doesn't follow naming convention.", TraceLevel.Verbose);
                        }
                    }
                    else
                    {
                        storagePath = storagePath + "\\";
                        for (int i = 2; i < lenArray - 1; i++)
                        {
                            storagePath = storagePath + temp[i];
                            if (i != (lenArray - 2))
                            {
                                storagePath = storagePath + "__";
                            }
                        }
                    }
                    // The image name is the first part of the tree name, and the version is always
                    // "1".
                    fnQSEQ_SetTestImageInfo(temp[0], "1", currTreeFileName, storageDrive);
                }

                // The phone-server disconnect choice is written to device group -1 before the stop
                // call, so it is in place when the session stops.
                this.DeviceGroupQSEQRepositoryPut(-1, "QSEQ_VARIABLE_DISCONNECT_PHONE_SERVERS", disconnectPhoneServer ? "TRUE" : "FALSE");
                if (fnQSEQ_StopSession(outputFileNames, qseqMaxStringBufferSize, errorMessage, qseqMaxStringBufferSize) == 0)
                {
                    retval = false;
                }

                if (retval)
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                    this.Env.DebugMessage.Write("Log", System.Text.Encoding.ASCII.GetString(errorMessage), TraceLevel.Error);
                }

                if (retval)
                {
                    if (saveToStorageFolder)
                    {
                        // The direct layout just creates the folder. The tree-based layout appends
                        // the domain and station folders first.
                        if (!useTestTreeFileName)
                        {
                            Directory.CreateDirectory(storagePath);
                        }
                        else if (currTreeFileName.Length > 0)
                        {
                            string stationName = Environment.MachineName;
                            string domainName = "unknown";
                            byte[] hostName = new byte[512];
                            // 511 is passed as the limit so the 512-byte buffer keeps room for a
                            // terminator. Spaces become underscores, and if the query fails the
                            // machine name and "unknown" are used.
                            if (fnQSEQ_GetStationTesterName(hostName, 512 - 1) != 0)
                            {
                                stationName = System.Text.Encoding.ASCII.GetString(hostName).Replace(" ", "_").TrimEnd('\0');
                            }
                            Array.Clear(hostName, 0, 512);
                            if (fnQSEQ_GetStationDomainName(hostName, 512 - 1) != 0)
                            {
                                domainName = System.Text.Encoding.ASCII.GetString(hostName).Replace(" ", "_").TrimEnd('\0');
                            }
                            // Dont want additional folder for network drive access so keeping same as user specified in qseq device config file
                            storagePath = storagePath + "\\" + domainName + "\\" + stationName + "\\";
                            Directory.CreateDirectory(storagePath);
                        }
                        else
                        {
                            this.Env.DebugMessage.Write("Error", "\nEmpty test tree file name.", TraceLevel.Verbose);
                        }
                    }
                    // Every result path is appended to logFileList.txt in a fixed temp folder. The
                    // folder is created if missing, and AppendText creates the file.
                    string TempDir = "C:\\Talvavan\\QDART\\Temp";
                    if (!Directory.Exists(TempDir))
                    {
                        Directory.CreateDirectory(TempDir);
                    }
                    string logFileName = Path.Combine(TempDir, "logFileList.txt");
                    using StreamWriter outputFile = System.IO.File.AppendText(logFileName);

                    // The native list is split on ';'. Each name has spaces turned into
                    // underscores and its trailing zero bytes removed, then it is shown in the
                    // host HTML window.
                    string fileNames = System.Text.Encoding.ASCII.GetString(outputFileNames);
                    string[] htmlFileNames = fileNames.Split(';');

                    string filename = "";
                    foreach (string s in htmlFileNames)
                    {
                        string tempString = s.Replace(" ", "_").TrimEnd('\0');

                        this.Env.DebugMessage.Write("Result File", "\nFile:///" + tempString, TraceLevel.Verbose);
                        this.Env.DebugMessage.HTMLWindowNavigate("File:///" + tempString);

                        // The name is lowercased and ".html" is replaced before ".htm". For
                        // example, "Run_1.HTML" becomes "run_1.xml". Replacing ".htm" first would
                        // have produced ".xmll".
                        filename = tempString.ToLower().Replace(".html", ".xml");
                        filename = filename.Replace(".htm", ".xml");
                        // A report with no matching XML is logged and skipped.
                        if (!File.Exists(filename))
                        {
                            this.Env.DebugMessage.Write("Error", "\nFile:" + filename + " doesn't exist.", TraceLevel.Verbose);
                            continue;
                        }
                        string destFileName = Path.GetFileName(filename);
                        destFileName = storagePath + destFileName;
                        if (saveToStorageFolder)
                        {
                            // When saving, the XML file is moved into storagePath and the new
                            // location is recorded. Otherwise the original path is recorded.
                            System.IO.File.Move(filename, destFileName);
                            filename = destFileName;
                            outputFile.WriteLine(destFileName);
                        }
                        else
                        {
                            outputFile.WriteLine(filename);
                        }
                    }
                    // xmlFilePath gets the name from the last entry processed.
                    xmlFilePath = filename;
                    outputFile.Close();

                    this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);
                }
                else
                {
                    this.Env.DebugMessage.Write("Log", "\n************ Test Failed ******************", TraceLevel.Error);
                }
                // The sub-error pair is copied to host globals after both success and failure, but
                // only when both repository reads succeed.
                string subErrorCode = "";
                string subErrorString = "";

                if (DeviceGroupQSEQRepositoryGet(-1, "QSEQ_ErrorCodes_SUBERRORCODE", out subErrorCode) &&
                    DeviceGroupQSEQRepositoryGet(-1, "QSEQ_ErrorCodes_SUBERRORSTRING", out subErrorString))
                {
                    this.Env.GlobalVariable.SetGlobalVariable("SUBERRORCODE", subErrorCode);
                    this.Env.GlobalVariable.SetGlobalVariable("SUBERRORSTRING", subErrorString);
                }

                return retval;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }
        }

        public bool GetStartTime(out string startTimeString)
        {
            startTimeString = "";

            // The native call fills all 15 bytes. After ASCII decoding, only whitespace is
            // trimmed, not zero bytes.
            byte[] _startTimeString = new byte[15];
            try
            {
                // The result does not depend on the native call; it returns true unless an
                // exception is thrown.
                fnQSEQ_GetStartTime_String(_startTimeString);
                startTimeString = System.Text.Encoding.ASCII.GetString(_startTimeString).Trim();

                this.Env.DebugMessage.Write("Log", "\n******** Get Start Time *****************", TraceLevel.Verbose);
                this.Env.DebugMessage.Write("Log", "\nTime the Sequence Started (YYYMMDD_HHMMSS): " + startTimeString, TraceLevel.Verbose);
                this.Env.DebugMessage.Write("Log", "\n************ Test Passed ******************", TraceLevel.Verbose);

                return true;
            }
            catch (Exception ex)
            {
                this.Env.DebugMessage.Write("Log", "\nTest threw exception:" + ex.Message, TraceLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Calls the native exit and always returns true. Dispose makes the same call.
        /// </summary>
        public bool CloseQSEQAllResources()
        {
            fnQSEQ_Exit();
            return true;
        }

        /// <summary>
        /// Implemented explicitly, so it is reached only through an IDisposable reference, such as
        /// a using block or a host that disposes test objects.
        /// </summary>
        void IDisposable.Dispose()
        {
             fnQSEQ_Exit();
        }

        /// <summary>
        /// Copies four host globals into the native global repository. COMPORT_AT_START is stored
        /// under the name MOBILE_COM_PORT, and the other three keep their names.
        /// </summary>
        private void setMobileComPortRepository()
        {            

            string comPort = "";
            this.Env.GlobalVariable.GetGlobalVariable("COMPORT_AT_START", out comPort);
            GlobalQSEQRepositoryPut("MOBILE_COM_PORT", comPort);

            string dut_index = "";
            this.Env.GlobalVariable.GetGlobalVariable("DUT_INDEX", out dut_index);
            GlobalQSEQRepositoryPut("DUT_INDEX", dut_index);

            string xtt_timeout = "";
            this.Env.GlobalVariable.GetGlobalVariable("XTT_TIMEOUT", out xtt_timeout);
            GlobalQSEQRepositoryPut("XTT_TIMEOUT", xtt_timeout);

            string mmconfig = "";
            this.Env.GlobalVariable.GetGlobalVariable("MULTIPLEX_MANAGER_CONFIG_FILE", out mmconfig);
            GlobalQSEQRepositoryPut("MULTIPLEX_MANAGER_CONFIG_FILE", mmconfig);
        }

        /// <summary>
        /// Stores the host bus config without its MCI_ prefix, as EQUIPMENT_DEVICE_BUS_CONFIG.
        /// </summary>
        private void setEquipBusConfigRepository()
        {
            string busConfig = "";
            this.Env.GlobalVariable.GetGlobalVariable("MCI_EQUIPMENT_DEVICE_BUS_CONFIG", out busConfig);
            GlobalQSEQRepositoryPut("EQUIPMENT_DEVICE_BUS_CONFIG", busConfig);               
        }

        /// <summary>
        /// Same prefix mapping as the bus config, for the RF port config.
        /// </summary>
        private void setEquipRFPortConfigRepository()
        {
            string RFConfig = "";
            this.Env.GlobalVariable.GetGlobalVariable("MCI_EQUIPMENT_DEVICE_RF_PORT_CONFIG", out RFConfig);
            GlobalQSEQRepositoryPut("EQUIPMENT_DEVICE_RF_PORT_CONFIG", RFConfig);            
        }

        /// <summary>
        /// Replaces the first "%DUT_FOLDER%" with "\DUT_n", or removes it when DUT_INDEX is 0 or
        /// empty, after dropping up to two separators just before it. For example,
        /// "C:\Logs\%DUT_FOLDER%\run" becomes "C:\Logs\DUT_2\run" for index 2, or "C:\Logs\run" for
        /// index 0.
        /// </summary>
        string ReplaceDutFolder(string originalString)
        {
            string path = originalString;
            string dutFolderString = "%DUT_FOLDER%";

            int index = originalString.IndexOf(dutFolderString);

            if (index >= 0)//found the string
            {
                if (index >= 1 && originalString[index - 1] == Path.DirectorySeparatorChar)//remove the preceding back slash
                {
                    int startingFrom = index - 1;

                    if (index >= 2 && originalString[index - 2] == Path.DirectorySeparatorChar)//remove 2 preceding back slash
                    {
                        startingFrom = index - 2;
                    }
                    originalString = originalString.Substring(0, startingFrom) + originalString.Substring(index);
                    index = startingFrom;
                }

                string folderString = "";
                string dut_index = "";
                this.Env.GlobalVariable.GetGlobalVariable("DUT_INDEX", out dut_index);
                if (dut_index != null)
                {
                    // Convert.ToInt32 throws for non-numeric DUT_INDEX text. The start and stop
                    // methods catch that and return false.
                    if ((dut_index.Length > 0) && (Convert.ToInt32(dut_index) != 0))
                    {
                        folderString = Path.DirectorySeparatorChar + "DUT_" + dut_index;
                    }
                }
                path = originalString.Substring(0, index) + folderString + originalString.Substring(index + dutFolderString.Length);
            }
            return path;
        }

        //Multi Dut.  
        static Mutex multiDutMutex = new Mutex(false, "MULTI_DUT_MUTEX");

        /// <summary>
        /// The name of each built-in member is sent as the plan string. USER_DEFINED tells
        /// LoadTestRecord to use the userDefinedTestPlan text instead.
        /// </summary>
        public enum TestRecordTestPlans
        {
            RFVFS_ALLTECH_MP = 0,
            RFVFS_ALLTECH_NPI = 1,
            RFVFS4G_NSVFS23G_NPI = 2,
            RFVFS4G_PWR_ONLY = 3,
            USER_DEFINED = 4,
        }
        #endregion

    }
    #endregion
}
