/*
 * Tests the kernel interface used by test DLLs: QSPREnvironment instances, each created under its
 * own name, together with their DebugMessage, GlobalVariable and QTMInfo objects. It also covers
 * the static facades and the attributes a host reads through reflection to discover and run tests.
 * Debug calls are driven by reflection from a table of method names and arguments. Each raised
 * event is recorded as a space-joined string, so one run compares against a single expected list.
 * Distinct environment names let values set in one fact be read back through GlobalInformation by
 * that name.
 */
#pragma warning disable 618 // the static facades are obsolete, yet test DLLs still call them
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using RALNOZA.QTMDotNetKernelInterface;
using RALNOZA.QTMDotNetKernelInterface.Environment;
using RALNOZA.QTMInterface;
using Xunit;
using StaticDebugMessage = RALNOZA.QTMDotNetKernelInterface.DebugMessage;
using StaticGlobalVariable = RALNOZA.QTMDotNetKernelInterface.GlobalVariable;
using StaticQTMInfo = RALNOZA.QTMDotNetKernelInterface.QTMInfo;

[assembly: QTMAssembly(false)]

namespace Tests
{
    /// <summary>
    /// The discovery fact requires exactly one type carrying QTMTestClass in this assembly; the
    /// host constructs it with the environment argument.
    /// </summary>
    [QTMTestClass]
    public class SampleQTMTests : QSPRTest
    {
        public SampleQTMTests(QSPREnvironment env) : base(env) { }

        /// <summary>
        /// The defaults "3" and "300" are strings that the discovery fact converts to int; channel
        /// names band as its parent.
        /// </summary>
        [QTMTest("Measures the Tx power", "TX_POWER")]
        [QTMParameter(ArgumentName = "band", DefaultValue = "3", Description = "Band")]
        [QTMParameter(ArgumentName = "channel", DefaultValue = "300", ParentName = "band")]
        public string MeasurePower(int band, int channel)
        {
            // Records band/channel in the environment so the discovery fact can see that the call
            // ran with the converted defaults, e.g. "3/300".
            Env.GlobalVariable.SetGlobalVariable("MEASURED", band + "/" + channel);
            return "done";
        }
    }

    public class KernelInterfaceTests
    {
        /// <summary>Records each debug window event under its event name; subscribes to the instance or the static events.</summary>
        class DebugRecorder
        {
            public List<string> Seen = new List<string>();
            /// <summary>
            /// string.Join renders null and empty parts as nothing between spaces, which yields
            /// expected strings with a trailing space such as "OnTpl2WindowMsg Tpl StopContext ".
            /// </summary>
            void Add(params object[] parts) { Seen.Add(string.Join(" ", parts)); }
            public void OnTextOut(string w, string text, TraceLevel level) { Add("OnTextOut", w, text, level); }
            public void OnPrintDebug(string w, PrintMsgOptions option, string[] values) { Add("OnPrintDebug", w, option, string.Join("|", values)); }
            public void OnClearDebugMsg(string w) { Add("OnClearDebugMsg", w); }
            public void OnClearAllDebugMsg() { Add("OnClearAllDebugMsg"); }
            public void OnSaveDebugMsg(string w, bool append) { Add("OnSaveDebugMsg", w, append); }
            public void OnSaveAllDebugMsg(bool append) { Add("OnSaveAllDebugMsg", append); }
            public void OnTpl2WindowMsg(string w, Tpl2Command command, Tpl2Info i)
            {
                // Drops null or empty fields and joins the rest with commas; a null FilterList
                // stays null instead of failing in Join.
                string[] fields = { i.ContextName, i.ContextType, i.TestName, i.SaveFileName, i.FilterValue, i.Message, i.FilterList == null ? null : string.Join("|", i.FilterList) };
                Add("OnTpl2WindowMsg", w, command, string.Join(",", fields.Where(f => !string.IsNullOrEmpty(f))));
            }
            public void OnHTMLWindowMsg(string w, HTMLCommand command, string text) { Add("OnHTMLWindowMsg", w, command, text); }
            /// <summary>
            /// A null GenericTestData becomes "-", as in the logging and tree-clearing events.
            /// </summary>
            public void OnGenericMsg(string type, GenericTestData data, byte plugins, string names) { Add("OnGenericMsg", type, data == null ? "-" : data.TestFullPath, plugins, names); }
            public void OnGenericParamMsg(string type, string id, string name, string value, string units, string low, string high, byte plugins, string names) { Add("OnGenericParamMsg", type, id, name, value, units, low, high, plugins, names); }
            public void OnCustomMsg(object data, byte plugins, string names) { Add("OnCustomMsg", data, plugins, names); }
            public void OnSetDebugWindowInFocus(string w) { Add("OnSetDebugWindowInFocus", w); }
            public void OnRemoveDebugWindow(string w) { Add("OnRemoveDebugWindow", w); }

