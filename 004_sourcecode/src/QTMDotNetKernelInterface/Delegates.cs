/*
 * Declares delegate types, all marked Obsolete, for debug output, window commands, message
 * brokering, global-variable changes and tester-configuration changes. Each one has a same-named,
 * same-signature counterpart in the Environment namespace, which is not marked Obsolete. The two
 * are distinct types, so a delegate held as one cannot be assigned directly to a variable of the
 * other. Each ObsoleteAttribute here is given only a message, so using these types raises a
 * compiler warning rather than an error.
 */
using System;
using RALNOZA.QTMInterface;

namespace RALNOZA.QTMDotNetKernelInterface
{
    #region Delegates to static class methods
    #region DebugMessageHandler delegates
    
    /// <summary>
    /// Values is a params array, so callers may pass any number of strings after the window name
    /// and header option, including none.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void DotNetPrintDebugEventHandler(string debugWindowName, PrintMsgOptions IsHeader, params string[] Values);

    #region TextOut handler
    /// <summary>
    /// traceLevel is the standard System.Diagnostics.TraceLevel, whose values run from Off through
    /// Error, Warning and Info to Verbose.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void DotNetTextOutEventHandler(string debugWindowName, string debugText, System.Diagnostics.TraceLevel traceLevel);
    #endregion TextOut handler

    #region Clear handlers
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void DotNetClearAllEventHandler();

    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void DotNetClearEventHandler(string debugWindowName);
    #endregion Clear handlers

    #region Save handlers
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void DotNetSaveAllEventHandler(bool appendText);

    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void DotNetSaveEventHandler(string debugWindowName, bool appendText);
    #endregion Save handlers

    #endregion DebugMessageHandler delegates

    #region WindowHelper delegates
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void DotNetHTMLWindowEventHandler(string htmlWindowName, HTMLCommand command, string textStr);

    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void DotNetTpl2WindowEventHandler(string debugWindowName, Tpl2Command command, Tpl2Info commandInfo);

    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void RemoveDebugWindowEventHandler(string windowName);

    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void SetDebugWindowInFocusEventHandler(string windowName);
    #endregion DebugWindowHelper delegates

    #region DotNetMessageBroker  related delegates

    #region FromQTMMessageHandler delegates
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void FromQTMMessageDelegate(TestMsgType msgType, MsgData message);
    #endregion FromQTMMessageHandler delegates

    #region ToQTMMessageHandler delegates
    /// <summary>
    /// This delegate returns a value, so invoking a multicast instance yields only the last
    /// handler's result and the earlier results are discarded.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate object ToQTMMessageDelegate(object sender, QTMMessageEventsArg e);
    #endregion ToQTMMessageHandler delegates

    #region DNetMessageEventHandler delegates
    /// <summary>
    /// Optional parameters on a delegate are filled in at each call site, so callers may omit data,
    /// pluginTypes and pluginNames. The default for pluginTypes, PluginTypes.ALL, must therefore be
    /// a compile-time constant byte.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void DotNetGenericMessageEventHandler(string messageType, GenericTestData data = null, byte pluginTypes = PluginTypes.ALL, string pluginNames = "");
  
    /// <summary>
    /// Every string argument defaults to an empty string rather than null, so when a caller omits
    /// one the handler receives "".
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void DotNetGenericParamMessageEventHandler(string messageType, string id = "", string name = "", string value="", string units="", string lowerLimit="", string upperLimit="", byte pluginTypes = PluginTypes.ALL, string pluginNames = "");

    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void DotNetCustomMessageEventHandler(object messageData, byte pluginTypes = PluginTypes.ALL, string pluginNames = "");
    #endregion DotNetMessageEventHandler delegates

    #endregion DotNetMessageBroker related delegates

    #region GlobalVariableHelper delegates
    /// <summary>
    /// Follows the usual sender-plus-EventArgs event shape, with GlobalVariableEventArgs carrying
    /// the change.
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void GlobalVariablesChangedDelegate(object sender, GlobalVariableEventArgs e);
    #endregion GlobalVariableHelper delegates

    #region DotNetTesterConfigHelper delegates
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public delegate void TesterConfigChangedDelegate(object sender, TesterConfigEventArgs e);
    #endregion DotNetTesterConfigHelper delegates

    #endregion Delegates to static class methods
}
