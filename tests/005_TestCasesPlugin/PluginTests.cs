/*
 * Tests the plugin base classes' events and the TestTreeFns helpers without a running host. Small
 * nested subclasses expose protected raisers such as DoClick and OnParamChanged, so a test can
 * fire each event directly. The event tests add handlers that append to one shared list, fire the
 * events, remove some handlers and fire again. The final ordered comparison then proves both
 * delivery and removal. The TestTreeFns tests install a fake OnTTDPluginHandler that records each
 * request and returns a chosen CallbackResultInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using RALNOZA.QTMInterface;
using RALNOZA.QTMInterface.Business_Objects;
using Xunit;

namespace Tests
{
    public class PluginTests
    {
        /// <summary>
        /// Exposes the protected DoClick, which is what raises submitClicked in the first test.
        /// </summary>
        class DebugTestCasesPlugin : TestCasesPluginDebug
        {
            public void Click(EventArgs e) { DoClick(e); }
        }

        class ParamView : ParamViewPlugIn
        {
            public void Change(ParamChangedEventArgs e) { OnParamChanged(e); }
        }

        class Prop : PropPlugIn
        {
            public void Click(EventArgs e) { DoClick(e); }
        }

        /// <summary>
        /// The MEF test expects this class, and not Prop, to be exported under the TTDPlugIn
        /// contract.
        /// </summary>
        public class TreePlugin : TTDPlugIn
        {
            public void Click(EventArgs e) { DoClick(e); }
        }

        [Fact]
        public void TestCasesPluginDeliversEachEventToItsSubscribersUntilRemoved()
        {
            DebugTestCasesPlugin plugin = new DebugTestCasesPlugin();
            List<object> seen = new List<object>();
            // Kept in a variable so that the very same delegate can be removed later.
            LoadTestPlanEventHandler onLoad = (s, e) => seen.Add(e.TestPlanName);
            plugin.OnLoadTestPlan += onLoad;
            plugin.OnSendMenuMessage += (s, e) => seen.Add(e.command);
            plugin.OnTestPlanCreated += (s, e) => seen.Add(e.TestPlan);
            // Appends two items per event, so the expected list has testCase followed by "1.2" at
            // this point.
            plugin.OnTestCasesCreated += (s, e) => { seen.Add(e.TestCases[0]); seen.Add(e.TestIndexList[0]); };
            plugin.OnRequestSerializedTestCase += (s, e) => seen.Add(e.TCMaster);
            plugin.OnSendTCSkipAPIBaseURL += (s, e) => seen.Add(e.skipTCOnIssuesAPIBase);
            // The sender is recorded, and the test expects it to be the plugin itself.
            plugin.submitClicked += (s, e) => seen.Add(s);
            TestPlanMaster plan = new TestPlanMaster();
            TestCaseMaster testCase = new TestCaseMaster();

            plugin.LoadTestPlan(new LoadTestPlanEventArgs { TestPlanName = "plan A" });
            plugin.SendMenuMessage(new SendMenuMessageEventArgs { command = "Refresh" });
            plugin.TestPlanCreated(plan);
            plugin.TestCaseCreated(new List<TestCaseMaster> { testCase }, new List<string> { "1.2" });
            plugin.RequestSerializedTestCase(testCase);
            plugin.SendSkipTcAPIBase(new SendTCSkipAPIBaseURLEventArgs { skipTCOnIssuesAPIBase = "http://localhost/skip" });
            plugin.Click(EventArgs.Empty);
            plugin.OnLoadTestPlan -= onLoad;
            // Runs after the load handler is removed, so "plan B" must not appear and the expected
            // list ends with the plugin.
            plugin.LoadTestPlan(new LoadTestPlanEventArgs { TestPlanName = "plan B" });

            // Order matches firing order, and testCase appears twice: once from TestCaseCreated
            // and once from RequestSerializedTestCase.
            Assert.Equal(new object[] { "plan A", "Refresh", plan, testCase, "1.2", testCase, "http://localhost/skip", plugin }, seen);
        }

        [Fact]
        public void ParamViewPropAndTreePluginsDeliverTheirEvents()
        {
            ParamView paramView = new ParamView();
            // The changed fields are combined with bitwise OR, so one event reports both a value
            // change and a units change.
            ParamChangedEventArgs changed = new ParamChangedEventArgs(new List<ParamValue> { new ParamValue { ParamName = "Power" } }, true, ParamFieldChanged.Value | ParamFieldChanged.Units);
            List<object> seen = new List<object>();
            ParameterChangedHandler onChanged = (s, e) => seen.Add(e);
            paramView.OnParameterChanged += onChanged;
            Prop prop = new Prop();
            prop.submitClicked += (s, e) => seen.Add(s);
            TreePlugin tree = new TreePlugin();
            TTDSubmitClickHandler onTreeClick = (s, e) => seen.Add(s);
            tree.submitClicked += onTreeClick;

            paramView.Change(changed);
            prop.Click(EventArgs.Empty);
            tree.Click(EventArgs.Empty);
            paramView.OnParameterChanged -= onChanged;
            tree.submitClicked -= onTreeClick;
            // Both calls come after their handlers are removed and must add nothing; Prop's
            // handler stays attached but is not fired again.
            paramView.Change(changed);
            tree.Click(EventArgs.Empty);

            Assert.Equal(new object[] { changed, prop, tree }, seen);
            Assert.Equal("Power", changed.Parameters[0].ParamName);
        }

        [Fact]
        public void MefFindsClassesDerivedFromTTDPlugIn()
        {
            CompositionContainer container = new CompositionContainer(new TypeCatalog(typeof(TreePlugin), typeof(Prop)));

            // Single throws on zero or on several exports, so this also checks that only one of
            // the two catalog types matches.
            TTDPlugIn plugin = container.GetExportedValues<TTDPlugIn>().Single();

            Assert.IsType<TreePlugin>(plugin);
        }

        [Fact]
        public void TestTreeFnsSendTheirRequestsAndReturnTheHostsAnswer()
        {
            TreePlugin plugin = new TreePlugin();
            List<TTDPluginEventArgs> requests = new List<TTDPluginEventArgs>();
            // Fake host: it refuses only "Run Selected Test" and returns TestResult.Passed for the
            // result request; every other request gets "P1;P2".
            plugin.OnTTDPluginHandler = (s, e) =>
            {
                requests.Add(e);
                CallbackResultInfo answer = new CallbackResultInfo();
                answer.Result = e.Key != "Run Selected Test";
                answer.Message = e.Key == "Get Selected Test Result" ? (object)TestResult.Passed : "P1;P2";
                return answer;
            };
            object paramList;

            // The name is padded with spaces, and the test expects the request to carry it trimmed
            // to "TX Power" with IsRealName and IsPartialName both set.
            Assert.True(TestTreeFns.SelectTest(plugin, " TX Power "));
            Assert.False(TestTreeFns.RunSelectedTest(plugin, "Channel=1"));
            // paramList is expected to receive the handler's Message unchanged, here "P1;P2".
            Assert.True(TestTreeFns.GetSelectedTestParam(plugin, out paramList));
            Assert.Equal(TestResult.Passed, TestTreeFns.GetSelectedTestResult(plugin));

            Assert.Equal(new[] { "Select Test Node", "Run Selected Test", "Get Selected Test Parameters", "Get Selected Test Result" }, requests.Select(r => r.Key));
            Assert.All(requests, r => Assert.Equal(CallbackCategory.SPECIAL_MESSAGE, r.MessageCategory));
            SelectNodeInfo node = (SelectNodeInfo)requests[0].Message;
            Assert.Equal("TX Power", node.TestName);
            Assert.True(node.IsRealName && node.IsPartialName);
            Assert.Equal("Channel=1", requests[1].Message);
            Assert.Equal("P1;P2", paramList);
        }

        [Fact]
        public void TestTreeFnsFailWhenTheHandlerIsMissingThrowsOrRefuses()
        {
            TreePlugin missing = new TreePlugin();
            TreePlugin throwing = new TreePlugin();
            throwing.OnTTDPluginHandler = (s, e) => { throw new InvalidOperationException("host is busy"); };
            TreePlugin refusing = new TreePlugin();
            refusing.OnTTDPluginHandler = (s, e) => new CallbackResultInfo { Result = false, Message = "P1" };
            object paramList;

            // A missing handler and a throwing handler must give the same outcome: false, a null
            // paramList and Failed, with no exception reaching the test.
            foreach (TreePlugin plugin in new[] { missing, throwing })
            {
                Assert.False(TestTreeFns.SelectTest(plugin, "TX"));
                Assert.False(TestTreeFns.RunSelectedTest(plugin, null));
                Assert.False(TestTreeFns.GetSelectedTestParam(plugin, out paramList));
                Assert.Null(paramList);
                Assert.Equal(TestResult.Failed, TestTreeFns.GetSelectedTestResult(plugin));
            }
            // Even when the handler returns a Message, a false Result must still leave paramList
            // null and the result Failed.
            Assert.False(TestTreeFns.GetSelectedTestParam(refusing, out paramList));
            Assert.Null(paramList);
            Assert.Equal(TestResult.Failed, TestTreeFns.GetSelectedTestResult(refusing));
        }
    }
}