            /// <summary>
            /// Binds every public event of type on target (null for static events) to the recorder
            /// method with the same name. Each handler's name and signature must match its event,
            /// or CreateDelegate throws.
            /// </summary>
            public void SubscribeTo(Type type, object target)
            {
                foreach (EventInfo e in type.GetEvents())
                    e.AddEventHandler(target, Delegate.CreateDelegate(e.EventHandlerType, this, e.Name));
            }
        }

        /// <summary>
        /// Each row is a method name followed by its arguments; the runtime argument types select
        /// the overload, so the two Write rows reach different overloads. DebugEvents holds one
        /// expected event per row, in the same order.
        /// </summary>
        static readonly object[][] DebugCalls =
        {
            new object[] { "Write", "Log", "plain" },
            new object[] { "Write", "Log", "failed", TraceLevel.Error },
            new object[] { "Clear", "Log" },
            new object[] { "ClearAll" },
            new object[] { "Save", "Log", true },
            new object[] { "SaveAll", false },
            new object[] { "PrintMessage", "Table", true, new[] { "Band", "Power" } },
            new object[] { "PrintMessage", "Table", false, new[] { "B1", "23.5" } },
            new object[] { "SetFilterForPrintMessage", "Table", "Band" },
            new object[] { "TPLSetFilters", "Tpl", new List<string> { "Tx", "Rx" } },
            new object[] { "TPLPrintMessage", "Tpl", "Tx", "sent" },
            new object[] { "TPLSaveToFile", "Tpl", "out.tpl" },
            new object[] { "TPLStartTest", "Tpl", "T1" },
            new object[] { "TPLStartContext", "Tpl", "C1", "Loop" },
            new object[] { "TPLStopContext", "Tpl" },
            new object[] { "TPLStopTest", "Tpl" },
            new object[] { "TPLClear", "Tpl" },
            new object[] { "HTMLWindowNavigate", "http://localhost/report.html" },
            new object[] { "SetDebugWindowInFocus", "Log" },
            new object[] { "RemoveDebugWindow", "Old" },
            new object[] { "StartLogging" },
            new object[] { "EndLogging" },
            new object[] { "ClearGlobalTreeResult" },
            new object[] { "SendGenericMessage", "BeginTest", new GenericTestData { TestFullPath = "Root/Tx" }, (byte)1, "Results" },
            new object[] { "SendGenericParamMessage", "ReportTestResult", "7", "Power", "23.5", "dBm", "20", "25", (byte)2, "DB" },
            new object[] { "SendCustomMessage", "payload", (byte)4, "Custom" },
        };

        /// <summary>
        /// Expected mappings: Write without a level reports Verbose; PrintMessage with true is
        /// HeaderInfo and with false RowInfo. The filter call arrives as FilterColInfo and
        /// TPLSaveToFile as SaveToTPL2. Logging and tree calls come through as generic messages
        /// with plugin mask 7 and no names.
        /// </summary>
        static readonly string[] DebugEvents =
        {
            "OnTextOut Log plain Verbose", "OnTextOut Log failed Error", "OnClearDebugMsg Log", "OnClearAllDebugMsg",
            "OnSaveDebugMsg Log True", "OnSaveAllDebugMsg False",
            "OnPrintDebug Table HeaderInfo Band|Power", "OnPrintDebug Table RowInfo B1|23.5", "OnPrintDebug Table FilterColInfo Band",
            "OnTpl2WindowMsg Tpl SetFilters Tx|Rx", "OnTpl2WindowMsg Tpl PrintMessage Tx,sent", "OnTpl2WindowMsg Tpl SaveToTPL2 out.tpl",
            "OnTpl2WindowMsg Tpl StartTest T1", "OnTpl2WindowMsg Tpl StartContext C1,Loop", "OnTpl2WindowMsg Tpl StopContext ",
            "OnTpl2WindowMsg Tpl StopTest ", "OnTpl2WindowMsg Tpl Clear ",
            "OnHTMLWindowMsg HTML HTML_NAVIGATE http://localhost/report.html", "OnSetDebugWindowInFocus Log", "OnRemoveDebugWindow Old",
            "OnGenericMsg OnStartLog - 7 ", "OnGenericMsg OnEndLog - 7 ", "OnGenericMsg ClearGlobalTreeResult - 7 ",
            "OnGenericMsg BeginTest Root/Tx 1 Results", "OnGenericParamMsg ReportTestResult 7 Power 23.5 dBm 20 25 2 DB", "OnCustomMsg payload 4 Custom",
        };

