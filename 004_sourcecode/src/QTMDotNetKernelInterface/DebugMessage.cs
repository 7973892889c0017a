using System;
using System.Diagnostics;
using System.Collections.Generic;

using RALNOZA.QTMDotNetKernelInterface.Environment;
using RALNOZA.QTMInterface;

namespace RALNOZA.QTMDotNetKernelInterface
{
  /// <summary>
  /// The debug message class is used to display messages. In particular it allows application writers
  /// to write messages to the debug messages window in QTM.
  /// To write a message you must specify the debug window name, if required, and the message to log
  /// in the debug window.
  /// When writing a message, the message will be appended to the debug log.
  /// </summary>
  [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
  public class DebugMessage
  {
    /// <summary>
    /// OnTextOut Event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event DotNetTextOutEventHandler OnTextOut;
    
    /// <summary>
    /// OnPrintDebug Event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event DotNetPrintDebugEventHandler OnPrintDebug;

    /// <summary>
    /// OnClearDebugMsg Event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event DotNetClearEventHandler OnClearDebugMsg;

    /// <summary>
    /// OnSaveDebugMsg Event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event DotNetSaveEventHandler OnSaveDebugMsg;

    /// <summary>
    /// OnClearAllDebugMsg Event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event DotNetClearAllEventHandler OnClearAllDebugMsg;

    /// <summary>
    /// OnSaveAllDebugMsg Event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event DotNetSaveAllEventHandler OnSaveAllDebugMsg;

    /// <summary>
    /// Tpl2WindowMsgEvent event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event DotNetTpl2WindowEventHandler OnTpl2WindowMsg;

    /// <summary>
    /// OnHTMLWindowMsg Event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event DotNetHTMLWindowEventHandler OnHTMLWindowMsg;

    /// <summary>
    /// OnGenericMsg Event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event DotNetGenericMessageEventHandler OnGenericMsg;

    /// <summary>
    /// OnGenericParamMsg Event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event DotNetGenericParamMessageEventHandler OnGenericParamMsg;

    /// <summary>
    /// OnCustomMsg Event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event DotNetCustomMessageEventHandler OnCustomMsg;

    /// <summary>
    /// OnSetDebugWindowInFocus Event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event SetDebugWindowInFocusEventHandler OnSetDebugWindowInFocus;

    /// <summary>
    /// OnRemoveDebugWindow Event.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static event RemoveDebugWindowEventHandler OnRemoveDebugWindow;

    /// <summary>
    /// Guards SetupEvents so the forwarders are attached only once. Attaching them twice would make
    /// every static event fire twice for each underlying event. The shown code only ever sets this
    /// to true and never resets it.
    /// </summary>
    static bool eventsSetup = false;

    /// <summary>
    /// Writes a debug message to a debug window.
    /// </summary>
    /// <param name="debugWindowName">the debug window name.</param>
    /// <param name="debugText">The debug text.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void Write(string debugWindowName, string debugText)
    {
      // The level is always TraceLevel.Verbose here. Callers that need another level use the
      // three-argument overload below.
      StaticMapper.GetDebugMessageObject(null).Write(debugWindowName,debugText,TraceLevel.Verbose);
    }

    /// <summary>
    /// Writes a debug message to a debug window, using the given trace level.
    /// </summary>
    /// <param name="debugWindowName">Name of the debug window.</param>
    /// <param name="debugText">The debug text.</param>
    /// <param name="traceLevel">The trace level.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void Write(string debugWindowName, string debugText, TraceLevel traceLevel)
    {
      // Like every static method here, this resolves the target object again on each call and
      // keeps no state of its own. All arguments are forwarded unchanged.
      StaticMapper.GetDebugMessageObject(null).Write(debugWindowName, debugText, traceLevel);
    }

    /// <summary>
    /// Clears all debug messages in the specified debug window.
    /// </summary>
    /// <param name="debugWindowName">the debug window name.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void Clear(string debugWindowName)
    {
      StaticMapper.GetDebugMessageObject(null).Clear(debugWindowName);
    }

    /// <summary>
    /// Clears all debug messages for all debug windows.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void ClearAll()
    {
      StaticMapper.GetDebugMessageObject(null).ClearAll();
    }

    /// <summary>
    /// Ends logging.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void EndLogging()
    {
      StaticMapper.GetDebugMessageObject(null).EndLogging();
    }

    /// <summary>
    /// Starts logging.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void StartLogging()
    {
      StaticMapper.GetDebugMessageObject(null).StartLogging();
    }

    /// <summary>
    /// Clears all stored results.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void ClearGlobalTreeResult()
    {
      StaticMapper.GetDebugMessageObject(null).ClearGlobalTreeResult();
    }

    /// <summary>
    /// Saves the specific debug window to a log on file.
    /// </summary>
    /// <param name="debugWindowName">the debug window name.</param>
    /// <param name="appendText">Whether to append the text.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void Save(string debugWindowName, bool appendText)
    {
      StaticMapper.GetDebugMessageObject(null).Save(debugWindowName, appendText);
    }

    /// <summary>
    /// Saves all debug windows to a log on file.
    /// </summary>
    /// <param name="appendText">Whether to append the text.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void SaveAll(bool appendText)
    {
      StaticMapper.GetDebugMessageObject(null).SaveAll(appendText);
    }

    /// <summary>
    /// The PrintMessage() method from the DebugMessage class gives users the ability to filter, sort and create tables from results output in the database's debug window.
    /// </summary>
    /// <param name="debugWindowName">The debug window name.</param>
    /// <param name="IsHeader">Indicates whether the Values parameter is the table header.</param>
    /// <param name="Values">the printed values</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void PrintMessage(string debugWindowName, bool IsHeader, params string[] Values)
    {
      // Values is passed on as the same array. A call with no values passes an empty array, while
      // an explicit null passes null.
      StaticMapper.GetDebugMessageObject(null).PrintMessage(debugWindowName, IsHeader, Values);
    }

    /// <summary>
    /// This function is used to specify on which column of the database result window your sorted results will be displayed. If not specified the table columns will be ordered in the Printmessage.
    /// </summary>
    /// <param name="debugWindowName">The debug window name.</param>
    /// <param name="ColumnHeaderName">The column header name.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void SetFilterForPrintMessage(string debugWindowName, string ColumnHeaderName)
    {
      StaticMapper.GetDebugMessageObject(null).SetFilterForPrintMessage(debugWindowName, ColumnHeaderName);
    }

    /// <summary>
    /// Set focus on the debug window with the passed name.
    /// </summary>
    /// <param name="debugWindowName">The debug window name</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void SetDebugWindowInFocus(string debugWindowName)
    {
      StaticMapper.GetDebugMessageObject(null).SetDebugWindowInFocus(debugWindowName);
    }

    /// <summary>
    /// Removes a debug window with the passed name.
    /// </summary>
    /// <param name="debugWindowName">The debug window name</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void RemoveDebugWindow(string debugWindowName)
    {
      StaticMapper.GetDebugMessageObject(null).RemoveDebugWindow(debugWindowName);
    }

    /// <summary>
    /// Tpl2Window specific. Use the specified filters.
    /// </summary>
    /// <param name="debugWindowName">the debug window name.</param>
    /// <param name="filterList">The filterList.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void TPLSetFilters(string debugWindowName, List<string> filterList)
    {
      StaticMapper.GetDebugMessageObject(null).TPLSetFilters(debugWindowName, filterList);
    }

    /// <summary>
    /// Tpl2Window specific. Write to Tpl2Window debug window an event message.
    /// </summary>
    /// <param name="debugWindowName">the debug window name.</param>
    /// <param name="filter">the filter.</param>
    /// <param name="message">the message.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void TPLPrintMessage(string debugWindowName, string filter, string message)
    {
      StaticMapper.GetDebugMessageObject(null).TPLPrintMessage(debugWindowName, filter, message);
    }

    /// <summary>
    /// Tpl2Window specific. Save to file.
    /// </summary>
    /// <param name="debugWindowName">the debug window name.</param>
    /// <param name="fileName">The name of the file.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void TPLSaveToFile(string debugWindowName, string fileName)
    {
      StaticMapper.GetDebugMessageObject(null).TPLSaveToFile(debugWindowName, fileName);
    }

    /// <summary>
    /// Tpl2Window specific. Starts a new test.
    /// </summary>
    /// <param name="debugWindowName">the debug window name.</param>
    /// <param name="testName">The test name.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void TPLStartTest(string debugWindowName, string testName)
    {
      StaticMapper.GetDebugMessageObject(null).TPLStartTest(debugWindowName, testName);
    }

    /// <summary>
    /// Tpl2Window specific. Starts a new context.
    /// </summary>
    /// <param name="debugWindowName">the debug window name.</param>
    /// <param name="contextName">Name of the context.</param>
    /// <param name="contextType">Type of the context.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void TPLStartContext(string debugWindowName, string contextName, string contextType)
    {
      StaticMapper.GetDebugMessageObject(null).TPLStartContext(debugWindowName, contextName, contextType);
    }

    /// <summary>
    /// Tpl2Window specific. Stop current context.
    /// </summary>
    /// <param name="debugWindowName">the debug window name.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void TPLStopContext(string debugWindowName)
    {
      StaticMapper.GetDebugMessageObject(null).TPLStopContext(debugWindowName);
    }

    /// <summary>
    /// Tpl2Window specific. Stop current test.
    /// </summary>
    /// <param name="debugWindowName">the debug window name.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void TPLStopTest(string debugWindowName)
    {
      StaticMapper.GetDebugMessageObject(null).TPLStopTest(debugWindowName);
    }
    /// <summary>
    /// Tpl2Window specific. Clears all from the debug window.
    /// </summary>
    /// <param name="debugWindowName">the debug window name.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void TPLClear(string debugWindowName)
    {
      StaticMapper.GetDebugMessageObject(null).TPLClear(debugWindowName);
    }

    /// <summary>
    /// Navigates to the specified URL in the embedded HTML window
    /// </summary>
    /// <param name="URL">The URL to navigate to.</param>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void HTMLWindowNavigate(string URL)
    {
      StaticMapper.GetDebugMessageObject(null).HTMLWindowNavigate(URL);
    }

    /// <summary>
    /// Used to distribute a generic message through the plugin architecture.
    /// </summary>
    /// <param name="messageType">A string representing the user defined message type (can be anything from BeginTest to MyCustomPluginFoo).</param>
    /// <param name="data">Extra data to pass as GenericTestData class.</param>
    /// <param name="pluginTypes">A filter based on plugin types to send to.</param>
    /// <param name="pluginNames">A filter based on plugin names to send to.</param>
    /// <remarks>For internal use only.</remarks>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void SendGenericMessage(string messageType, GenericTestData data = null, byte pluginTypes = PluginTypes.ALL, string pluginNames = "")
    {
      // The optional defaults (no data, PluginTypes.ALL, no plugin names) are embedded into each
      // caller when it is compiled. Changing them here affects only callers rebuilt afterwards.
      StaticMapper.GetDebugMessageObject(null).SendGenericMessage(messageType, data, pluginTypes, pluginNames);
    }

    /// <summary>
    /// Used to distribute a generic parameter message through the plugin architecture.
    /// </summary>
    /// <param name="messageType">A string representing the user defined message type (can be anything from ReportTestResult to MyCustomPluginFoo).</param>
    /// <param name="id">The test ID.</param>
    /// <param name="name">The test parameter name.</param>
    /// <param name="value">The test parameter value.</param>
    /// <param name="units">The test parameter units.</param>
    /// <param name="lowerLimit">The test parameter low limit.</param>
    /// <param name="upperLimit">The test parameter high limit.</param>
    /// <param name="pluginTypes">A filter based on plugin types to send to.</param>
    /// <param name="pluginNames">A filter based on plugin names to send to.</param>
    /// <remarks>For internal use only.</remarks>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void SendGenericParamMessage(string messageType, string id = "", string name = "", string value = "", string units = "", string lowerLimit = "", string upperLimit = "", byte pluginTypes = PluginTypes.ALL, string pluginNames = "")
    {
      // Every string parameter defaults to empty rather than null, so receivers see "" for any
      // value the caller left out. These defaults are embedded in callers at compile time, like
      // those of SendGenericMessage.
      StaticMapper.GetDebugMessageObject(null).SendGenericParamMessage(messageType, id, name, value, units, lowerLimit, upperLimit, pluginTypes, pluginNames);
    }

    /// <summary>
    /// Used to distribute a custom message through the plugin architecture.  No rigid type or data structure.
    /// </summary>
    /// <param name="messageData">An object passed to the plugin.  Extract to the proper type via casting.</param>
    /// <param name="pluginTypes">A filter based on plugin types to send to.</param>
    /// <param name="pluginNames">A filter based on plugin names to send to.</param>
    /// <remarks>For internal use only.</remarks>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public static void SendCustomMessage(object messageData, byte pluginTypes = PluginTypes.ALL, string pluginNames = "")
    {
      // messageData is forwarded without any type check, and null is passed on as is. Each
      // receiver casts it to the type it expects.
      StaticMapper.GetDebugMessageObject(null).SendCustomMessage(messageData, pluginTypes, pluginNames);
    }

    /// <summary>
    /// Attaches a private forwarder below to each event of the object returned by
    /// StaticMapper.GetDebugMessageObject(null), and each forwarder re-raises the static event of
    /// the same name. Until this has run, handlers added to the static events of this class are
    /// never called, even when the underlying object raises its events.
    /// </summary>
    internal static void SetupEvents()
    {
      if (eventsSetup == false)
      {
        // The flag is set before any handler is attached. If one of the attach calls below throws,
        // later calls return at once and the remaining events stay unforwarded.
        eventsSetup = true;

        // Each line asks the mapper for the object again. Forwarding covers only the object
        // returned at this moment, so if the mapper later hands out a different object, its events
        // do not reach the static events here.
        StaticMapper.GetDebugMessageObject(null).OnClearAllDebugMsg += new Environment.DotNetClearAllEventHandler(ENV_DebugMessage_OnClearAllDebugMsg);
        StaticMapper.GetDebugMessageObject(null).OnClearDebugMsg += new Environment.DotNetClearEventHandler(ENV_DebugMessage_OnClearDebugMsg);
        StaticMapper.GetDebugMessageObject(null).OnCustomMsg += new Environment.DotNetCustomMessageEventHandler(ENV_DebugMessage_OnCustomMsg);
        StaticMapper.GetDebugMessageObject(null).OnGenericMsg += new Environment.DotNetGenericMessageEventHandler(ENV_DebugMessage_OnGenericMsg);
        StaticMapper.GetDebugMessageObject(null).OnGenericParamMsg += new Environment.DotNetGenericParamMessageEventHandler(ENV_DebugMessage_OnGenericParamMsg);
        StaticMapper.GetDebugMessageObject(null).OnHTMLWindowMsg += new Environment.DotNetHTMLWindowEventHandler(ENV_DebugMessage_OnHTMLWindowMsg);
        StaticMapper.GetDebugMessageObject(null).OnPrintDebug += new Environment.DotNetPrintDebugEventHandler(ENV_DebugMessage_OnPrintDebug);
        StaticMapper.GetDebugMessageObject(null).OnSaveAllDebugMsg += new Environment.DotNetSaveAllEventHandler(ENV_DebugMessage_OnSaveAllDebugMsg);
        StaticMapper.GetDebugMessageObject(null).OnSaveDebugMsg += new Environment.DotNetSaveEventHandler(ENV_DebugMessage_OnSaveDebugMsg);
        StaticMapper.GetDebugMessageObject(null).OnTextOut += new Environment.DotNetTextOutEventHandler(ENV_DebugMessage_OnTextOut);
        StaticMapper.GetDebugMessageObject(null).OnTpl2WindowMsg += new Environment.DotNetTpl2WindowEventHandler(ENV_DebugMessage_OnTpl2WindowMsg);
        StaticMapper.GetDebugMessageObject(null).OnSetDebugWindowInFocus += new Environment.SetDebugWindowInFocusEventHandler(ENV_DebugMessage_OnSetDebugWindowInFocus);
        StaticMapper.GetDebugMessageObject(null).OnRemoveDebugWindow += new Environment.RemoveDebugWindowEventHandler(ENV_DebugMessage_OnRemoveDebugWindow);
      }
    }

    static void ENV_DebugMessage_OnSetDebugWindowInFocus(string debugWindowName)
    {
      // Skips raising when the static event has no subscribers, because invoking an unassigned
      // event delegate throws NullReferenceException. The same check guards every forwarder below.
      if (OnSetDebugWindowInFocus != null)
      {
        OnSetDebugWindowInFocus(debugWindowName);
      }
    }    
    
    static void ENV_DebugMessage_OnTpl2WindowMsg(string debugWindowName, Tpl2Command command, Tpl2Info commandInfo)
    {
      if (OnTpl2WindowMsg != null)
      {
        OnTpl2WindowMsg(debugWindowName, command, commandInfo);
      }
    }

    static void ENV_DebugMessage_OnTextOut(string debugWindowName, string debugText, TraceLevel traceLevel)
    {
      if (OnTextOut != null)
      {
        OnTextOut(debugWindowName,debugText,traceLevel);
      }
    }
    
    static void ENV_DebugMessage_OnSaveDebugMsg(string debugWindowName, bool appendText)
    {
      if (OnSaveDebugMsg != null)
      {
        OnSaveDebugMsg(debugWindowName, appendText);
      }
    }
    
    static void ENV_DebugMessage_OnSaveAllDebugMsg(bool appendText)
    {
      if (OnSaveAllDebugMsg != null)
      {
        OnSaveAllDebugMsg(appendText);
      }
    }

    /// <summary>
    /// The event carries a PrintMsgOptions value under the name IsHeader, whereas the static
    /// PrintMessage method takes a bool. Subscribers receive the enum value, not a bool.
    /// </summary>
    static void ENV_DebugMessage_OnPrintDebug(string debugWindowName, PrintMsgOptions IsHeader, params string[] Values)
    {
      if (OnPrintDebug != null)
      {
        OnPrintDebug(debugWindowName, IsHeader, Values);
      }
    }
    /// <summary>
    /// This forwarder serves the HTML window, so the first argument is the HTML window name rather
    /// than a debug window name.
    /// </summary>
    static void ENV_DebugMessage_OnHTMLWindowMsg(string htmlWindowName, HTMLCommand command, string textStr)
    {
      if (OnHTMLWindowMsg != null)
      {
        OnHTMLWindowMsg(htmlWindowName,command,textStr);
      }
    }

    /// <summary>
    /// The default values declared on this forwarder are never used. It is only invoked through the
    /// delegate, where every argument comes from the delegate call, so changing these defaults has
    /// no effect.
    /// </summary>
    static void ENV_DebugMessage_OnGenericParamMsg(string messageType, string id = "", string name = "", string value = "", string units = "", string lowerLimit = "", string upperLimit = "", byte pluginTypes = PluginTypes.ALL, string pluginNames = "")
    {
      if (OnGenericParamMsg != null)
      {
        OnGenericParamMsg(messageType, id, name, value, units, lowerLimit, upperLimit, pluginTypes, pluginNames);
      }
    }

    /// <summary>
    /// As with the forwarder above, these defaults are ignored when the method runs through the
    /// event.
    /// </summary>
    static void ENV_DebugMessage_OnGenericMsg(string messageType, GenericTestData data = null, byte pluginTypes = PluginTypes.ALL, string pluginNames = "")
    {
      if (OnGenericMsg != null)
      {
        OnGenericMsg(messageType, data, pluginTypes, pluginNames);
      }
    }

    /// <summary>
    /// These defaults are likewise ignored when the method is invoked through the event.
    /// </summary>
    static void ENV_DebugMessage_OnCustomMsg(object messageData, byte pluginTypes = PluginTypes.ALL, string pluginNames = "")
    {
      if (OnCustomMsg != null)
      {
        OnCustomMsg(messageData, pluginTypes, pluginNames);
      }
    }

    static void ENV_DebugMessage_OnClearDebugMsg(string debugWindowName)
    {
      if (OnClearDebugMsg != null)
      {
        OnClearDebugMsg(debugWindowName);
      }
    }
    
    static void ENV_DebugMessage_OnClearAllDebugMsg()
    {
      if (OnClearAllDebugMsg != null)
      {
        OnClearAllDebugMsg();
      }
    }

    static void ENV_DebugMessage_OnRemoveDebugWindow(string debugWindowName)
    {
      if (OnRemoveDebugWindow != null)
      {
        OnRemoveDebugWindow(debugWindowName);
      }
    }
  }
}
