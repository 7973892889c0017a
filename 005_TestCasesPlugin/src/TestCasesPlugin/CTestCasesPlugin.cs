/*
 * Declares the event-argument types and the abstract base that test-case provider plugins derive
 * from. The host drives a provider through the abstract request methods and the overridable load,
 * save and create calls. The provider answers by raising events whose subscribers live in private
 * delegate fields updated by a lock-free compare-and-swap loop. Each raise method calls its field
 * only when someone has subscribed, so an event raised before anyone subscribes is dropped.
 * TestCasesPluginDebug is a minimal concrete subclass.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using RALNOZA.QTMInterface.Business_Objects;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// Payload for OnGetTestCases with public fields: the list is null and both flags are false
    /// until whoever raises the event sets them.
    /// </summary>
    public class GetTestCasesEventArgs : EventArgs
    {
        public System.Collections.Generic.List<TestCaseMaster> TestCases = null;
        public bool WasManualUpdateRequest = false;
        public bool ForceUpdateOrRevert = false;
    }

    /// <summary>
    /// Public fields with defaults: the ids are -1, the strings are empty, Version is 0,
    /// StartupRetryCount is 0 and LogAllInputParam is false. A handler can therefore tell an id
    /// that was never set, provided real ids are never negative.
    /// </summary>
    public class LoadTestPlanEventArgs : EventArgs
    {
        public long MasterId = -1;
        public long DisplayId = -1;
        public string TestPlanFileName = "";
        public string TestPlanName = "";
        public long TestPlanId = -1;
        public string TestPlanStatus = "";
        public uint Version = 0;
        public string DynamicLimitsFileNameBase = "";
        public int StartupRetryCount = 0;
        public bool LogAllInputParam = false;
    }

    /// <summary>
    /// Carries one string to OnSendTCSkipAPIBaseURL subscribers; it is empty unless the sender sets
    /// it.
    /// </summary>
    public class SendTCSkipAPIBaseURLEventArgs : EventArgs
    {
        public string skipTCOnIssuesAPIBase = "";
    }

    /// <summary>
    /// Command text for OnSendMenuMessage, empty by default.
    /// </summary>
    public class SendMenuMessageEventArgs : EventArgs
    {
        public string command = "";
    }

    /// <summary>
    /// Filled by TestPlanCreated with the plan it is given.
    /// </summary>
    public class TestPlanCreatedEventArgs : EventArgs
    {
        public TestPlanMaster TestPlan = null;
    }

    /// <summary>
    /// Filled by TestCaseCreated; both lists are handed to subscribers as given, and nothing here
    /// checks that their lengths match.
    /// </summary>
    public class TestCaseCreatedEventArgs : EventArgs
    {
        public System.Collections.Generic.List<TestCaseMaster> TestCases = null;
        public System.Collections.Generic.List<string> TestIndexList = null;
    }

    /// <summary>
    /// Filled by RequestSerializedTestCase with the test case it is given.
    /// </summary>
    public class SerializeTestCaseEventArgs : EventArgs
    {
        public TestCaseMaster TCMaster = null;
    }

    /// <summary>
    /// Same shape as ParamChangedEventArgs: read-only after construction, with the list kept by
    /// reference.
    /// </summary>
    public class CreateTestCaseEventArgs : EventArgs
    {
        private System.Collections.Generic.List<ParamValue> parameters = null;
        private bool updateChangesToAll = false;
        private ParamFieldChanged changedItems;

        public CreateTestCaseEventArgs(System.Collections.Generic.List<ParamValue> parameters, bool updateChangesToAll, ParamFieldChanged fieldsChanged)
        {
            this.parameters = parameters;
            this.updateChangesToAll = updateChangesToAll;
            this.changedItems = fieldsChanged;
        }
        public System.Collections.Generic.List<ParamValue> Parameters
        {
            get
            {
                return parameters;
            }
        }

        public ParamFieldChanged ChangedField
        {
            get
            {
                return changedItems;
            }
        }

        public bool UpdateChangesToAll
        {
            get
            {
                return updateChangesToAll;
            }
        }
    }

    /// <summary>
    /// A concrete provider must implement the request and lookup methods, the OnGetTestCases event
    /// and PluginInitialized; every other member has a default here.
    /// </summary>
    public abstract class TestCasesPlugin : BasePlugin
    {
        /// <summary>
        /// Same signature as the delegate nested in TTDPlugIn, but it is a distinct type, so an
        /// instance of one cannot be assigned to a variable of the other.
        /// </summary>
        public delegate CallbackResultInfo TTDPluginHandler(object sender, TTDPluginEventArgs e);
        /// <summary>
        /// A public field, not an event: it is null until the host assigns it, and any holder of
        /// the plugin can overwrite or invoke it.
        /// </summary>
        public TTDPluginHandler OnTTDPluginHandler;
        private TTDSubmitClickHandler mTTDSubmitClickHandler;
        private LoadTestPlanEventHandler mLoadTestPlanEventHandler;
        private SendMenuMessageEventHandler mSendMenuMessageEventHandler;
        private TestPlanCreatedEventHandler mTestPlanCreatedEventHandler;
        private TestCaseCreatedEventHandler mTestCaseCreatedEventHandler;
        private RequestSerializedTestCaseEventHandler mRequestSerializedTestCaseEventHandler;

        /// <summary>
        /// A plain Action field that is null until assigned; invoking it while unassigned throws
        /// NullReferenceException.
        /// </summary>
        public Action<System.Collections.Generic.List<TestCaseMaster>> OnRequestTestCasesByIdResult;

        /// <summary>
        /// Abstract contract for concrete providers; nothing in this class calls these members, so
        /// the host decides when they run.
        /// </summary>
        public abstract void RequestTestCases(System.Collections.Generic.List<TestCaseMaster> testCases, bool wasManualUpdateRequest, bool forceUpdateOrRevert);
        public abstract void RequestTestCasesByVersionIds(System.Collections.Generic.List<long> testCaseVersionIds);
        public abstract void FindTestCasesInDatabase(System.Collections.Generic.List<TestCaseMaster> testCases);
        public abstract TestCaseMaster GetTestCase(long id, uint version);
        /// <summary>
        /// Abstract event: each subclass supplies its own storage and add/remove accessors, as
        /// TestCasesPluginDebug does.
        /// </summary>
        public abstract event GetTestCasesEventHandler OnGetTestCases;
        /// <summary>
        /// Abstract read/write property holding an Action; the subclass decides how it is stored,
        /// and TestCasesPluginDebug uses an auto-property.
        /// </summary>
        public abstract Action PluginInitialized { get; set; }

        private SendTCSkipAPIBaseURLEventHandler mSendTCSkipAPIBaseURLEventHandler;

        /// <summary>
        /// Virtual event: if a subclass replaces these accessors without calling base,
        /// subscriptions no longer reach mTTDSubmitClickHandler and DoClick finds no subscribers.
        /// The same holds for each virtual event below and its raise method.
        /// </summary>
        public virtual event TTDSubmitClickHandler submitClicked
        {
            add
            {
                // Lock-free subscribe. For example, thread A snapshots handler X while thread B
                // stores X+B. A's CompareExchange then sees X+B instead of X, leaves the field
                // alone and returns X+B, and A retries, producing X+B+A.
                TTDSubmitClickHandler handler = this.mTTDSubmitClickHandler;
                TTDSubmitClickHandler ttdsubmitClickHandler;
                do
                {
                    ttdsubmitClickHandler = handler;
                    TTDSubmitClickHandler combined = (TTDSubmitClickHandler)System.Delegate.Combine(ttdsubmitClickHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mTTDSubmitClickHandler, combined, ttdsubmitClickHandler);
                }
                while (handler != ttdsubmitClickHandler);
            }
            // Mirror of the add loop, using Delegate.Remove; removing a handler that was never
            // added leaves the delegate unchanged, so the loop ends after one pass.
            remove
            {
                TTDSubmitClickHandler handler = this.mTTDSubmitClickHandler;
                TTDSubmitClickHandler ttdsubmitClickHandler;
                do
                {
                    ttdsubmitClickHandler = handler;
                    TTDSubmitClickHandler remaining = (TTDSubmitClickHandler)System.Delegate.Remove(ttdsubmitClickHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mTTDSubmitClickHandler, remaining, ttdsubmitClickHandler);
                }
                while (handler != ttdsubmitClickHandler);
            }
        }

        /// <summary>
        /// Virtual hooks with empty bodies, so a plugin overrides only those it supports;
        /// CanCreateTestPlan answers true unless overridden.
        /// </summary>
        public virtual void CreateTestCase(object test) { }
        public virtual void SaveTestPlan(TestPlanMaster testPlanMaster) { }
        public virtual void LoadTestPlan(long Id, int versionNumber, string databaseServer, string databaseName) { }
        public virtual void LoadTestPlanByName(string name, int versionNumber, string databaseServer, string databaseName) { }
        public virtual bool CanCreateTestPlan() { return true; }

        /// <summary>
        /// Raised only by LoadTestPlan(LoadTestPlanEventArgs); the LoadTestPlan overload that takes
        /// an id and version is a separate virtual hook that does nothing by default.
        /// </summary>
        public virtual event LoadTestPlanEventHandler OnLoadTestPlan
        {
            add
            {
                // The same compare-and-swap retry as submitClicked, applied to the load-plan
                // delegate.
                LoadTestPlanEventHandler handler = this.mLoadTestPlanEventHandler;
                LoadTestPlanEventHandler loadtestplaneventhandler;
                do
                {
                    loadtestplaneventhandler = handler;
                    LoadTestPlanEventHandler combined = (LoadTestPlanEventHandler)System.Delegate.Combine(loadtestplaneventhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mLoadTestPlanEventHandler, combined, loadtestplaneventhandler);
                }

                while (handler != loadtestplaneventhandler);
            }
            remove
            {
                LoadTestPlanEventHandler handler = this.mLoadTestPlanEventHandler;
                LoadTestPlanEventHandler loadtestplaneventhandler;
                do
                {
                    loadtestplaneventhandler = handler;
                    LoadTestPlanEventHandler remaining = (LoadTestPlanEventHandler)System.Delegate.Remove(loadtestplaneventhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mLoadTestPlanEventHandler, remaining, loadtestplaneventhandler);
                }

                while (handler != loadtestplaneventhandler);
            }
        }

        /// <summary>
        /// Subscribers are reached through SendMenuMessage; the accessors use the same retry loop.
        /// </summary>
        public virtual event SendMenuMessageEventHandler OnSendMenuMessage
        {
            add
            {
                SendMenuMessageEventHandler handler = this.mSendMenuMessageEventHandler;
                SendMenuMessageEventHandler sendmenumessageeventhandler;
                do
                {
                    sendmenumessageeventhandler = handler;
                    SendMenuMessageEventHandler combined = (SendMenuMessageEventHandler)System.Delegate.Combine(sendmenumessageeventhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mSendMenuMessageEventHandler, combined, sendmenumessageeventhandler);
                }

                while (handler != sendmenumessageeventhandler);
            }
            remove
            {
                SendMenuMessageEventHandler handler = this.mSendMenuMessageEventHandler;
                SendMenuMessageEventHandler sendmenumessageeventhandler;
                do
                {
                    sendmenumessageeventhandler = handler;
                    SendMenuMessageEventHandler remaining = (SendMenuMessageEventHandler)System.Delegate.Remove(sendmenumessageeventhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mSendMenuMessageEventHandler, remaining, sendmenumessageeventhandler);
                }

                while (handler != sendmenumessageeventhandler);
            }
        }

        /// <summary>
        /// Raised by TestPlanCreated; the accessors use the same compare-and-swap loop on
        /// mTestPlanCreatedEventHandler.
        /// </summary>
        public virtual event TestPlanCreatedEventHandler OnTestPlanCreated
        {
            add
            {
                TestPlanCreatedEventHandler handler = this.mTestPlanCreatedEventHandler;
                TestPlanCreatedEventHandler testplancreatedeventhandler;
                do
                {
                    testplancreatedeventhandler = handler;
                    TestPlanCreatedEventHandler combined = (TestPlanCreatedEventHandler)System.Delegate.Combine(testplancreatedeventhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.mTestPlanCreatedEventHandler, combined, testplancreatedeventhandler);
                }
                while (handler != testplancreatedeventhandler);
            }
            remove
            {
                TestPlanCreatedEventHandler handler = this.mTestPlanCreatedEventHandler;
                TestPlanCreatedEventHandler testplancreatedeventhandler;
                do
                {
                    testplancreatedeventhandler = handler;
                    TestPlanCreatedEventHandler remaining = (TestPlanCreatedEventHandler)System.Delegate.Remove(testplancreatedeventhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.mTestPlanCreatedEventHandler, remaining, testplancreatedeventhandler);
                }
                while (handler != testplancreatedeventhandler);
            }
        }

        /// <summary>
        /// Raised by TestCaseCreated with a freshly built args object.
        /// </summary>
        public virtual event TestCaseCreatedEventHandler OnTestCasesCreated
        {
            add
            {
                TestCaseCreatedEventHandler handler = this.mTestCaseCreatedEventHandler;
                TestCaseCreatedEventHandler testcasecreatedeventhandler;
                do
                {
                    testcasecreatedeventhandler = handler;
                    TestCaseCreatedEventHandler combined = (TestCaseCreatedEventHandler)System.Delegate.Combine(testcasecreatedeventhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.mTestCaseCreatedEventHandler, combined, testcasecreatedeventhandler);
                }
                while (handler != testcasecreatedeventhandler);
            }
            remove
            {
                TestCaseCreatedEventHandler handler = this.mTestCaseCreatedEventHandler;
                TestCaseCreatedEventHandler testcasecreatedeventhandler;
                do
                {
                    testcasecreatedeventhandler = handler;
                    TestCaseCreatedEventHandler remaining = (TestCaseCreatedEventHandler)System.Delegate.Remove(testcasecreatedeventhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.mTestCaseCreatedEventHandler, remaining, testcasecreatedeventhandler);
                }
                while (handler != testcasecreatedeventhandler);
            }
        }

        /// <summary>
        /// Raised by RequestSerializedTestCase; subscribers receive the test case inside a
        /// SerializeTestCaseEventArgs.
        /// </summary>
        public virtual event RequestSerializedTestCaseEventHandler OnRequestSerializedTestCase
        {
            add
            {
                RequestSerializedTestCaseEventHandler handler = this.mRequestSerializedTestCaseEventHandler;
                RequestSerializedTestCaseEventHandler requestserializedtestcaseeventhandler;
                do
                {
                    requestserializedtestcaseeventhandler = handler;
                    RequestSerializedTestCaseEventHandler combined = (RequestSerializedTestCaseEventHandler)System.Delegate.Combine(requestserializedtestcaseeventhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mRequestSerializedTestCaseEventHandler, combined, requestserializedtestcaseeventhandler);
                }
                while (handler != requestserializedtestcaseeventhandler);
            }
            remove
            {
                RequestSerializedTestCaseEventHandler handler = this.mRequestSerializedTestCaseEventHandler;
                RequestSerializedTestCaseEventHandler requestserializedtestcaseeventhandler;
                do
                {
                    requestserializedtestcaseeventhandler = handler;
                    RequestSerializedTestCaseEventHandler remaining = (RequestSerializedTestCaseEventHandler)System.Delegate.Remove(requestserializedtestcaseeventhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mRequestSerializedTestCaseEventHandler, remaining, requestserializedtestcaseeventhandler);
                }
                while (handler != requestserializedtestcaseeventhandler);
            }
        }

        /// <summary>
        /// Raised by SendSkipTcAPIBase; the accessors follow the same retry pattern.
        /// </summary>
        public virtual event SendTCSkipAPIBaseURLEventHandler OnSendTCSkipAPIBaseURL
        {
            add
            {
                SendTCSkipAPIBaseURLEventHandler handler = this.mSendTCSkipAPIBaseURLEventHandler;
                SendTCSkipAPIBaseURLEventHandler sendTCSkipAPIBaseURLEventHandler;
                do
                {
                    sendTCSkipAPIBaseURLEventHandler = handler;
                    SendTCSkipAPIBaseURLEventHandler combined = (SendTCSkipAPIBaseURLEventHandler)System.Delegate.Combine(sendTCSkipAPIBaseURLEventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mSendTCSkipAPIBaseURLEventHandler, combined, sendTCSkipAPIBaseURLEventHandler);
                }

                while (handler != sendTCSkipAPIBaseURLEventHandler);
            }
            remove
            {
                SendTCSkipAPIBaseURLEventHandler handler = this.mSendTCSkipAPIBaseURLEventHandler;
                SendTCSkipAPIBaseURLEventHandler sendTCSkipAPIBaseURLEventHandler;
                do
                {
                    sendTCSkipAPIBaseURLEventHandler = handler;
                    SendTCSkipAPIBaseURLEventHandler remaining = (SendTCSkipAPIBaseURLEventHandler)System.Delegate.Remove(sendTCSkipAPIBaseURLEventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mSendTCSkipAPIBaseURLEventHandler, remaining, sendTCSkipAPIBaseURLEventHandler);
                }

                while (handler != sendTCSkipAPIBaseURLEventHandler);
            }
        }

        /// <summary>
        /// Protected, so only subclasses can raise submitClicked; with no subscribers it does
        /// nothing.
        /// </summary>
        protected void DoClick(EventArgs e)
        {
            if (mTTDSubmitClickHandler != null)
            {
                mTTDSubmitClickHandler(this, e);
            }
        }

        /// <summary>
        /// Public, so any holder of the plugin can raise this event, not only the plugin itself;
        /// the args object is passed on unchanged.
        /// </summary>
        public void SendSkipTcAPIBase(SendTCSkipAPIBaseURLEventArgs args)
        {
            if (mSendTCSkipAPIBaseURLEventHandler != null)
            {
                mSendTCSkipAPIBaseURLEventHandler(this, args);
            }
        }

        /// <summary>
        /// Passes the caller's args straight to every subscriber; with none it does nothing.
        /// </summary>
        public void SendMenuMessage(SendMenuMessageEventArgs args)
        {
            if (mSendMenuMessageEventHandler != null)
            {
                mSendMenuMessageEventHandler(this, args);
            }
        }

        /// <summary>
        /// Raises OnLoadTestPlan with the caller's args; this overload has nothing to do with the
        /// virtual LoadTestPlan(long, int, string, string).
        /// </summary>
        public void LoadTestPlan(LoadTestPlanEventArgs args)
        {
            if (mLoadTestPlanEventHandler != null)
            {
                mLoadTestPlanEventHandler(this, args);
            }
        }

        /// <summary>
        /// Builds the args only when a subscriber exists, so nothing is allocated otherwise; both
        /// lists reach handlers by reference, not as copies.
        /// </summary>
        public void TestCaseCreated(System.Collections.Generic.List<TestCaseMaster> testCaseMasters, System.Collections.Generic.List<string> testIndexList)
        {
            if (mTestCaseCreatedEventHandler != null)
            {
                TestCaseCreatedEventArgs args = new TestCaseCreatedEventArgs();
                args.TestCases = testCaseMasters;
                args.TestIndexList = testIndexList;
                mTestCaseCreatedEventHandler(this, args);
            }
        }

        /// <summary>
        /// Wraps the plan in a new TestPlanCreatedEventArgs only when a subscriber exists.
        /// </summary>
        public void TestPlanCreated(TestPlanMaster testPlanMaster)
        {
            if (mTestPlanCreatedEventHandler != null)
            {
                TestPlanCreatedEventArgs e = new TestPlanCreatedEventArgs();
                e.TestPlan = testPlanMaster;

                mTestPlanCreatedEventHandler(this, e);
            }
        }

        /// <summary>
        /// Wraps the test case in SerializeTestCaseEventArgs and raises
        /// OnRequestSerializedTestCase; with no subscriber the request is dropped.
        /// </summary>
        public void RequestSerializedTestCase(TestCaseMaster tcMaster)
        {
            if (mRequestSerializedTestCaseEventHandler != null)
            {
                SerializeTestCaseEventArgs e = new SerializeTestCaseEventArgs();
                e.TCMaster = tcMaster;
                mRequestSerializedTestCaseEventHandler(this, e);
            }
        }
        public virtual void TestCaseSerialized(TestCaseMaster tcMaster, string serializedXml)
        {
            //derive this function to capture the serialized testcase   
        }
        public virtual void CalledFromMainAppFunction()
        {
        }

        /// <summary>
        /// Returns null, not an empty list, so callers must check for null before enumerating; the
        /// same holds for the overload below.
        /// </summary>
        virtual public System.Collections.ArrayList GetConfiguration()
        { return null; } // not necessary for Plug in to have one

        virtual public System.Collections.ArrayList GetConfiguration(string testerConfgiFile, bool refresh)
        { return null; } // not necessary for Plug in to have one

        public virtual void OnDebugMsg(DebugMsgType msgType, object msgInfo)
        {
        }

        /// <summary>
        /// The setter discards the value, so the getter keeps returning an empty string unless a
        /// subclass overrides both.
        /// </summary>
        public virtual string XmlTreeName
        {
            get { return "" ; }
            set { }
        }

        public virtual string Caption
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Returns null unless overridden, as ToolbarItems does.
        /// </summary>
        public virtual ImageList ToolImages
        {
            get { return null; }
        }

        public virtual System.Collections.ArrayList ToolbarItems
        {
            get { return null; }
        }

        /// <summary>
        /// Only this initializer assigns the field in the shown class, so GetDebugMsg stays false
        /// unless overridden.
        /// </summary>
        private bool getDebugMsg = false;

        public virtual bool GetDebugMsg
        {
            get { return getDebugMsg; }
        }

        /// <summary>
        /// Both this method and GetTestCaseDatabaseName return an empty string unless a subclass
        /// overrides them.
        /// </summary>
        public virtual string GetTestCaseServerName()
        {
            return "";
        }

        public virtual string GetTestCaseDatabaseName()
        {
            return "";
        }

        /// <summary>
        /// Unlike the other virtual defaults, this one throws NotImplementedException, so a
        /// subclass must override it before it is called.
        /// </summary>
        public virtual void GetTestCases(string _fileName)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// A concrete subclass: OnGetTestCases and PluginInitialized store what they are given, while
    /// each of the four request and lookup methods throws NotImplementedException.
    /// </summary>
    public class TestCasesPluginDebug : TestCasesPlugin
    {
        public override void RequestTestCases(System.Collections.Generic.List<TestCaseMaster> testCases, bool wasManualUpdateRequest, bool forceUpdateOrRevert)
        {
            throw new NotImplementedException();
        }

        public override void FindTestCasesInDatabase(System.Collections.Generic.List<TestCaseMaster> testCases)
        {
            throw new NotImplementedException();
        }

        public override TestCaseMaster GetTestCase(long id, uint version)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Storage for OnGetTestCases; nothing in this class invokes it.
        /// </summary>
        private GetTestCasesEventHandler mGetTestCasesEventHandler;

        /// <summary>
        /// Implements the abstract event with the same compare-and-swap accessors used by the base
        /// class events.
        /// </summary>
        public override event GetTestCasesEventHandler OnGetTestCases
        {
            add
            {
                GetTestCasesEventHandler handler = this.mGetTestCasesEventHandler;
                GetTestCasesEventHandler gettestcaseseventhandler;
                do
                {
                    gettestcaseseventhandler = handler;
                    GetTestCasesEventHandler combined = (GetTestCasesEventHandler)System.Delegate.Combine(gettestcaseseventhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mGetTestCasesEventHandler, combined, gettestcaseseventhandler);
                }
                while (handler != gettestcaseseventhandler);
            }
            remove
            {
                GetTestCasesEventHandler handler = this.mGetTestCasesEventHandler;
                GetTestCasesEventHandler gettestcaseseventhandler;
                do
                {
                    gettestcaseseventhandler = handler;
                    GetTestCasesEventHandler remaining = (GetTestCasesEventHandler)System.Delegate.Remove(gettestcaseseventhandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref mGetTestCasesEventHandler, remaining, gettestcaseseventhandler);
                }
                while (handler != gettestcaseseventhandler);
            }
        }

        public override void RequestTestCasesByVersionIds(System.Collections.Generic.List<long> testCaseVersionIds)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Auto-property: it returns whatever Action was last assigned, null until then, and
        /// nothing in this class invokes it.
        /// </summary>
        public override Action PluginInitialized
        {
            get;
            set;
        }
    }
}