        /// <summary>
        /// A null target invokes static methods. No row may contain a null argument, since each
        /// type is read from the value; if no overload matches, GetMethod returns null and Invoke
        /// throws.
        /// </summary>
        static void RunDebugCalls(Type type, object target)
        {
            foreach (object[] call in DebugCalls)
            {
                object[] args = call.Skip(1).ToArray();
                type.GetMethod((string)call[0], args.Select(a => a.GetType()).ToArray()).Invoke(target, args);
            }
        }

        static ParamValue Param(string name, string low, string high, string unit)
        {
            return new ParamValue { ParamName = name, LL = new ArrayList { low }, UL = new ArrayList { high }, Unit = unit };
        }

        [Fact]
        public void DebugMessageRaisesTheHostEventsWithTheirArguments()
        {
            QSPREnvironment env = new QSPREnvironment("DEBUG_WINDOWS");
            RunDebugCalls(env.DebugMessage.GetType(), env.DebugMessage); // nobody subscribed yet: nothing fails
            DebugRecorder recorder = new DebugRecorder();
            recorder.SubscribeTo(env.DebugMessage.GetType(), env.DebugMessage);

            RunDebugCalls(env.DebugMessage.GetType(), env.DebugMessage);

            // Comparing the whole list also proves that the unsubscribed first run recorded
            // nothing.
            Assert.Equal(DebugEvents, recorder.Seen);
        }

        [Fact]
        public void StaticFacadesForwardToTheFirstEnvironmentCreated()
        {
            new QSPREnvironment("STATIC_FACADES"); // the first environment of the process (whichever test made it) is the default one
            DebugRecorder recorder = new DebugRecorder();
            // A null target subscribes the recorder to the facade type's static events.
            recorder.SubscribeTo(typeof(StaticDebugMessage), null);
            List<string> seen = new List<string>();
            StaticGlobalVariable.OnGlobalVariableChange += (s, e) => seen.Add(e.GVName + "=" + e.GVValue);
            StaticGlobalVariable.OnTesterConfigChange += (s, e) => seen.Add("config " + e.ChangedItems[0].Name);
            StaticQTMInfo.fromQTMMessageReceived += (type, message) => seen.Add(type + " " + message.TestFullPath);
            // This handler's return value is what OnToQTMMessage hands back, as asserted at the
            // end.
            StaticQTMInfo.toQTMMessageReceived += (s, e) => "answer " + e.Message;

            RunDebugCalls(typeof(StaticDebugMessage), null);
            Assert.True(StaticGlobalVariable.SetGlobalVariable("FacadeVariable", "on"));
            StaticGlobalVariable.SetTesterConfigValue("Station", "S1", false);
            StaticGlobalVariable.SetGlobalVariableObject("CurrentTestDetails", new MsgData { TestFullPath = "Root/Facade", ParamResult = new ArrayList { Param("Power", "1", "2", "dBm") } });
            StaticQTMInfo.OnMsgFromQTM(TestMsgType.OnTestStart, new MsgData { TestFullPath = "Root/Facade" });

            Assert.Equal(DebugEvents, recorder.Seen);
            string value;
            // Reads back with different casing than the name was written with.
            Assert.True(StaticGlobalVariable.GetGlobalVariable("FACADEVARIABLE", out value));
            Assert.Equal("on", value);
            Assert.Equal("on", GlobalInformation.GetGlobalVariable("FacadeVariable")); // the default scheduler's copy
            // Storing CurrentTestDetails as an object adds no entry here; only the variable, the
            // config change and the test start do.
            Assert.Equal(new[] { "FacadeVariable=on", "config Station", "OnTestStart Root/Facade" }, seen);
            Assert.Equal("Root/Facade", StaticQTMInfo.CurrentTestName);
            // The upper limit "2" of the stored Power parameter comes back as a number.
            Assert.Equal(2, StaticQTMInfo.ParamUL("Power"));
            Assert.Equal("answer TreeID?", StaticQTMInfo.OnToQTMMessage(this, new QTMMessageEventsArg(QTMMessages.TreeID, "TreeID?")));
        }

