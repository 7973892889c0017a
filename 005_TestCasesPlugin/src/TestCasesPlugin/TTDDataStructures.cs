using System;
using System.Collections.Generic;
namespace RALNOZA.QTMInterface
{
	using RALNOZA.QTMInterface.Business_Objects;
	
	public class DebugInfo
	{
		public string strWindowName;
		public string strWindowText;
		public System.Diagnostics.TraceLevel traceLevel;
		
		public DebugInfo(string WinName, string WinText, System.Diagnostics.TraceLevel traceLevel)
		{
			this.strWindowName = WinName;
			this.strWindowText = WinText;
			this.traceLevel = traceLevel;
		}
		
	}
	
	public class PrintMsgInfo
	{
		public string strWindowName;
		public string[] Msgs;
		public PrintMsgOptions IsHeaders;
		
		public PrintMsgInfo(string name, string[] msgs, PrintMsgOptions isHeaders)
		{
			this.strWindowName = name;
			this.Msgs = msgs;
			this.IsHeaders = isHeaders;
		}
	}
	
	public class PluginTypes
	{
		public const byte NONE = 0;
		public const byte TEST_TREE = 1;
		public const byte TEST_RESULT = 2;
		public const byte DEBUG = 4;
		public const byte ALL = 7;
	}
	
	public class GenericMessageTypes
	{
		//pass messages with testtimedown
		//1.  pass a dictionary as ItemData in the EventArgs where 
		//    the Key is the Message string (as declared below) and
		//    the Value is a GenericTestData structure as declared below. 
		
		///<summary> NEW 5.0 </summary>
		public const string START_TEST = "StartTest"; // (dict<MKStartTest, GenericTestData>

		/// <summary> NEW 5.0</summary>
		public const string TEST_RESULT = "TestResult";// (dict<MKMyTestResult, GenericTestData>

		/// <summary> NEW 5.0</summary>
		public const string OUTPUT_PARAM = "OutputParam"; //(dict<MKMyOutputParam, GenericTestData>

		/// <summary> NEW 5.0 </summary>
		public const string START_CONTEXT = "StartContext"; //(dict<MKMyStartContext, GenericTestData>

		/// <summary> NEW 5.0</summary>
		public const string END_CONTEXT = "EndContext"; //(dict<MKEndContext, GenericTestData>

		/// <summary> NEW 5.0</summary>
		public const string START_LOOP = "StartLoop"; //(dict<MKStartLoop, GenericTestData>

		/// <summary> NEW 5.0 </summary>
		public const string END_LOOP = "EndLoop"; //(dict<MKEndLoop, GenericTestData>
		/// <summary>
		/// Sent when a datalog has started
		/// </summary>
		public const string START_LOG = "OnStartLog";
		/// <summary> NEW 5.0 </summary>
		public const string END_LOG = "OnEndLog"; //(dict<MKEndLog, GenericTestData>
		
		public const string CLEAR_GLOBAL_TREE_RESULT = "ClearGlobalTreeResult";
	}
	
	/// <summary>
	/// Part of messages <GenericMessageTypes> pass messages with testtimedown (or IO type).
	/// Why: allow text based type comparison to determine what work is being done.   why not use enum? because external plugins
	/// dont have access to enum external plugins have access to the functions (interface) but not external enums
	/// </summary>
	public class GenericTestData
	{
		
		/// <summary> MANDTORY for MKStartContext, MKEndContext </summary>
		public List<ParamValue> ParamValues;
		
		/// <summary> MANDTORY for MKStartContext, MKEndContext </summary>		
		public string TestFullPath;
		
		/// <summary> MANDTORY for MKStartContext, MKEndContext, MKStartLoop, MKEndLoop,MKOutputParam,MKTestResult,MKStartLog,MKEndLog  </summary>
		public DateTime Time;
		
		/// <summary> MANDTORY for MKStartLoop, MKEndLoop </summary>
		public string LoopName;
		
		/// <summary> MANDTORY for MKStartLoop, MKEndLoop </summary>
		public string LoopParamName;
		
		///<summary> MANDTORY for MKStartLoop, MKEndLoop </summary>
		public string LoopParamValue;
		
		/// <summary> MANDTORY for MKTestResult</summary>
		public string TestResult;
		
		
	}
	
}
