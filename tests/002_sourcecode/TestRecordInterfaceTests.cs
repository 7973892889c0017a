/*
 * Exercises TestRecordInterface through xUnit facts. Each fact loads a test record from the Data
 * folder beside this source, sometimes with a product config and a time profile, then checks the
 * sequences generated per technology through a compact text rendering. Variants of a data file are
 * made by replacing one piece of text and writing the result into a fresh temp folder, so the
 * shared data files are never modified. Load pins the plan name and the flag arguments, so each
 * fact passes only what it varies. Show and Bands turn Sequence objects into strings that the
 * assertions compare.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using QSEQ_Sequence_Schema;
using QSEQ_TestRecord;
using QSEQ_TestRecord_Schema;
using Xunit;

namespace Tests
{
    public class TestRecordInterfaceTests
    {
        /// <summary>
        /// Plan name passed to every load; one failure case renames it inside the record to provoke
        /// the missing-plan message.
        /// </summary>
        const string Plan = "RFVFS_ALLTECH_MP";

        /// <summary>
        /// CallerFilePath supplies the compile-time path of this file, so data resolves against the
        /// source tree and not the working directory; callers must leave source unset.
        /// </summary>
        static string Data(string name, [CallerFilePath] string source = "")
        {
            return Path.Combine(Path.GetDirectoryName(source), "Data", name);
        }

        // A copy of a data file with some text replaced
        static string Variant(string name, string oldText, string newText)
        {
            string text = File.ReadAllText(Data(name));
            // Fails the test when the text to replace is absent, so a stale replacement cannot
            // silently yield an unchanged copy; Replace then swaps every occurrence, not just the
            // first.
            Assert.Contains(oldText, text);
            // A new folder per copy keeps the original file name while letting several variants of
            // the same file coexist.
            string path = Path.Combine(ProgramRunner.NewTempFolder(), name);
            File.WriteAllText(path, text.Replace(oldText, newText));
            return path;
        }

        // LoadTestRecord with the arguments that QSEQ_DOTNETTests.LoadTestRecord passes it
        static bool Load(TestRecordInterface record, string recordFile, string configFile, string timeProfileFile, ref string log,
            string output = "", bool write = false, bool save = false, bool allPaths = false,
            TestRecordInterface.RxTriggerUsage rxTriggerUsage = TestRecordInterface.RxTriggerUsage.Supplementary,
            TestRecordInterface.OverrideSelfTestMode selfTestMode = TestRecordInterface.OverrideSelfTestMode.NoOverride)
        {
            // Both include flags come from comparing against "", so an empty path skips that file
            // while a null path would still set its flag; the UE power class override is always
            // NoOverride here.
            return record.LoadTestRecord(Plan, recordFile, configFile, configFile != "", timeProfileFile, timeProfileFile != "",
                write, save, output, selfTestMode, TestRecordInterface.OverrideUEPowerClass.NoOverride,
                rxTriggerUsage, allPaths, ref log);
        }

        /// <summary>
        /// Asserts that the load succeeded and uses the load log as the failure message, so a
        /// broken data file reports its reason.
        /// </summary>
        static TestRecordInterface Loaded(string recordFile, string configFile = "", string timeProfileFile = "",
            TestRecordInterface.RxTriggerUsage rxTriggerUsage = TestRecordInterface.RxTriggerUsage.Supplementary)
        {
            TestRecordInterface record = new TestRecordInterface();
            string log = null;
            Assert.True(Load(record, recordFile, configFile, timeProfileFile, ref log, rxTriggerUsage: rxTriggerUsage), log);
            return record;
        }

        // "segment(attribute=value,...) ..." of a sequence
        static string Show(Sequence sequence)
        {
            // Each segment renders as its name plus the attributes of every algorithm in its first
            // device group only, flattened in order, e.g. "Handover(BAND=1,RX_CHAINS=2)". Segments
            // are joined with single spaces, which later facts split on.
            return string.Join(" ", sequence.AlgorithmSegment.Select(segment => segment.name + "("
                + string.Join(",", segment.DeviceGroup[0].Algorithm.SelectMany(algo => algo.Attribute).Select(attr => attr.name + "=" + attr.Value)) + ")"));
        }

        static string[] Bands(TestRecordInterface record, TechName tech)
        {
            // Keeps each rendering up to its first comma, e.g. "Handover(BAND=3", which identifies
            // a sequence by its first segment and first attribute while preserving sequence order.
            return record.GetTechSequences(tech).Select(sequence => Show(sequence).Split(',')[0]).ToArray();
        }

        /// <summary>
        /// Full load with config, time profile, writing and saving enabled: the output folder must
        /// contain one XML file per generated sequence plus the modified record.
        /// </summary>
        [Fact]
        public void LoadTestRecordWritesThePlansSequencesAndSavesTheRecordModifiedByTheConfig()
        {
            string output = ProgramRunner.NewTempFolder();
            TestRecordInterface record = new TestRecordInterface();
            string log = null;

            Assert.True(Load(record, Data("TestRecord.xml"), Data("ProductConfig.xml"), Data("TimeProfile.xml"), ref log, output, true, true), log);

            Assert.Equal(new[] { "LTE_CA_B1;B3_dlA;A+ulA;x.xml", "LTE_TX_B1.xml", "LTE_TX_B3.xml", "LTE__B20.xml", "TestRecord_Modified.xml",
                "WCDMA_TX_B1_AntPort0.xml", "WCDMA_TX_B1_AntPort2.xml" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
            Sequence first = record.GetTechSequences(TechName.LTE)[0];
            Assert.Equal("QSEQ_ALGORITHM_TALVAVAN_FTM_HANDOVER", first.AlgorithmSegment[0].DeviceGroup[0].Algorithm[0].name);
            // The durations 40 and 20 differ from the 100 produced by the same record loaded
            // without a time profile in the later facts.
            Assert.Equal("Handover(BAND=1,RX_CHAINS=2,DL_CHANNEL=300,TX_SELF_TEST=ON) "
                + "Measure(UL_POWER=23,MEASURE_EVM=1,SELECTIVE_SAMPLE=1,SEGMENT_DURATION_MS=40) "
                + "Measure(UL_POWER=0,SEGMENT_DURATION_MS=20) Measure(UL_POWER=-10,SEGMENT_DURATION_MS=20)", Show(first));
            using (Stream file = File.OpenRead(Path.Combine(output, "LTE_TX_B1.xml")))
            {
                // The written file must deserialize to a sequence that renders exactly like the
                // one held in memory.
                Assert.Equal(Show(first), Show((Sequence)new XmlSerializer(typeof(Sequence)).Deserialize(file)));
            }
            Assert.Equal(3, record.GetTechSequences(TechName.WCDMA)[0].AlgorithmSegment.Length);
            Assert.Empty(record.GetTechSequences(TechName.NRFR1));

            using (Stream file = File.OpenRead(Path.Combine(output, "TestRecord_Modified.xml")))
            {
                QSEQTestRecordTestPlanTech lte = ((QSEQTestRecord)new XmlSerializer(typeof(QSEQTestRecord)).Deserialize(file)).TestPlan[0].Tech[0];
                // Each sequence's bands become number:enabled pairs, with sequences separated by
                // '|'. The saved record keeps bands 1, 3 and 20 enabled and marks 7 and 29
                // disabled.
                Assert.Equal("1:True 3:True 7:False|1:True 29:False|20:True", string.Join("|", lte.Sequence.Select(sequence =>
                    string.Join(" ", sequence.Band.Select(band => band.number[0] + ":" + band.enabled)))));
            }
        }

        [Fact]
        public void ProductConfigSetsTheBandsAndDisablesWhatTheProductLacks()
        {
            TestRecordInterface record = Loaded(Data("TestRecord.xml"), Data("ProductConfig.xml"));

            // band 7 and the DL only band 29 are not in the product; band 20 comes from the default band config LTE_DEFAULT
            Assert.Equal(new[] { "Handover(BAND=1", "Handover(BAND=3", "Handover(BAND=20", "Carrier(CARRIER=PCC" }, Bands(record, TechName.LTE));
            // Without the config, band 3's handover has no RX_CHAINS at all (see the sections
            // fact), so RX_CHAINS=4 here comes in with the product config.
            Assert.StartsWith("Handover(BAND=3,RX_CHAINS=4,", Show(record.GetTechSequences(TechName.LTE)[1]));
            Assert.StartsWith("Handover(BAND=20,RX_CHAINS=1,DL_CHANNEL=300,TX_SELF_TEST=OFF,POWER_CLASS=2)", Show(record.GetTechSequences(TechName.LTE)[2]));

            // without WCDMA and carrier aggregation in the product, both are left out
            string config = Variant("ProductConfig.xml", "<Tech name=\"WCDMA\">", "<Tech name=\"CDMA\">");
            // Edits the already-changed copy so both changes apply to one config; omitting the '<'
            // lets the text match both the opening and the closing tag.
            File.WriteAllText(config, File.ReadAllText(config).Replace("LTECarrierAggregation>", "Unused>"));
            record = Loaded(Data("TestRecord.xml"), config);
            Assert.Empty(record.GetTechSequences(TechName.WCDMA));
            Assert.Equal(3, record.GetTechSequences(TechName.LTE).Count);

            // nor is a CA tech whose carrier counts the product lacks
            Assert.Equal(3, Loaded(Data("TestRecord.xml"), Variant("ProductConfig.xml", "dlCarriers=\"2\"", "dlCarriers=\"3\"")).GetTechSequences(TechName.LTE).Count);

            // a configured tech or CA combination that a plan tech has no sequences for needs a default band config label
            foreach (string[] tech in new[] { new[] { "<Tech name=\"WCDMA\"", "Band 1" }, new[] { "dlCarriers=\"2\"", "Bands 1,3" } })
            {
                string text = File.ReadAllText(Data("TestRecord.xml"));
                // Locates the first Sequence element after the marker and cuts it out up to the
                // end of its closing tag; the Remove length is (index of "</Sequence>" + its
                // length) - start.
                int start = text.IndexOf("<Sequence", text.IndexOf(tech[0]));
                string recordFile = Path.Combine(ProgramRunner.NewTempFolder(), "TestRecord.xml");
                File.WriteAllText(recordFile, text.Remove(start, text.IndexOf("</Sequence>", start) + "</Sequence>".Length - start));
                string log = null;
                Assert.False(Load(new TestRecordInterface(), recordFile, Data("ProductConfig.xml"), "", ref log));
                // Assert.Equal, not Contains: the log must consist of exactly this message, naming
                // the configured band or bands.
                Assert.Equal("No label specified with " + tech[1] + " in the Config Xml", log);
            }
        }

        [Fact]
        public void AbstractValueListsOfUnequalLengthsKeepTheirLastValueAndCarriersTheirOwn()
        {
            // Builds the record in memory. The selective sample list shrinks to two values. Band 1
            // gets per-carrier DL channel lists of 2, 3 and 0 values. The CA tech gets a channel
            // for its first carrier and a UL power for its band. DL_CHANNEL is added to the
            // carrier section as a dynamic attribute.
            string text = File.ReadAllText(Data("TestRecord.xml"))
                .Replace("<SelectiveSample value=\"1 1 0\" />", "<SelectiveSample value=\"1 2\" />")
                .Replace("<Band number=\"1\" rxChains=\"2\">", "<Band number=\"1\" rxChains=\"2\"><AbstractConfig><HandoverAbstract><CarrierDlChannels>"
                    + "<DlChannel value=\"100 200\" /><DlChannel value=\"1 2 3\" /><DlChannel /></CarrierDlChannels></HandoverAbstract></AbstractConfig>")
                // the CA tech: a DL channel for the first carrier only, and one measure for the band
                .Replace("dlCarriers=\"2\" ulCarriers=\"1\">", "dlCarriers=\"2\" ulCarriers=\"1\"><AbstractConfig><HandoverAbstract><CarrierDlChannels>"
                    + "<DlChannel value=\"500\" /><DlChannel /></CarrierDlChannels></HandoverAbstract></AbstractConfig>")
                .Replace("ulBWClass=\"A x\">", "ulBWClass=\"A x\"><AbstractConfig><MeasureAbstract><UlPowerLevel value=\"5\" /></MeasureAbstract></AbstractConfig>")
                .Replace("<Attribute name=\"UL_ACTIVE\" />", "<Attribute name=\"UL_ACTIVE\" /><Attribute name=\"DL_CHANNEL\" />")
                .Replace("source=\"IsUplinkActive\" />", "source=\"IsUplinkActive\" /><DynamicAttribute name=\"DL_CHANNEL\" source=\"DlChannel\" />");
            string recordFile = Path.Combine(ProgramRunner.NewTempFolder(), "TestRecord.xml");
            File.WriteAllText(recordFile, text);

            // band 1: three handover passes (the longest carrier list), each list and the selective sample keeping their last value
            List<Sequence> lte = Loaded(recordFile).GetTechSequences(TechName.LTE);
            string[] segments = Show(lte[0]).Split(' ');
            // Selective sample values 1 and 2 across three measures: the third measure reuses the
            // last value, 2.
            Assert.Equal("Handover(BAND=1,RX_CHAINS=2,DL_CHANNEL=100,TX_SELF_TEST=ON) Measure(UL_POWER=23,MEASURE_EVM=1,SELECTIVE_SAMPLE=1,SEGMENT_DURATION_MS=100)"
                + " Measure(UL_POWER=0,SELECTIVE_SAMPLE=2,SEGMENT_DURATION_MS=100) Measure(UL_POWER=-10,SELECTIVE_SAMPLE=2,SEGMENT_DURATION_MS=100)", string.Join(" ", segments.Take(4)));
            // Split(',')[2] is the attribute after BAND and RX_CHAINS. The list 100 200 runs out
            // after its second pass, so passes two and three both show 200, while the longer 1 2 3
            // list sets the pass count to three.
            Assert.Equal(new[] { "DL_CHANNEL=200", "DL_CHANNEL=200" }, segments.Where(segment => segment.StartsWith("Handover")).Skip(1).Select(segment => segment.Split(',')[2]));
            // The PCC takes 500 from its own list; SCC1, whose list is empty, gets no DL_CHANNEL
            // rather than borrowing the PCC value.
            Assert.Equal("Carrier(CARRIER=PCC,BAND=1,UL_ACTIVE=TRUE,DL_CHANNEL=500) Carrier(CARRIER=SCC1,BAND=3,UL_ACTIVE=FALSE)", Show(lte.Last()));
        }

        [Fact]
        public void GenerateSequencesByFilterBandGivesTheListedBandsAndLeavesThePlan()
        {
            TestRecordInterface record = Loaded(Data("TestRecord.xml"));
            string log = null;

            // The filter is a comma-separated band list. WCDMA yields nothing because neither
            // listed band matches it.
            Assert.True(record.GenerateSequencesByFilterBand("3,29", ref log), log);
            Assert.Equal(new[] { "Handover(BAND=3", "Handover(BAND=29", "Carrier(CARRIER=PCC" }, Bands(record, TechName.LTE));
            Assert.Empty(record.GetTechSequences(TechName.WCDMA));

            // Regenerating from the loaded plan drops the filter: bands 1 and 7 return, and WCDMA
            // comes back with both antenna ports.
            Assert.True(record.GenerateLatestSequences(ref log), log);
            Assert.Equal(new[] { "Handover(BAND=1", "Handover(BAND=3", "Handover(BAND=7", "Handover(BAND=29", "Carrier(CARRIER=PCC" }, Bands(record, TechName.LTE));
            Assert.Equal(2, record.GetTechSequences(TechName.WCDMA).Count);
        }

        [Fact]
        public void SectionsLoopsAbstractLoopsAndDynamicAttributesMakeTheSegments()
        {
            TestRecordInterface record = Loaded(Data("TestRecord.xml"));

            // a loop sets TX_POWER per iteration and swaps in W_ALT at the third; the tech repeats for antenna ports 0 and 2
            Assert.Equal(new[] {
                "Measure(TX_POWER=10,ANT_PORT=0,SEGMENT_DURATION_MS=50) Measure(TX_POWER=20,ANT_PORT=0,SEGMENT_DURATION_MS=50) Rx(RX_LEVEL=-60,SEGMENT_DURATION_MS=50)",
                "Measure(TX_POWER=10,ANT_PORT=2,SEGMENT_DURATION_MS=50) Measure(TX_POWER=20,ANT_PORT=2,SEGMENT_DURATION_MS=50) Rx(RX_LEVEL=-60,SEGMENT_DURATION_MS=50)" },
                record.GetTechSequences(TechName.WCDMA).Select(Show));

            // band 3's own handover values: the measures follow each handover; values equal to the previous one are left out
            string measures = " Measure(UL_POWER=23,MEASURE_EVM=1,SELECTIVE_SAMPLE=1,SEGMENT_DURATION_MS=100)"
                + " Measure(UL_POWER=0,SEGMENT_DURATION_MS=100) Measure(UL_POWER=-10,SEGMENT_DURATION_MS=100)";
            // The same measures string appears after both handovers, so each of band 3's two
            // channels (1200 and 1575) must be followed by the identical three measures.
            Assert.Equal("Handover(BAND=3,DL_CHANNEL=1200,TX_SELF_TEST=ON)" + measures + " Handover(BAND=3,DL_CHANNEL=1575,TX_SELF_TEST=ON)" + measures,
                Show(record.GetTechSequences(TechName.LTE)[1]));

            // the CA band's section repeats per downlink carrier
            Assert.Equal("Carrier(CARRIER=PCC,BAND=1,UL_ACTIVE=TRUE) Carrier(CARRIER=SCC1,BAND=3,UL_ACTIVE=FALSE)",
                Show(record.GetTechSequences(TechName.LTE).Last()));

            // Rx triggered sequences run for DL only bands unless they are mandatory
            Assert.Equal(new[] { "Handover(BAND=1", "Handover(BAND=3", "Handover(BAND=7", "Handover(BAND=1", "Handover(BAND=29", "Carrier(CARRIER=PCC" },
                Bands(Loaded(Data("TestRecord.xml"), rxTriggerUsage: TestRecordInterface.RxTriggerUsage.Mandatory), TechName.LTE));

            // the Rx level is measured while the Rx self test is off, not while a self test is forced
            string recordFile = Path.Combine(ProgramRunner.NewTempFolder(), "TestRecord.xml");
            // Turns the Rx self test off, enables MeasureRxLevel, swaps the DEBUG_ONLY attribute
            // for RX_LEVEL, and feeds RX_LEVEL dynamically from MeasureRxLevel.
            File.WriteAllText(recordFile, File.ReadAllText(Data("TestRecord.xml")).Replace("txSelfTest=\"ON\"", "txSelfTest=\"ON\" rxSelfTest=\"OFF\"")
                .Replace("<SelectiveSample value=\"1 1 0\" />", "<SelectiveSample value=\"1 1 0\" /><MeasureRxLevel value=\"true\" />")
                .Replace("<Attribute name=\"DEBUG_ONLY\" enabled=\"false\">1</Attribute>", "<Attribute name=\"RX_LEVEL\">1</Attribute>")
                .Replace("source=\"SelectiveSample\" />", "source=\"SelectiveSample\" /><DynamicAttribute name=\"RX_LEVEL\" source=\"MeasureRxLevel\" />"));
            // Each pair holds an override mode and whether RX_LEVEL=1 is expected in band 1's
            // sequence.
            foreach (var mode in new[] { new { mode = TestRecordInterface.OverrideSelfTestMode.NoOverride, measured = true }, new { mode = TestRecordInterface.OverrideSelfTestMode.SelfTestOnly, measured = false } })
            {
                record = new TestRecordInterface();
                string log = null;
                Assert.True(Load(record, recordFile, "", "", ref log, selfTestMode: mode.mode), log);
                Assert.Equal(mode.measured, Show(record.GetTechSequences(TechName.LTE)[0]).Contains("RX_LEVEL=1"));
            }
        }

        [Fact]
        public void AllPathSequencesFollowTheRFPathFile()
        {
            TestRecordInterface record = new TestRecordInterface();
            string log = null;
            // The path file is loaded into the same instance before the record, so the allPaths
            // load below uses this configuration.
            Assert.True(record.LoadRFPathFromFile(Data("PathConfig.xpath"), ref log), log);
            Assert.Equal("1", record.m_PathConfigObj.RFPathConfiguration[0].Tech[0].Band[0].Path[1].TxPath_Index);

            // Only the TX sequence's trigger becomes SRS; the CA sequence keeps its Tx trigger.
            string recordFile = Variant("TestRecord.xml", "sequenceName=\"TX\" testMode=\"FTM\" triggerType=\"Tx\"", "sequenceName=\"TX\" testMode=\"FTM\" triggerType=\"SRS\"");
            Assert.True(Load(record, recordFile, "", "", ref log, allPaths: true), log);

            // band 1 runs once per Tx path (its band set once); the other bands and the Tx triggered CA sequence run once
            Assert.Equal(new[] { "BAND=1,RX_CHAINS=2,DL_CHANNEL=300,TX_SELF_TEST=ON,TX_PATH=0", "DL_CHANNEL=300,TX_SELF_TEST=ON,TX_PATH=1",
                "BAND=3,DL_CHANNEL=1200,TX_SELF_TEST=ON", "BAND=7,DL_CHANNEL=300,TX_SELF_TEST=ON", "BAND=29,DL_CHANNEL=300,TX_SELF_TEST=OFF",
                "CARRIER=PCC,BAND=1,UL_ACTIVE=TRUE" },
                record.GetTechSequences(TechName.LTE).Select(sequence => Show(sequence).Split('(', ')')[1]));
        }

        [Fact]
        public void LoadTestRecordSaysWhyItFails()
        {
            string log = null;
            // A path inside a fresh empty folder cannot exist yet.
            string missing = Path.Combine(ProgramRunner.NewTempFolder(), "missing.xml");
            Assert.False(Load(new TestRecordInterface(), missing, "", "", ref log));
            Assert.Contains("Loading " + missing + " Error:", log);

            // Each case lists the data file, the text to find, its replacement and a log fragment.
            // Removing the closing root tag makes the XML unreadable.
            string[][] cases = {
                new[] { "TestRecord.xml", "</QSEQTestRecord>", "", "There is an error in XML document" },
                new[] { "TestRecord.xml", "name=\"" + Plan + "\"", "name=\"OTHER\"", "Cannot find test plan [" + Plan + "]" },
                new[] { "TestRecord.xml", "<SectionGroupID>SG_W</SectionGroupID>", "<SectionGroupID>SG_X</SectionGroupID>", "Cannot find SectionGroup with ID [SG_X]." },
                new[] { "TestRecord.xml", "values=\"W_MEAS W_MEAS W_ALT\"", "values=\"W_MEAS W_ALT\"", "Number of values do not match in loop conditions." },
                new[] { "TestRecord.xml", "antPortBitmask=\"5\"", "antPortBitmask=\"5G\"", "antPortBitmask [5G] of tech [WCDMA] is not a hexadecimal number." },
                new[] { "ProductConfig.xml", " label=\"LTE_DEFAULT\"", "", "No label specified with Band 20 in the Config Xml" },
            };
            foreach (string[] failure in cases)
            {
                string file = Variant(failure[0], failure[1], failure[2]);
                bool isRecord = failure[0] == "TestRecord.xml";
                log = null;
                // Record cases load the altered record without a config; config cases pair the
                // stock record with the altered config, so each failure traces to a single file.
                Assert.False(Load(new TestRecordInterface(), isRecord ? file : Data("TestRecord.xml"), isRecord ? "" : file, "", ref log));
                Assert.Contains(failure[3], log);
            }
        }
    }
}
