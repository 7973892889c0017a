/*
 * Calls the session, repository, sequence, path and overrun nodes of QSEQ_DOTNETTests directly,
 * with QSEQHost supplying the environment, the temp folder and the collected debug log. Each test
 * starts its own session where it needs one. Results are checked through out parameters, files
 * written under the temp folder, global variables and the log text.
 */
using System;
using System.IO;
using QSEQ_DOTNETTest;
using QSEQ_RFpaths_Schema;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The session, repository and sequence nodes of QSEQ_DOTNETTests, run as the QTM host runs them.
    /// </summary>
    public class QSEQNodeTests : QSEQHost
    {
        /// <summary>
        /// Writes a file into the test's temp folder and returns its full path.
        /// </summary>
        string NewFile(string name, string text)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void InfoAndRepositoryNodesKeepValuesByGroupAndName()
        {
            string value;

            Assert.True(tests.SetUUTInfo(1, "SN123", "MTP"));
            Assert.True(tests.SetOperatorInfo("Ann", "42", "Engineer"));
            Assert.True(tests.GlobalQSEQRepositoryPut("Station", "Bench 3"));
            Assert.True(tests.DeviceGroupQSEQRepositoryPut(2, "Port", "COM7"));

            Assert.True(tests.GlobalQSEQRepositoryGet("Station", out value));
            Assert.Equal("Bench 3", value);
            Assert.True(tests.DeviceGroupQSEQRepositoryGet(2, "Port", out value));
            Assert.Equal("COM7", value);
            // Values are kept per device group, so group 3 does not see group 2's Port.
            Assert.False(tests.DeviceGroupQSEQRepositoryGet(3, "Port", out value));
            Assert.False(tests.GlobalQSEQRepositoryGet("Unknown", out value));
            // A failed get still sets its out value, to an empty string.
            Assert.Equal("", value);
        }

        [Fact]
        public void SessionNodesReportTheLogFolderAndLoadingLogWithTheDutFolder()
        {
            // DUT_INDEX 2 turns %DUT_FOLDER% into DUT_2 in the log folder paths below.
            env.GlobalVariable.SetGlobalVariable("DUT_INDEX", "2");
            string config = NewFile("config.xml", "<QSEQDeviceConfig/>");
            string logFolder, loadingLog, xml;

            // a start that failed is tried again
            Assert.False(tests.StartQSEQSession(Path.Combine(folder, "missing.xml"), folder, "loading.txt", out logFolder, out loadingLog));
            Assert.True(tests.StartQSEQSession(config, Path.Combine(folder, "logs", "%DUT_FOLDER%"), "loading.txt", out logFolder, out loadingLog));
            Assert.Equal(Path.Combine(folder, "logs", "DUT_2"), logFolder);
            Assert.Equal(Path.Combine(logFolder, "loading.txt"), loadingLog);
            Assert.True(File.Exists(loadingLog));
            Assert.True(tests.StopQSEQSession(false, false, true, out xml));

            // The placeholder adds a folder level of its own: "default%DUT_FOLDER%" becomes the
            // folder default with DUT_2 inside it.
            Assert.True(tests.StartDefaultQSEQSession(Path.Combine(folder, "default%DUT_FOLDER%"), "default.txt", out logFolder, out loadingLog));
            Assert.Equal(Path.Combine(folder, "default", "DUT_2"), logFolder);
            Assert.Equal(Path.Combine(logFolder, "default.txt"), loadingLog);
            Assert.True(tests.StopQSEQSession(false, false, true, out xml));

            // The V2 start picks its own log folder, and its loading log name ends in
            // _loadingLog.txt.
            Assert.True(tests.StartQSEQSessionV2(TechMode.LTE, out logFolder, out loadingLog));
            Assert.True(Directory.Exists(logFolder));
            Assert.EndsWith("_loadingLog.txt", loadingLog);
            Assert.Contains("[Log] 0 : QSEQ session started", log.ToString());
        }

        [Fact]
        public void SequenceNodesRunAndStopListsTheResultFiles()
        {
            string sequenceFile = NewFile("tx.xml", "<Sequence name=\"TxSweep\"/>");
            string logFolder, loadingLog, startTime, xml;
            byte runError, failed;
            Assert.True(tests.StartDefaultQSEQSession(Path.Combine(folder, "logs"), "loading.txt", out logFolder, out loadingLog));

            Assert.True(tests.RunQSEQSequence("<Sequence name=\"RxLevel\"/>", out runError, out failed));
            Assert.True(tests.RunQSEQSequenceFromXML(sequenceFile, out runError, out failed));
            // Both bytes stay zero after successful runs.
            Assert.Equal(0, runError + failed);
            Assert.True(tests.ClearCumulatedSequence());
            Assert.True(tests.LoadSequenceStringCumulatively("<Sequence name=\"Cumulated\"/>"));
            Assert.True(tests.LoadSequenceFromXMLCumulatively(sequenceFile));
            Assert.True(tests.RunCumulatedSequence(out runError, out failed));
            Assert.True(tests.LoadAllPathInfo(QSEQ_DOTNETTests.Technology.LTE, QSEQ_DOTNETTests.CalibrationAction.Calibration, QSEQ_DOTNETTests.CalibrationAction.All_Type,
                QSEQ_DOTNETTests.RFMPathType.Tx, QSEQ_DOTNETTests.BandSelectedType.Band_List, "1,3", out runError, out failed));
            Assert.True(tests.SetRadioAllocation(QSEQ_DOTNETTests.Technology.LTE, 3, 0, 1, 0, 1, 2, 1, 0, 0, 0));
            Assert.True(tests.CheckPhoneCommunication(1000, 1, ConnMode.QPST));
            Assert.True(tests.GetStartTime(out startTime));
            // The start time is eight digits, an underscore and six digits, and it names the
            // result file.
            Assert.Matches(@"^\d{8}_\d{6}$", startTime);

            Assert.True(tests.StopQSEQSession(false, false, true, out xml));
            Assert.Equal(Path.Combine(logFolder, "qseq_result_" + startTime + ".xml"), xml);
            string results = File.ReadAllText(xml);
            Assert.Contains("name=\"" + sequenceFile + "\" result=\"PASS\"", results);
            // The cumulated run is recorded under a name that lists its sequences and ends with
            // the sequence file.
            Assert.Contains("; " + sequenceFile + ")\" result=\"PASS\"", results);
            // The enum arguments are logged as numbers: LTE is 3, Calibration 1, All_Type 3 and Tx
            // 2.
            Assert.Contains("All path info: technology 3, TxRx cal action 1, RSB cal action 3, path type 2, bands 1,3", results);
            // Stopping also sends the HTML window a navigate to the .html file beside the result
            // XML.
            Assert.Contains("[HTML] HTML_NAVIGATE File:///" + Path.ChangeExtension(xml, ".html"), log.ToString());
        }

        [Fact]
        public void FailedRunsReachTheLogAndTheSubErrorVariablesAndStopMovesTheResults()
        {
            string storage = Path.Combine(folder, "storage");
            // When StopQSEQSession gets true as its first argument, XMLLogStorageFolderPath in the
            // device config moves the results to the storage folder.
            string config = NewFile("config.xml", "<QSEQDeviceConfig><XMLLogStorageFolderPath>" + storage + "</XMLLogStorageFolderPath></QSEQDeviceConfig>");
            string logFolder, loadingLog, xml, subError;
            byte runError, failed;
            Assert.True(tests.StartQSEQSession(config, Path.Combine(folder, "logs"), "loading.txt", out logFolder, out loadingLog));

            Assert.False(tests.RunQSEQSequenceFromXML(Path.Combine(folder, "missing.xml"), out runError, out failed));
            // The missing file counts as run error 1 and is logged.
            Assert.Equal(1, runError);
            Assert.Contains("missing.xml: Sequence file not found", log.ToString());
            Assert.False(tests.RunQSEQSequence("", out runError, out failed));

            Assert.True(tests.StopQSEQSession(true, false, true, out xml));
            Assert.Equal(Path.Combine(storage, Path.GetFileName(xml)), xml);
            Assert.True(File.Exists(xml));
            Assert.False(File.Exists(Path.Combine(logFolder, Path.GetFileName(xml))));
            // SUBERRORCODE and SUBERRORSTRING hold the last failure, which is the empty sequence.
            env.GlobalVariable.GetGlobalVariable("SUBERRORCODE", out subError);
            Assert.Equal("1", subError);
            env.GlobalVariable.GetGlobalVariable("SUBERRORSTRING", out subError);
            Assert.Equal("Sequence is empty", subError);

            // Closing all resources also clears the repository entry that the config set.
            Assert.True(tests.CloseQSEQAllResources());
            Assert.False(tests.GlobalQSEQRepositoryGet("XMLLogStorageFolderPathSet", out subError));
        }

        [Fact]
        public void CheckForOverrunReportsTheFirstMatchingStatusAndWaitTime()
        {
            string logs = Path.Combine(folder, "qmsl");
            Directory.CreateDirectory(logs);
            // The sample holds wait times, assigned sequence IDs, status lines with a duration and
            // an overrun flag, and one high-level function start.
            File.WriteAllText(Path.Combine(logs, "20260101_QMSL.txt"), string.Join("\n",
                "iWaitTimeInus = 500 us",
                "Assigned Sequence ID=12",
                "STATUS ID=11, DUR=734, OVERRUN FLAG=0",
                "Assigned Sequence ID=10",
                "LOG_C_HIGH_LEVEL_START,QLIB_FTM_SET_TX_ON",
                "STATUS ID=12, DUR=5, OVERRUN FLAG=1",
                "iWaitTimeInus = 800 us",
                "Assigned Sequence ID=12",
                "STATUS ID=11, DUR=999, OVERRUN FLAG=0") + "\n");

            // The check returns false when a flag is set. The report names ID 12, the function
            // from the LOG_C_HIGH_LEVEL_START line, the DUR 734 of the earlier ID=11 status line
            // and the first wait of 500, not the later 999 and 800.
            Assert.False(tests.CheckForOverrun(logs));
            Assert.Contains("Found Overrun Flag: ID=12. ", log.ToString());
            Assert.Contains("With Function: QLIB_FTM_SET_TX_ON", log.ToString());
            Assert.Contains("Had Duration of Execution: 734", log.ToString());
            Assert.Contains("The ms Duration set in sequence is: 500", log.ToString());

            string cleanLogs = Path.Combine(folder, "clean");
            Directory.CreateDirectory(cleanLogs);
            File.WriteAllText(Path.Combine(cleanLogs, "20260102_QMSL.txt"), "STATUS ID=3, DUR=10, OVERRUN FLAG=0\n");
            // A folder whose status lines all have flag 0 passes.
            Assert.True(tests.CheckForOverrun(cleanLogs));
        }
    }
}
