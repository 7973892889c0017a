/*
 * Relays debug-output calls to listeners as events. Each public method checks whether its event
 * has a subscriber and, if so, invokes it with the arguments; with no subscriber the call does
 * nothing. Text, printed tables, saving and clearing are addressed by debug window name. The TPL
 * methods wrap their data in a Tpl2Info tagged with a Tpl2Command. Generic, parameter and custom
 * messages carry a plugin-type mask and plugin names to the listener. Nothing here enforces a call
 * order, and an exception thrown by a subscriber passes straight back to the caller.
 */
namespace RALNOZA.QTMDotNetKernelInterface.Environment
{
    using RALNOZA.QTMInterface;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    public class DebugMessage
    {
        public event DotNetTextOutEventHandler OnTextOut;
        public event DotNetPrintDebugEventHandler OnPrintDebug;
        public event DotNetClearEventHandler OnClearDebugMsg;
        public event DotNetSaveEventHandler OnSaveDebugMsg;
        public event DotNetClearAllEventHandler OnClearAllDebugMsg;
        public event DotNetSaveAllEventHandler OnSaveAllDebugMsg;
        public event DotNetTpl2WindowEventHandler OnTpl2WindowMsg;
        public event DotNetHTMLWindowEventHandler OnHTMLWindowMsg;
        public event DotNetGenericMessageEventHandler OnGenericMsg;
        public event DotNetGenericParamMessageEventHandler OnGenericParamMsg;
        public event DotNetCustomMessageEventHandler OnCustomMsg;
        public event SetDebugWindowInFocusEventHandler OnSetDebugWindowInFocus;
        public event RemoveDebugWindowEventHandler OnRemoveDebugWindow;
        private QSPREnvironment env;

        internal DebugMessage(QSPREnvironment env)
        {
            this.env = env;
        }

        public void Write(string debugWindowName, string debugText)
        {
            // Text written without a level goes out at TraceLevel.Verbose, the most detailed
            // System.Diagnostics trace level.
            this.Write(debugWindowName, debugText, TraceLevel.Verbose);
        }

        public void Write(string debugWindowName, string debugText, TraceLevel traceLevel)
        {
            if (this.OnTextOut != null)
            {
                this.OnTextOut.Invoke(debugWindowName, debugText, traceLevel);
            }
        }

        public void Clear(string debugWindowName)
        {
            if (this.OnClearDebugMsg != null)
            {
                this.OnClearDebugMsg.Invoke(debugWindowName);
            }
        }

        public void ClearAll()
        {
            if (this.OnClearAllDebugMsg != null)
            {
                this.OnClearAllDebugMsg.Invoke();
            }
        }

        public void EndLogging()
        {
            // Logging start and end have no events of their own. They go out as generic messages
            // with fixed type names, no data, every plugin type and an empty plugin-name filter,
            // so listeners must match on the type string.
            this.SendGenericMessage("OnEndLog", null, PluginTypes.ALL, "");
        }

        public void StartLogging()
        {
            this.SendGenericMessage("OnStartLog", null, PluginTypes.ALL, "");
        }

        public void ClearGlobalTreeResult()
        {
            this.SendGenericMessage("ClearGlobalTreeResult", null, PluginTypes.ALL, "");
        }

        public void Save(string debugWindowName, bool appendText)
        {
            if (this.OnSaveDebugMsg != null)
            {
                this.OnSaveDebugMsg.Invoke(debugWindowName, appendText);
            }
        }

        public void SaveAll(bool appendText)
        {
            if (this.OnSaveAllDebugMsg != null)
            {
                this.OnSaveAllDebugMsg.Invoke(appendText);
            }
        }

        public void PrintMessage(string debugWindowName, bool IsHeader, params string[] Values)
        {
            if (this.OnPrintDebug != null)
            {
                // The flag only picks the row kind: true sends the values as HeaderInfo, false
                // sends them as RowInfo. Because of params, the values array may be empty.
                if (IsHeader)
                {
                    this.OnPrintDebug.Invoke(debugWindowName, PrintMsgOptions.HeaderInfo, Values);
                }
                else
                {
                    this.OnPrintDebug.Invoke(debugWindowName, PrintMsgOptions.RowInfo, Values);
                }
            }
        }

        public void SetFilterForPrintMessage(string debugWindowName, string ColumnHeaderName)
        {
            if (this.OnPrintDebug != null)
            {
                // This reuses the print event rather than a separate one. The FilterColInfo option
                // marks the one-element array as a column header name to filter on, not as row
                // values.
                this.OnPrintDebug.Invoke(debugWindowName, PrintMsgOptions.FilterColInfo, new string[] { ColumnHeaderName });
            }
        }

        public void TPLSetFilters(string debugWindowName, List<string> filterList)
        {
            if (this.OnTpl2WindowMsg != null)
            {
                // Only FilterList is filled and the other Tpl2Info fields keep their defaults; the
                // command tells the listener which fields carry data.
                Tpl2Info tpl2Info = new Tpl2Info {
                    FilterList = filterList
                };
                this.OnTpl2WindowMsg.Invoke(debugWindowName, Tpl2Command.SetFilters, tpl2Info);
            }
        }

        public void TPLPrintMessage(string debugWindowName, string filter, string message)
        {
            if (this.OnTpl2WindowMsg != null)
            {
                // Timed commands stamp DateTime.Now, the local clock when this method runs, not
                // when the listener handles the message.
                Tpl2Info tpl2Info = new Tpl2Info {
                    FilterValue = filter,
                    Message = message,
                    SystemTime = DateTime.Now
                };
                this.OnTpl2WindowMsg.Invoke(debugWindowName, Tpl2Command.PrintMessage, tpl2Info);
            }
        }

        public void TPLSaveToFile(string debugWindowName, string fileName)
        {
            if (this.OnTpl2WindowMsg != null)
            {
                Tpl2Info tpl2Info = new Tpl2Info {
                    SaveFileName = fileName
                };
                this.OnTpl2WindowMsg.Invoke(debugWindowName, Tpl2Command.SaveToTPL2, tpl2Info);
            }
        }

        public void TPLStartTest(string debugWindowName, string testName)
        {
            if (this.OnTpl2WindowMsg != null)
            {
                Tpl2Info tpl2Info = new Tpl2Info {
                    TestName = testName,
                    SystemTime = DateTime.Now
                };
                this.OnTpl2WindowMsg.Invoke(debugWindowName, Tpl2Command.StartTest, tpl2Info);
            }
        }

        public void TPLStartContext(string debugWindowName, string contextName, string contextType)
        {
            if (this.OnTpl2WindowMsg != null)
            {
                Tpl2Info tpl2Info = new Tpl2Info {
                    ContextName = contextName,
                    ContextType = contextType,
                    SystemTime = DateTime.Now
                };
                this.OnTpl2WindowMsg.Invoke(debugWindowName, Tpl2Command.StartContext, tpl2Info);
            }
        }

        public void TPLStopContext(string debugWindowName)
        {
            if (this.OnTpl2WindowMsg != null)
            {
                // Only the stop time is sent; which context ends is not named here.
                Tpl2Info tpl2Info = new Tpl2Info {
                    SystemTime = DateTime.Now
                };
                this.OnTpl2WindowMsg.Invoke(debugWindowName, Tpl2Command.StopContext, tpl2Info);
            }
        }

        public void TPLStopTest(string debugWindowName)
        {
            if (this.OnTpl2WindowMsg != null)
            {
                Tpl2Info tpl2Info = new Tpl2Info {
                    SystemTime = DateTime.Now
                };
                this.OnTpl2WindowMsg.Invoke(debugWindowName, Tpl2Command.StopTest, tpl2Info);
            }
        }

        public void TPLClear(string debugWindowName)
        {
            if (this.OnTpl2WindowMsg != null)
            {
                // Clear sends an empty Tpl2Info rather than null, so the listener always receives
                // an object.
                this.OnTpl2WindowMsg.Invoke(debugWindowName, Tpl2Command.Clear, new Tpl2Info());
            }
        }

        public void HTMLWindowNavigate(string URL)
        {
            if (this.OnHTMLWindowMsg != null)
            {
                // The window name is fixed to "HTML", so this reaches only the window listening
                // under that name; the URL is passed through unchanged.
                this.OnHTMLWindowMsg.Invoke("HTML", HTMLCommand.HTML_NAVIGATE, URL);
            }
        }

        /// <summary>
        /// With the defaults, a message goes to every plugin type with no name filter. Data may be
        /// null, as the logging calls above send it.
        /// </summary>
        public void SendGenericMessage(string messageType, GenericTestData data = null, byte pluginTypes = PluginTypes.ALL, string pluginNames = "")
        {
            if (this.OnGenericMsg != null)
            {
                this.OnGenericMsg.Invoke(messageType, data, pluginTypes, pluginNames);
            }
        }

        /// <summary>
        /// Every field except the type is a string that defaults to empty, so callers can set only
        /// some of them. For example, SendGenericParamMessage("X", value: "5") sends empty id,
        /// name, units and limits.
        /// </summary>
        public void SendGenericParamMessage(string messageType, string id = "", string name = "", string value = "", string units = "", string lowerLimit = "", string upperLimit = "", byte pluginTypes = PluginTypes.ALL, string pluginNames = "")
        {
            if (this.OnGenericParamMsg != null)
            {
                this.OnGenericParamMsg.Invoke(messageType, id, name, value, units, lowerLimit, upperLimit, pluginTypes, pluginNames);
            }
        }

        /// <summary>
        /// The payload is an untyped object handed over as is; its shape is agreed between sender
        /// and listener.
        /// </summary>
        public void SendCustomMessage(object messageData, byte pluginTypes = PluginTypes.ALL, string pluginNames = "")
        {
            if (this.OnCustomMsg != null)
            {
                this.OnCustomMsg.Invoke(messageData, pluginTypes, pluginNames);
            }
        }

        public void SetDebugWindowInFocus(string debugWindowName)
        {
            if (this.OnSetDebugWindowInFocus != null)
            {
                this.OnSetDebugWindowInFocus.Invoke(debugWindowName);
            }
        }

        public void RemoveDebugWindow(string debugWindowName)
        {
            if (this.OnRemoveDebugWindow != null)
            {
                this.OnRemoveDebugWindow.Invoke(debugWindowName);
            }
        }
    }
}
