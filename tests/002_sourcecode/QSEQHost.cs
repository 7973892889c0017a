using System;
using System.IO;
using QSEQ_DOTNETTest;
using RALNOZA.QTMDotNetKernelInterface.Environment;

namespace Tests
{
    /// <summary>
    /// Joins QSEQ_DOTNETTests as the QTM host example does: one QSPREnvironment, the [QTMTestClass] built with it once,
    /// the engine stand-in behind it (cleared before and after), and what the test writes to its debug windows collected.
    /// </summary>
    public abstract class QSEQHost : IDisposable
    {
        protected readonly QSPREnvironment env = new QSPREnvironment("qseq");
        protected readonly StringWriter log = new StringWriter();
        protected readonly QSEQ_DOTNETTests tests;
        protected readonly string folder = ProgramRunner.NewTempFolder();

        protected QSEQHost()
        {
            // Subscribed before the test class is built, so anything it writes while it is
            // constructed is already collected.
            env.DebugMessage.OnTextOut += (window, text, level) => log.WriteLine("[" + window + "] " + text);
            env.DebugMessage.OnHTMLWindowMsg += (window, command, url) => log.WriteLine("[" + window + "] " + command + " " + url);
            tests = new QSEQ_DOTNETTests(env);
            tests.CloseQSEQAllResources();
        }

        /// <summary>
        /// Only the test class is disposed; the environment and the log writer stay with this
        /// object.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)tests).Dispose();
        }
    }
}
