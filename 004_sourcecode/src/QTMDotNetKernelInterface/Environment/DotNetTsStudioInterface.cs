using System;
using System.Diagnostics;
using RALNOZA.QTMInterface;

namespace RALNOZA.QTMDotNetKernelInterface.Environment
{
    /********************* Delegates ***********************/
    #region Message delegates
    #region DebugMessageHandler delegates
    
    public delegate void DotNetPrintDebugEventHandler(string debugWindowName, PrintMsgOptions IsHeader, params string[] Values);

    #region TextOut handler
    /// <summary>
    /// Carries the level chosen in DebugMessage.Write. The two-argument overload always sends
    /// Verbose.
    /// </summary>
    public delegate void DotNetTextOutEventHandler(string debugWindowName, string debugText, System.Diagnostics.TraceLevel traceLevel);
    #endregion TextOut handler

    #region Clear handlers
    /// <summary>
    /// Occurs when a DotNet test executable clears the debug tab.
    /// </summary>
    public delegate void DotNetClearAllEventHandler();

    /// <summary>
    /// Occurs when a DotNet test executable clears a debug window.
    /// </summary>
    /// <param name="debugWindowName">Name of debug tab/window to clear.</param>
    public delegate void DotNetClearEventHandler(string debugWindowName);
    #endregion Clear handlers

    #region Save handlers
    /// <summary>
    /// Occurs when a DotNet test executable saves the debug tab.
    /// </summary>
    /// <param name="appendText">True to append text to the file, false to overwrite</param>
    public delegate void DotNetSaveAllEventHandler(bool appendText);

    /// <summary>
    /// Occurs when a DotNet test executable saves a debug window.
    /// </summary>
    /// <param name="debugWindowName">Name of debug tab/window to save.</param>
    /// <param name="appendText">True to append text to the file, false to overwrite</param>
    public delegate void DotNetSaveEventHandler(string debugWindowName, bool appendText);
    #endregion Save handlers

    #endregion DebugMessageHandler delegates

    #region WindowHelper delegates
    /// <summary>
    /// DebugMessage.HTMLWindowNavigate always passes "HTML" as the window name.
    /// </summary>
    public delegate void DotNetHTMLWindowEventHandler(string htmlWindowName, HTMLCommand command, string textStr);

    /// <summary>
    /// Which Tpl2Info fields are filled depends on the command. See the TPL methods in
    /// DebugMessage.
    /// </summary>
    public delegate void DotNetTpl2WindowEventHandler(string debugWindowName, Tpl2Command command, Tpl2Info commandInfo);

    public delegate void RemoveDebugWindowEventHandler(string windowName);

    public delegate void SetDebugWindowInFocusEventHandler(string windowName);
    #endregion DebugWindowHelper delegates
    #endregion Message delegates

    #region DotNetMessageBroker  related delegates

    #region FromQTMMessageHandler delegates
    public delegate void FromQTMMessageDelegate(TestMsgType msgType, MsgData message);
    #endregion FromQTMMessageHandler delegates

    #region ToQTMMessageHandler delegates
    /// <summary>
    /// Returns an object so that a handler can answer. QTMInfo.OnToQTMMessage turns a missing or
    /// throwing handler into a boxed false.
    /// </summary>
    public delegate object ToQTMMessageDelegate(object sender, QTMMessageEventsArg e);
    #endregion ToQTMMessageHandler delegates

    #region DNetMessageEventHandler delegates
    /// <summary>
    /// Default values in a delegate signature apply only when a caller invokes through this
    /// delegate type. The events in DebugMessage always pass every argument explicitly.
    /// </summary>
    public delegate void DotNetGenericMessageEventHandler(string messageType, GenericTestData data = null, byte pluginTypes = PluginTypes.ALL, string pluginNames = "");
  
    public delegate void DotNetGenericParamMessageEventHandler(string messageType, string id = "", string name = "", string value="", string units="", string lowerLimit="", string upperLimit="", byte pluginTypes = PluginTypes.ALL, string pluginNames = "");

    public delegate void DotNetCustomMessageEventHandler(object messageData, byte pluginTypes = PluginTypes.ALL, string pluginNames = "");
    #endregion DotNetMessageEventHandler delegates

    #endregion DotNetMessageBroker related delegates

    #region GlobalVariableHelper delegates
    /// <summary>
    /// GlobalVariable raises this with a null sender.
    /// </summary>
    public delegate void GlobalVariablesChangedDelegate(object sender, GlobalVariableEventArgs e);
    #endregion GlobalVariableHelper delegates

    #region DotNetTesterConfigHelper delegates
    public delegate void TesterConfigChangedDelegate(object sender, TesterConfigEventArgs e);
    #endregion DotNetTesterConfigHelper delegates

    /********************* Other Structures **********************/
    

    #region Global Variables structures
    [Serializable]
    public struct GVData
    {
       /// <summary>
       /// Name keeps the caller's casing after trimming, while GlobalVariable stores the entry
       /// under the upper-cased name.
       /// </summary>
       public string Name;
       public string Value; 
    }
    #endregion Global Variables structures
}