        [Fact]
        public void GlobalVariablesAreCaseInsensitiveKeptPerSerialNumberAndAnnounced()
        {
            QSPREnvironment env = new QSPREnvironment("GV_SN");
            List<string> changes = new List<string>();
            env.GlobalVariable.OnGlobalVariableChange += (s, e) => changes.Add(e.GVName + "=" + e.GVValue);
            TesterConfigEventArgs config = null;
            env.GlobalVariable.OnTesterConfigChange += (s, e) => config = e;
            string value;

            Assert.True(env.GlobalVariable.SetGlobalVariable("TreeFileName", "tree.xml"));
            Assert.True(env.GlobalVariable.GetGlobalVariable("TREEFILENAME", out value) && env.GlobalVariable.Contains("treefilename"));
            Assert.Equal("tree.xml", value);
            // GlobalInformation finds the value under the environment name given to the
            // constructor.
            Assert.Equal("tree.xml", GlobalInformation.GetGlobalVariable("TreeFileName", "GV_SN"));
            Assert.False(env.GlobalVariable.GetGlobalVariable("Missing", out value));

            // SN holds several serial numbers separated by "%^&". With CURRENT_UNIT_INDEX at 2 and
            // then 3, Power is stored for B2 and then C3, the second and third serials, so A1 has
            // no Power.
            env.GlobalVariable.SetGlobalVariable("SN", "A1%^&B2%^&C3");
            env.GlobalVariable.SetGlobalVariable("CURRENT_UNIT_INDEX", "2");
            env.GlobalVariable.SetGlobalVariable("Power", "23");
            env.GlobalVariable.SetGlobalVariable("CURRENT_UNIT_INDEX", "3");
            env.GlobalVariable.SetGlobalVariable("Power", "24");
            Assert.True(env.GlobalVariable.GetGlobalVariableForSN("B2", "power", out value));
            Assert.Equal("23", value);
            Assert.True(env.GlobalVariable.GetGlobalVariableForSN("C3", "POWER", out value));
            Assert.Equal("24", value);
            Assert.False(env.GlobalVariable.GetGlobalVariableForSN("A1", "POWER", out value));

            // Control variables are accepted, yet the change list below shows that none of them
            // raised an event.
            foreach (string control in new[] { "QSPR_STOP", "QSPR_ABORT", "QTM_STOP", "QTM_ABORT", "DATALOGGING_XMLFILE", "DATALOGGING_CSVFILE" })
                Assert.True(env.GlobalVariable.SetGlobalVariable(control, "x"));
            Assert.Equal(new[] { "TreeFileName=tree.xml", "SN=A1%^&B2%^&C3", "CURRENT_UNIT_INDEX=2", "Power=23", "CURRENT_UNIT_INDEX=3", "Power=24" }, changes);

            // Assert.Same requires the very instance stored, not a copy.
            object handle = new object(), read;
            env.GlobalVariable.SetGlobalVariableObject("Handle", handle);
            Assert.True(env.GlobalVariable.GetGlobalVariableObject("Handle", out read));
            Assert.Same(handle, read);
            Assert.False(env.GlobalVariable.GetGlobalVariableObject("NoHandle", out read));

            Assert.True(env.GlobalVariable.SetTesterConfigValue("Station", "S1", true));
            Assert.Equal("Station=S1 True", config.ChangedItems.Select(c => c.Name + "=" + c.Value + " " + c.AddToSessionData).Single());
            config = null;
            // An empty list is refused, and config staying null shows that no event fired.
            Assert.False(env.GlobalVariable.SetTesterConfigValues(new List<TesterConfigurationInfo>()));
            Assert.Null(config);
        }

