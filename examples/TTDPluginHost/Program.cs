/*
 * Hosts one test tree plug-in inside the same executable. Main composes TTDPlugIn parts from this
 * assembly through MEF and points each part's OnTTDPluginHandler at AnswerRequest before calling
 * it. AnswerRequest prints each request and answers it with canned data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Reflection;
using RALNOZA.QTMInterface;

namespace TTDPluginHost
{
    /// <summary>
    /// A small test tree plug-in: it selects a test, runs it and reads back its parameters and result.
    /// </summary>
    public class RunOneTestPlugin : TTDPlugIn
    {
        public override string Caption
        {
            get { return "Run one test"; }
        }

        public override void CalledFromMainAppFunction()
        {
            object paramList;
            // The return value of each TestTreeFns call is printed, so the host's canned answers
            // can be seen coming back.
            Console.WriteLine("plug-in: SelectTest -> " + TestTreeFns.SelectTest(this, " TX Power "));
            Console.WriteLine("plug-in: RunSelectedTest -> " + TestTreeFns.RunSelectedTest(this, "Channel=1"));
            // paramList is an out argument and is printed after the call.
            Console.WriteLine("plug-in: GetSelectedTestParam -> " + TestTreeFns.GetSelectedTestParam(this, out paramList) + ", " + paramList);
            Console.WriteLine("plug-in: GetSelectedTestResult -> " + TestTreeFns.GetSelectedTestResult(this));
        }
    }

    /// <summary>
    /// Does the QTM host's part for one plug-in: composes it through MEF and answers its test tree requests.
    /// </summary>
    class Program
    {
        /// <summary>
        /// ComposeParts fills this list with the TTDPlugIn exports the catalog finds.
        /// </summary>
        [ImportMany]
        public List<TTDPlugIn> Plugins = new List<TTDPlugIn>();

        static void Main(string[] args)
        {
            Program host = new Program();
            new CompositionContainer(new AssemblyCatalog(Assembly.GetExecutingAssembly())).ComposeParts(host);
            foreach (TTDPlugIn plugin in host.Plugins)
            {
                Console.WriteLine("host: composed " + plugin.GetType().Name + " \"" + plugin.Caption + "\"");
                // The handler is assigned before CalledFromMainAppFunction runs.
                plugin.OnTTDPluginHandler = AnswerRequest;
                plugin.CalledFromMainAppFunction();
            }
        }

        static CallbackResultInfo AnswerRequest(object sender, TTDPluginEventArgs e)
        {
            Console.WriteLine("host: " + e.MessageCategory + " \"" + e.Key + "\" " + Describe(e.Message));
            CallbackResultInfo result = new CallbackResultInfo();
            // Result is true for every request; only the two keys below also get a Message.
            result.Result = true;
            if (e.Key == "Get Selected Test Parameters")
            {
                result.Message = "Channel=1;Power=23.5";
            }
            else if (e.Key == "Get Selected Test Result")
            {
                result.Message = TestResult.Passed;
            }
            return result;
        }

        static string Describe(object message)
        {
            if (message is SelectNodeInfo)
            {
                SelectNodeInfo node = (SelectNodeInfo)message;
                return "TestName=" + node.TestName + " IsRealName=" + node.IsRealName + " IsPartialName=" + node.IsPartialName;
            }
            return message == null ? "" : message.ToString();
        }
    }
}
