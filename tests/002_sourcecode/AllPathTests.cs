/*
 * Drives QSEQ_DOTNETTests through the shared QSEQHost setup: LoadTestRecord with and without the
 * all-path query to the simulated phone, RunAllSequencesByTech over the loaded sequences, and
 * RFPathHelperFunctions on path responses built by hand. The record tests copy Data/TestRecord.xml
 * from beside this source file into the temp folder that TreeFileName points to. The helper tests
 * build a response with Band and pass it through FilterTxRxCalPaths, CreateOrUpdateXpathInfor and
 * FilterDuplicatedRxPaths in that order. They then compare the resulting paths as short strings
 * made by Show.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using QSEQ_DOTNETTest;
using QSEQ_RFpaths_Schema;
using QSEQ_TestRecord;
using RALNOZA.QTMDotNetKernelInterface.Environment;
using Xunit;

namespace Tests
{
    /// <summary>
    /// LoadTestRecord (with the all-path query to the simulated phone) and RunAllSequencesByTech as the QTM host runs them,
    /// and the path rules of RFPathHelperFunctions.
    /// </summary>
    public class AllPathTests : QSEQHost
    {
        public AllPathTests()
        {
            // A relative record file is resolved against this tree file's folder, as the
            // missing.xml message in LoadTestRecordSaysWhyItFails shows.
            env.GlobalVariable.SetGlobalVariable("TreeFileName", Path.Combine(folder, "tree.xml"));
        }

        // The test record of the data folder, copied beside the tree with its LTE TX sequence SRS triggered
        void CopyRecord()
        {
            string text = File.ReadAllText(Path.Combine(Path.GetDirectoryName(Source()), "Data", "TestRecord.xml"));
            // Switching the LTE TX sequence from a Tx to an SRS trigger is what makes it run on
            // the phone's Tx path in the all-path test. The match text must stay identical to the
            // data file's attributes, or nothing is replaced.
            File.WriteAllText(Path.Combine(folder, "TestRecord.xml"), text.Replace("sequenceName=\"TX\" testMode=\"FTM\" triggerType=\"Tx\"", "sequenceName=\"TX\" testMode=\"FTM\" triggerType=\"SRS\""));
        }

        /// <summary>
        /// CallerFilePath fills in this source file's compile-time path, so the Data folder is
        /// found without relying on the current directory.
        /// </summary>
        static string Source([CallerFilePath] string source = "")
        {
            return source;
        }

        // the record's plan RFVFS_ALLTECH_MP, user defined or (with testPlan) named
        bool LoadTestRecord(string recordFile, string output, bool allPaths, UInt16 detectBand = 1,
            QSEQ_DOTNETTests.TestRecordTestPlans testPlan = QSEQ_DOTNETTests.TestRecordTestPlans.USER_DEFINED)
        {
            // Only the user-defined plan passes the plan name; a named plan passes an empty one.
            string userDefinedTestPlan = testPlan == QSEQ_DOTNETTests.TestRecordTestPlans.USER_DEFINED ? "RFVFS_ALLTECH_MP" : "";
            // Across the tests only the plan, record file, output folder, all-path flag and band
            // to detect vary; the other arguments stay fixed on LTE calibration over all path
            // types through QPST.
            return tests.LoadTestRecord(testPlan, userDefinedTestPlan, recordFile, "", "", true, false, output,
                TestRecordInterface.OverrideSelfTestMode.NoOverride, TestRecordInterface.OverrideUEPowerClass.NoOverride, TestRecordInterface.RxTriggerUsage.Supplementary,
                allPaths, 60, -1, ConnMode.QPST, TxRxTechnology.LTE, TxRxCalibrationAction.Calibration, TxRxRFMPathType.All_Path_Type,
                false, true, QSEQ_DOTNETTests.Technology.LTE, detectBand, "");
        }

        // "MeasureType Tx=index Rx0=index ..." of each path of a band
        static string[] Show(QSEQTestRFpathRFPathConfigurationTechBand band)
        {
            // Reads the TxPath_Index and Rx0 to Rx3Path_Index fields by reflection and skips the
            // null ones, so a TRx path with Tx index 0 and Rx0 index 1 shows as "TRx Tx=0 Rx0=1".
            // A field name that does not exist would make GetValue throw.
            return band.Path.Select(path => path.MeasureType + string.Concat(new[] { "Tx", "Rx0", "Rx1", "Rx2", "Rx3" }
                .Select(slot => new { slot, index = (string)path.GetType().GetField(slot + "Path_Index").GetValue(path) })
                .Where(item => item.index != null).Select(item => " " + item.slot + "=" + item.index))).ToArray();
        }

        [Fact]
        public void LoadTestRecordAsksThePhoneForItsPathsAndMakesOneSequencePerPath()
        {
            CopyRecord();
            string output = Path.Combine(folder, "out");

            // Passing the collected debug log as the message shows why the load failed.
            Assert.True(LoadTestRecord("TestRecord.xml", output, true), log.ToString());

            QSEQTestRFpath pathInfo;
            using (Stream file = File.OpenRead(Path.Combine(output, "QSEQ_TxRxPathInfo.xpath")))
            {
                // The all-path query writes the phone's paths as XML into the output folder, and
                // the XML is read back here with the schema type.
                pathInfo = (QSEQTestRFpath)new XmlSerializer(typeof(QSEQTestRFpath)).Deserialize(file);
            }
            QSEQTestRFpathRFPathConfigurationTech lte = pathInfo.RFPathConfiguration[0].Tech.Single();
            Assert.Equal(new[] { "LTE", "3" }, new[] { lte.name, lte.numberofbands });
            // The phone reports LTE bands 1, 3 and 41; band 1 has three filtered paths, one Tx/Rx
            // pair and two Rx paths.
            Assert.Equal(new[] { "1", "3", "41" }, lte.Band.Select(band => band.number));
            Assert.Equal(new[] { "TRx Tx=0 Rx0=1", "Rx Rx0=1", "Rx Rx0=2" }, Show(lte.Band[0]));
            Assert.Equal("3", lte.Band[0].num_of_filtered_paths);

            // SRS triggered bands 1 and 3 run on the phone's Tx path, band 7 (not on the phone) once; Rx triggered band 1 once per Rx path
            Assert.Equal(new[] { "LTE_CA_B1;B3_dlA;A+ulA;x.xml", "LTE_RX_B1_Path0.xml", "LTE_RX_B1_Path1.xml", "LTE_RX_B29.xml", "LTE_TX_B1_Path0.xml", "LTE_TX_B3_Path0.xml",
                "LTE_TX_B7.xml", "QSEQ_TxRxPathInfo.xpath", "WCDMA_TX_B1_AntPort0.xml", "WCDMA_TX_B1_AntPort2.xml" },
                Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
            // The per-path sequence file carries the phone's Tx path index.
            Assert.Contains("TX_PATH\">0<", File.ReadAllText(Path.Combine(output, "LTE_TX_B1_Path0.xml")));
        }

        [Fact]
        public void RunAllSequencesByTechRunsTheListedBandsOrAll()
        {
            CopyRecord();
            // This load turns off the all-path query and gives the plan by name instead of as a
            // user-defined name.
            Assert.True(LoadTestRecord("TestRecord.xml", Path.Combine(folder, "out"), false, 1, QSEQ_DOTNETTests.TestRecordTestPlans.RFVFS_ALLTECH_MP), log.ToString());
            byte[] runError, testFailed;

            Assert.True(tests.RunAllSequencesByTech(QSEQ_DOTNETTests.Technology.LTE, "-1", out runError, out testFailed));
            // There is one byte per sequence run, all of them zero, and the log counts five
            // RunQSEQSequence calls.
            Assert.Equal(new byte[5], runError);
            Assert.Equal(new byte[5], testFailed);
            Assert.Equal(5, log.ToString().Split(new[] { "RunQSEQSequence *" }, StringSplitOptions.None).Length - 1);

            // TX B3, RX B29 and the CA combination, which the band list does not filter
            Assert.True(tests.RunAllSequencesByTech(QSEQ_DOTNETTests.Technology.LTE, "3,29", out runError, out testFailed));
            Assert.Equal(new byte[3], runError);
            Assert.Equal(new byte[3], testFailed);

            // Running the full list again still gives five, so the earlier band list did not
            // shrink the loaded set; WCDMA has two sequences.
            Assert.True(tests.RunAllSequencesByTech(QSEQ_DOTNETTests.Technology.LTE, "-1", out runError, out testFailed));
            Assert.Equal(new byte[5], runError);
            Assert.True(tests.RunAllSequencesByTech(QSEQ_DOTNETTests.Technology.WCDMA, "-1", out runError, out testFailed));
            Assert.Equal(new byte[2], testFailed);
        }

        [Fact]
        public void LoadTestRecordSaysWhyItFails()
        {
            CopyRecord();
            // A missing record fails and logs the full path it tried.
            Assert.False(LoadTestRecord("missing.xml", folder, false));
            Assert.Contains("Loading " + Path.Combine(folder, "missing.xml") + " Error:", log.ToString());

            // the phone lacks LTE band 20: no path query, no sequences
            Assert.False(LoadTestRecord("TestRecord.xml", folder, true, 20));
            // Only the detection message appears, and no path file is written.
            Assert.Contains("Current DUT is not HE target", log.ToString());
            Assert.False(File.Exists(Path.Combine(folder, "QSEQ_TxRxPathInfo.xpath")));
            Assert.True(LoadTestRecord("TestRecord.xml", folder, true), log.ToString()); // the phone is connected again
        }

        // One band of paths: (path ID, RFM device, calibration action, path type, associated Rx path IDs)
        static FTM_Unified_Tx_Rx_Cal_Path_Info_Response Band(UInt16 number, params object[][] paths)
        {
            Ftm_Unified_Tx_Rx_Cal_Path_Info_Band_Data band = new Ftm_Unified_Tx_Rx_Cal_Path_Info_Band_Data();
            band.band_subband.band = number;
            band.num_of_paths = (UInt16)paths.Length;
            // Each path array holds the ID, the RFM device, the cal action, the path type and then
            // any Rx IDs. The boxed ints are unboxed as int before narrowing, since unboxing
            // straight to UInt16 or byte throws. The Rx IDs are padded with zeros to fill eight
            // slots.
            band.path_data = paths.Select(path => new FTM_Unified_Tx_Rx_Cal_Path_Info_Version_Response { version0 = new FTM_Unified_Tx_Rx_Cal_Path_Info_Version0 {
                pathID = (UInt16)(int)path[0], rfmpath = new RFM_Path_Type_v1 { rfmDevice = (UInt16)(int)path[1] }, tx_rx_calaction = (byte)(int)path[2], path_type = (byte)(int)path[3],
                numberofassociatedRxPaths = (byte)path.Skip(4).Count(), associatedRxpaths = path.Skip(4).Select(id => (UInt16)(int)id).Concat(new UInt16[8]).Take(8).ToArray(),
                associatedTxpaths = new UInt16[8] } }).ToArray();
            return new FTM_Unified_Tx_Rx_Cal_Path_Info_Response { numberofbands = 1, band_data = new[] { band } };
        }

        static string[] Filter(TxRxCalibrationAction action, TxRxRFMPathType pathType, FTM_Unified_Tx_Rx_Cal_Path_Info_Response response,
            TECHNOLOGY_FAMILY_TYPE tech = TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_LTE)
        {
            RFPathHelperFunctions helper = new RFPathHelperFunctions();
            Tx_Rx_Cal_Path_Info_Response_Filter_flag filter = new Tx_Rx_Cal_Path_Info_Response_Filter_flag();
            QSEQTestRFpath pathInfo = null;
            // The response is filtered into flags, a fresh xpath is built for one technology from
            // the kept paths, and duplicated Rx paths are dropped. The result starts with the
            // technology name and the band's filtered path count, for example "LTE 5".
            helper.FilterTxRxCalPaths(action, pathType, response, ref filter);
            helper.CreateOrUpdateXpathInfor("test", tech, response, filter, false, "", ref pathInfo);
            helper.FilterDuplicatedRxPaths(ref pathInfo);
            QSEQTestRFpathRFPathConfigurationTech xpathTech = pathInfo.RFPathConfiguration[0].Tech.Single();
            return new[] { xpathTech.name + " " + xpathTech.Band[0].num_of_filtered_paths }.Concat(Show(xpathTech.Band[0])).ToArray();
        }

        [Fact]
        public void PathsAreFilteredByCalibrationActionAndPathTypeAndTxPathsPairedWithTheirRx()
        {
            // 10 Tx with Rx 11 and 12, 11 PRx, 12 DRx, 13 PRx characterization only, 14 Tx without Rx
            FTM_Unified_Tx_Rx_Cal_Path_Info_Response response = Band(1, new object[] { 10, 0, 1, 2, 11, 12 }, new object[] { 11, 1, 1, 0 },
                new object[] { 12, 2, 1, 1 }, new object[] { 13, 3, 0, 0 }, new object[] { 14, 4, 1, 2 });

            // Calibration over all path types drops 13, whose cal action is 0. Tx 10 gives one TRx
            // entry for each associated Rx, 11 and 12, followed by Rx 11, Rx 12 and Tx 14 on its
            // own, five paths in all.
            Assert.Equal(new[] { "LTE 5", "TRx Tx=10 Rx0=11", "TRx Tx=10 Rx0=12", "Rx Rx0=11", "Rx Rx0=12", "Tx Tx=14" },
                Filter(TxRxCalibrationAction.Calibration, TxRxRFMPathType.All_Path_Type, response));
            Assert.Equal(new[] { "LTE 3", "TRx Tx=10 Rx0=11", "TRx Tx=10 Rx0=12", "Tx Tx=14" }, Filter(TxRxCalibrationAction.Calibration, TxRxRFMPathType.Tx, response));
            // In the xpath, GSM is named EDGE and NR5G_SUB6 is named NRFR1. Characterization keeps
            // only 13, while All_Type keeps every Rx path.
            Assert.Equal(new[] { "EDGE 1", "Rx Rx0=13" }, Filter(TxRxCalibrationAction.Characterization, TxRxRFMPathType.Rx, response, TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_GSM));
            Assert.Equal(new[] { "NRFR1 3", "Rx Rx0=11", "Rx Rx0=12", "Rx Rx0=13" }, Filter(TxRxCalibrationAction.All_Type, TxRxRFMPathType.Rx, response, TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_NR5G_SUB6));
        }

        [Fact]
        public void DuplicatedRxPathsAreRemovedAndATechnologyIsReplaced()
        {
            // 21 is 20's RFM path under another ID; 22 is another path; Tx 23 pairs with both 20 and 21, Tx 24 with 21
            FTM_Unified_Tx_Rx_Cal_Path_Info_Response response = Band(3, new object[] { 20, 5, 1, 0 }, new object[] { 21, 5, 1, 0 },
                new object[] { 22, 6, 1, 0 }, new object[] { 23, 7, 1, 2, 20, 21 }, new object[] { 24, 8, 1, 2, 21 });
            // Rx 21 is on RFM device 5 like Rx 20, so it is dropped, and so is Tx 23's pair with
            // 21. Tx 24, whose only Rx is 21, keeps that pair, giving four paths.
            Assert.Equal(new[] { "LTE 4", "Rx Rx0=20", "Rx Rx0=22", "TRx Tx=23 Rx0=20", "TRx Tx=24 Rx0=21" },
                Filter(TxRxCalibrationAction.Calibration, TxRxRFMPathType.All_Path_Type, response));

            RFPathHelperFunctions helper = new RFPathHelperFunctions();
            Tx_Rx_Cal_Path_Info_Response_Filter_flag filter = new Tx_Rx_Cal_Path_Info_Response_Filter_flag();
            QSEQTestRFpath pathInfo = null;
            // No duplicate filtering here: LTE is built from the Rx flags, then WCDMA, then LTE
            // again from the Tx flags.
            helper.FilterTxRxCalPaths(TxRxCalibrationAction.Calibration, TxRxRFMPathType.Rx, response, ref filter);
            helper.CreateOrUpdateXpathInfor("test", TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_LTE, response, filter, false, "", ref pathInfo);
            helper.CreateOrUpdateXpathInfor("test", TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_WCDMA, response, filter, false, "", ref pathInfo);
            helper.FilterTxRxCalPaths(TxRxCalibrationAction.Calibration, TxRxRFMPathType.Tx, response, ref filter);
            helper.CreateOrUpdateXpathInfor("test", TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_LTE, response, filter, false, "", ref pathInfo);
            // The second LTE replaces the first and moves after WCDMA. WCDMA holds Rx 20, 21 and
            // 22; LTE holds the pairs 23/20, 23/21 and 24/21.
            Assert.Equal(new[] { "WCDMA 3", "LTE 3" }, pathInfo.RFPathConfiguration[0].Tech.Select(tech => tech.name + " " + tech.Band[0].num_of_filtered_paths));
        }
    }
}