        [Fact]
        public void ErrorCodesTechnologiesAndDutIndexFollowTheirRules()
        {
            RALNOZA.QTMDotNetKernelInterface.Environment.GlobalVariable gv = new QSPREnvironment("GV_ERRORS").GlobalVariable;
            string value;

            // The first error code holds until ResetErrorCode; a second set returns false and
            // leaves E1.
            Assert.True(gv.SetErrorCode("E1"));
            Assert.False(gv.SetErrorCode("E2"));
            Assert.Equal("E1", gv.GetErrorCode());
            Assert.True(gv.SetGlobalVariable("SUBERRORCODE", "0")); // 0 is no sub error: may still be replaced
            Assert.True(gv.SetGlobalVariable("SubErrorCode", "17"));
            Assert.False(gv.SetGlobalVariable("SUBERRORCODE", "18"));
            // SYSTEM__COMMON__NO_ERROR behaves like sub error code 0: a later string may replace
            // it, but a real one cannot be replaced.
            Assert.True(gv.SetGlobalVariable("SUBERRORSTRING", "SYSTEM__COMMON__NO_ERROR"));
            Assert.True(gv.SetGlobalVariable("SUBERRORSTRING", "RF__TX__LOW"));
            Assert.False(gv.SetGlobalVariable("SUBERRORSTRING", "RF__RX__HIGH"));
            gv.GetGlobalVariable("SUBERRORCODE", out value);
            Assert.Equal("17", value);

            // Reset empties the error code and also allows the sub error code and string to be set
            // again.
            gv.ResetErrorCode();
            Assert.Equal("", gv.GetErrorCode());
            Assert.True(gv.SetGlobalVariable("SUBERRORCODE", "18") && gv.SetGlobalVariable("SUBERRORSTRING", "RF__RX__HIGH"));

            // Registering a letter twice succeeds but lists it once; NUL is refused, giving "LW".
            Assert.True(gv.RegisterTechnology('L') && gv.RegisterTechnology('W') && gv.RegisterTechnology('L'));
            Assert.False(gv.RegisterTechnology('\0'));
            Assert.Equal("LW", gv.GetTechnologies());
            // DUT_INDEX is padded to two digits: 5 becomes "05", while 12 stays "12".
            gv.SetDutIndex(5);
            Assert.True(gv.GetGlobalVariable("DUT_INDEX", out value));
            Assert.Equal("05", value);
            gv.SetDutIndex(12);
            gv.GetGlobalVariable("DUT_INDEX", out value);
            Assert.Equal("12", value);
        }

        [Fact]
        public void QTMInfoReadsAndUpdatesTheCurrentTestDetails()
        {
            QSPREnvironment env = new QSPREnvironment("QTMINFO");
            RALNOZA.QTMDotNetKernelInterface.Environment.QTMInfo info = env.QTMInfo;
            // QTMInfo reads test name, loop details, error code and parameter limits from the
            // MsgData stored under CurrentTestDetails.
            env.GlobalVariable.SetGlobalVariableObject("CurrentTestDetails", new MsgData
            {
                TestFullPath = "Root/Tx/Power", LoopDetails = "Band=1", ErrorCode = "E7",
                ParamResult = new ArrayList { Param("Power", "20", "25", "dBm"), Param("Freq", "n/a", "2", "MHz") },
            });

            Assert.Equal("Root/Tx/Power|Band=1|E7", info.CurrentTestName + "|" + info.CurrentLoopDetails + "|" + info.CurrentTestErrorCode);
            // Limits come back as doubles; Freq's non-numeric "n/a" lower limit yields -99999.0.
            Assert.Equal(new object[] { 20.0, 25.0, "dBm", -99999.0 }, new object[] { info.ParamLL("Power"), info.ParamUL("Power"), info.ParamUOM("Power"), info.ParamLL("Freq") });
            // Each of the three readers throws ArgumentException for a name that is not a
            // parameter.
            foreach (Func<string, object> read in new Func<string, object>[] { n => info.ParamLL(n), n => info.ParamUL(n), n => info.ParamUOM(n) })
                Assert.StartsWith("Gain is not a parameter", Assert.Throws<ArgumentException>(() => read("Gain")).Message);

            info.SetTestConfigItem("Band", "1");
            info.SetTestConfigItem("Channel", "300");
            // Config item keys ignore case: BAND=3 replaces Band=1 and moves behind Channel, as
            // the order asserted below shows.
            info.SetTestConfigItem("BAND", "3");
            info.SetCurrentComments("retested");
            info.SetCurrentLogPath("log.txt");
            info.SetCurrentErrorCode("E9", "too low");
            info.SetCurrentWarning("hot");
            info.SetCurrentIR("IR1");
            info.SetCurrentJIRA("J1");
            info.SetCurrentCR("CR1");
            info.SetCurrentSR("SR1");
            DateTime start = new DateTime(2024, 1, 2, 3, 4, 5);
            info.SetStartAndStopTime(start, start.AddSeconds(-1)); // a stop before the start is taken as the start
            TestResultDetails details = info.GetCurrentTestDetails();
            Assert.Equal(new[] { "Channel=300", "BAND=3" }, details.TestConfigurationItems.Select(t => t.Key + "=" + t.Value));
            Assert.Equal("retested log.txt E9 too low hot IR1 J1 CR1 SR1", string.Join(" ", details.Comments, details.LogFilePath, details.ErrCode, details.ErrDescription, details.Warning, details.IRID, details.JIRAID, details.CRID, details.SRID));
            object data;
            env.GlobalVariable.GetGlobalVariableObject("CurrentTestDetails", out data);
            Assert.Equal(start, ((MsgData)data).TestStopTime);
            info.SetCurrentErrorReasonCode("power low");
            Assert.Equal("power low", info.GetCurrentErrorReasonCode());

            info.SetAdditionalOutputParamaters(new List<ParamValue> { Param("Gain", "1", "2", "dB"), Param("Power", "21", "26", "dBm") });
            Assert.Equal(26, info.ParamUL("Power")); // the dynamic parameter replaces the one of the same name
            info.SetAdditionalOutputParamaters(new List<ParamValue> { Param("Evm", "0", "5", "%") }); // and the earlier dynamic ones go
            ParamValue evm = info.GetAdditionalOutputParamaters().Cast<ParamValue>().Single();
            // A dynamic parameter reports IOType Both and constraint Dynamic_Parameter.
            Assert.Equal("Evm Both Dynamic_Parameter", evm.ParamName + " " + evm.IOType + " " + evm.Constraint);
            // Power disappears with the earlier dynamic set, because its dynamic version had
            // replaced it; Freq from the original list remains.
            Assert.Equal(new[] { "Evm", "Freq" }, info.ParamList.Keys.Cast<string>().OrderBy(k => k));

            info = new QSPREnvironment("QTMINFO_NO_PARAMS").QTMInfo; // a test without parameters gets a list for the dynamic ones
            info.SetAdditionalOutputParamaters(new List<ParamValue> { Param("Gain", "1", "2", "dB") });
            Assert.Equal(2, info.ParamUL("Gain"));
        }

        [Fact]
        public void QTMInfoAnswersStopAbortAndUnitChecksAndPassesMessages()
        {
            QSPREnvironment env = new QSPREnvironment("QTMINFO_CHECKS");
            RALNOZA.QTMDotNetKernelInterface.Environment.QTMInfo info = env.QTMInfo;
            Assert.False(info.CheckForStopMsg || info.CheckForAbortMsg || info.CheckForAnyStopAbortMsg);
            env.GlobalVariable.SetGlobalVariable("QSPR_ABORT", "yes"); // not a boolean: no abort
            Assert.False(info.CheckForAbortMsg);
            env.GlobalVariable.SetGlobalVariable("QSPR_STOP", "True");
            Assert.True(info.CheckForStopMsg && info.CheckForAnyStopAbortMsg);
            env.GlobalVariable.SetGlobalVariable("QSPR_ABORT", "true");
            Assert.True(info.CheckForAbortMsg);

            // Lower-case "sn" still fills SN.
            env.GlobalVariable.SetGlobalVariable("sn", "SN42");
            env.GlobalVariable.SetGlobalVariable("MCN", "M1");
            env.GlobalVariable.SetGlobalVariable("TesterID", "T9");
            env.GlobalVariable.SetGlobalVariable("WORKSTATION", "WS3");
            Assert.Equal("SN42 M1 T9 WS3", string.Join(" ", info.SN, info.MCN, info.TESTERID, info.WORKSTATION));

            MsgData received = new MsgData();
            info.fromQTMMessageReceived += (type, message) => received = message;
            // The handler's return value becomes OnToQTMMessage's result, e.g.
            // "CurrentGoNoGOStatus go?".
            info.toQTMMessageReceived += (s, e) => e.QTMMessage + " " + e.Message;
            info.OnMsgFromQTM(TestMsgType.OnTestResult, new MsgData { TestFullPath = "Root/Rx" });
            Assert.Equal("Root/Rx", received.TestFullPath);
            Assert.Equal("CurrentGoNoGOStatus go?", info.OnToQTMMessage(this, new QTMMessageEventsArg(QTMMessages.CurrentGoNoGOStatus, "go?")));
        }

        [Fact]
        public void ParamLimitsLoadFromACsvForTheNamedTest()
        {
            string folder = ProgramRunner.NewTempFolder();
            string csv = Path.Combine(folder, "limits.csv"), bad = Path.Combine(folder, "bad.csv");
            // Rows match on both test name and user name, so the Band3 row is ignored; the header
            // line is tolerated and " 0.25" parses despite its leading space.
            File.WriteAllLines(csv, new[] { "Test,UserName,Param,LL,UL", "TxPower,Band1 power,Power,20,25", "TxPower,Band1 power,Current, 0.25,0.5", "TxPower,Band3 power,Power,21,26" });
            File.WriteAllLines(bad, new[] { "TxPower,Band1 power,Power,low,25" });
            RALNOZA.QTMDotNetKernelInterface.Environment.QTMInfo info = new QSPREnvironment("CSV").QTMInfo;

            // Selecting a test before any CSV is loaded throws.
            Assert.Contains("Please call the LoadParamInfoFromCSV", Assert.Throws<Exception>(() => info.SetCurrentTestName("TxPower", "Band1 power")).Message);
            info.LoadParamInfoFromCSV(csv);
            info.SetCurrentTestName("TxPower", "Band1 power");

            Assert.Equal("TxPower", info.CurrentTestName);
            Assert.Equal(new[] { "Current", "Power" }, info.ParamList.Keys.Cast<string>().OrderBy(k => k));
            Assert.Equal(new[] { 20, 25, 0.25, 0.5 }, new[] { info.ParamLL("Power"), info.ParamUL("Power"), info.ParamLL("Current"), info.ParamUL("Current") });
            // The bad file loads without error; its invalid "low" limit surfaces only when the
            // test is selected.
            info.LoadParamInfoFromCSV(bad);
            Assert.Contains("Limit low is invalid", Assert.Throws<Exception>(() => info.SetCurrentTestName("TxPower", "Band1 power")).Message);
            // A missing file fails at load time, unlike an invalid limit.
            Assert.StartsWith("LoadParamInfoFromCSV failed", Assert.Throws<Exception>(() => info.LoadParamInfoFromCSV(Path.Combine(folder, "missing.csv"))).Message);
        }

        [Fact]
        public void DiscoveryAttributesLetTheHostFindConstructAndRunTests()
        {
            QSPREnvironment env = new QSPREnvironment("DISCOVERY");
            // Works like a host would: find the marked class, construct it with the environment,
            // then locate the QSPREnvInfo property (searched with inherit true), the QTMTest
            // method and its QTMParameter attributes.
            Type testClass = typeof(KernelInterfaceTests).Assembly.GetTypes().Single(t => t.GetCustomAttributes(typeof(QTMTestClass), false).Length > 0);
            object tests = Activator.CreateInstance(testClass, env);
            PropertyInfo envProperty = testClass.GetProperties().Single(p => p.GetCustomAttributes(typeof(QSPREnvInfo), true).Length > 0);
            MethodInfo method = testClass.GetMethods().Single(m => m.GetCustomAttributes(typeof(QTMTest), false).Length > 0);
            QTMTest test = (QTMTest)method.GetCustomAttributes(typeof(QTMTest), false)[0];
            Dictionary<string, QTMParameter> parameters = method.GetCustomAttributes(typeof(QTMParameter), false).Cast<QTMParameter>().ToDictionary(p => p.ArgumentName);
            // Converts each default string to its parameter's type, keyed by argument name. A
            // method parameter without a matching attribute would throw KeyNotFoundException.
            object[] args = method.GetParameters().Select(p => Convert.ChangeType(parameters[p.Name].DefaultValue, p.ParameterType)).ToArray();

            Assert.Same(env, envProperty.GetValue(tests));
            Assert.Equal("True Measures the Tx power TX_POWER band", string.Join(" ", test.IsQTMTest, test.Description, test.ErrorCode, parameters["channel"].ParentName));
            Assert.Equal("done", method.Invoke(tests, args));
            Assert.Equal("3/300", GlobalInformation.GetGlobalVariable("MEASURED", "DISCOVERY"));
            // The assembly-level QTMAssembly(false) reads back as HideTests false.
            Assert.False(((QTMAssembly)testClass.Assembly.GetCustomAttributes(typeof(QTMAssembly), false)[0]).HideTests);
        }
    }
}
