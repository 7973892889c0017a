/*
 * Loads a test record and its test plan, applies an optional product configuration and time
 * profile, and turns the plan into per-technology algorithm sequences. LoadTestRecord fills the
 * shared fields: the loaded objects, the option flags and the cleared result stores. It then calls
 * GenerateLatestSequences. SetSequences walks each enabled tech, sequence, band, RF path and
 * antenna port, and has SetBandSequence build one sequence from the band's section groups. The
 * results are stored per tech in m_seqDictionary, which GetTechSequences reads and
 * WriteSequencestoDisk serializes. LoadRFPathFromFile must run before LoadTestRecord if the
 * all-path tests are to use the file's RF paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using QSEQ_Config_Schema;
using QSEQ_RFpaths_Schema;
using QSEQ_Sequence_Schema;
using QSEQ_TestRecord_Schema;
using QSEQ_TimeProfile_Schema;

namespace QSEQ_TestRecord
{
    /// <summary>
    /// TestRecordInterface.LoadTestRecord.cs: loads a test record and generates the sequences of one of its test plans.
    /// </summary>
    public partial class TestRecordInterface
    {
        private const string g_SegmentDuration_ms = "SEGMENT_DURATION_MS";
        private const string g_Init_mode = "INIT_MODE";
        /// <summary>
        /// A regular-expression character class matching any character other than 0-9, A-F or a-f,
        /// so a single match means the text is not a pure hexadecimal number.
        /// </summary>
        private const string PATTERN = "[^0-9A-Fa-f]";

        /// <summary>
        /// m_testPlanObj is an element of m_testRecordObj.TestPlan, so changes made through the
        /// plan, such as the band AbstractConfig write-back in SetSequences, change the loaded
        /// record itself.
        /// </summary>
        private QSEQTestRecord m_testRecordObj;
        private QSEQTestRecordTestPlan m_testPlanObj;
        private QSEQConfig m_configObj;
        private QSEQTimeProfile m_timeProfileObj;

        /// <summary>
        /// RF paths of the all-path tests, loaded from an .xpath file or built from the phone's answer.
        /// </summary>
        public QSEQTestRFpath m_PathConfigObj;

        /// <summary>
        /// Options copied from the LoadTestRecord arguments so the generation helpers can read them
        /// without taking parameters.
        /// </summary>
        private bool m_usePathConfigFile;
        private bool m_useTimeProfileFile;
        private bool m_writeSequenceFilesToDisk;
        private string m_outputSequnceFilePath;
        private OverrideSelfTestMode m_overrideSelfTestMode;
        private OverrideUEPowerClass m_overrideUEPowerClass;
        private RxTriggerUsage m_rxTriggerUsage;

        /// <summary>
        /// Generation state for the tech, test mode, iteration counters and previous band being
        /// processed; SetSequences and SetBandSequence overwrite it as they go, so it only holds
        /// meaning during a run.
        /// </summary>
        private TechName m_currTech;
        private TestModeType m_currTestMode;
        private int m_repeatSectionIter;
        private int m_repeatAlgoIter;
        private int m_AntSwitchIter;
        private int m_handoverIter;
        private int m_measureIter;
        private int m_limitPerBandIter;
        private bool m_isAllPathSupportedinSeq;
        private bool m_isAllPathSupportedOnCurrentBand;
        private bool m_AllPathTxTestEnabled;
        private string m_prevBandNumber;
        private string m_prevRxChain;
        private string m_prevSubBand;

        /// <summary>
        /// Loads a test record, picks its test plan, applies the product configuration and the time profile if they are used,
        /// saves the modified record if asked and generates the sequences of the plan (written to disk if asked).
        /// </summary>
        /// <returns>True if the sequences are generated. False with the reason in logOut if not.</returns>
        public bool LoadTestRecord(string testPlanName, string testRecordFileName, string inputConfigFileName, bool useInputConfigFile,
            string timeProfileFileName, bool useTimeProfileFile, bool writeSequenceFilesToDisk, bool saveModifiedTestRecord,
            string outputSequenceFilePath, OverrideSelfTestMode overrideSelfTestMode, OverrideUEPowerClass overrideUEPowerClass,
            RxTriggerUsage rxTriggerUsage, bool enableAllPathsTest, ref string logOut)
        {
            m_useTimeProfileFile = useTimeProfileFile;
            m_writeSequenceFilesToDisk = writeSequenceFilesToDisk;
            m_outputSequnceFilePath = outputSequenceFilePath;
            m_overrideSelfTestMode = overrideSelfTestMode;
            m_overrideUEPowerClass = overrideUEPowerClass;
            m_rxTriggerUsage = rxTriggerUsage;
            // The path file is used only when all-path tests are enabled and m_PathConfigObj was
            // already loaded; enabling them before LoadRFPathFromFile leaves the flag false.
            m_usePathConfigFile = enableAllPathsTest && m_PathConfigObj != null;
            // Clearing both stores keeps the sequences of a previous load from mixing with the new
            // ones.
            m_TestedTxPath.Clear();
            m_seqDictionary.Clear();

            try
            {
                // LoadFileIntoObject replaces the referenced object and, on failure, leaves the
                // reason in logOut, which is passed up unchanged.
                if (!LoadFileIntoObject(testRecordFileName, ref m_testRecordObj, ref logOut))
                {
                    return false;
                }

                // A null TestPlan array counts as empty; the name match is exact and
                // case-sensitive, and with duplicate names the first plan wins.
                m_testPlanObj = (m_testRecordObj.TestPlan ?? new QSEQTestRecordTestPlan[0]).ToList().Find(item => item.name == testPlanName);
                if (m_testPlanObj == null)
                {
                    logOut = "Cannot find test plan [" + testPlanName + "] in " + testRecordFileName + ".";
                    return false;
                }

                if (useInputConfigFile)
                {
                    if (!LoadFileIntoObject(inputConfigFileName, ref m_configObj, ref logOut))
                    {
                        return false;
                    }
                    SetLteCAConfigLists(ref m_configObj);

                    // A configured band that the plan lacks is added when the plan gives default band configs
                    bool createMissingBands = m_testPlanObj.DefaultBandConfigs != null && m_testPlanObj.DefaultBandConfigs.Length != 0;
                    // The || short-circuits, so the LTE CA filter does not run once the
                    // single-carrier filter fails; each writes its own reason to logOut.
                    if (!SetConfigFilterSingleCarrier(createMissingBands, ref logOut) || !SetConfigFilterLteCa(createMissingBands, ref logOut))
                    {
                        return false;
                    }
                }

                // When the time profile is not used, m_timeProfileObj is not reset and keeps
                // whatever an earlier load put in it.
                if (useTimeProfileFile && !LoadFileIntoObject(timeProfileFileName, ref m_timeProfileObj, ref logOut))
                {
                    return false;
                }

                if (saveModifiedTestRecord)
                {
                    // CreateDirectory does nothing if the folder exists; for a record
                    // "C:\rec\TR1.xml" the copy is written to
                    // outputSequenceFilePath\TR1_Modified.xml.
                    Directory.CreateDirectory(outputSequenceFilePath);
                    string modifiedFileName = Path.Combine(outputSequenceFilePath, Path.GetFileNameWithoutExtension(testRecordFileName) + "_Modified.xml");
                    using (StreamWriter modifiedFile = new StreamWriter(modifiedFileName))
                    {
                        // The copy is written before sequence generation, so it holds the
                        // configuration filter changes but not the AbstractConfig merges that
                        // SetSequences makes later.
                        new XmlSerializer(typeof(QSEQTestRecord)).Serialize(modifiedFile, m_testRecordObj);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from loading, filtering or saving becomes false with this message;
                // exceptions thrown during generation fall outside this try.
                logOut = "Loading test record " + testRecordFileName + " Error: " + e.Message;
                return false;
            }

            return GenerateLatestSequences(ref logOut);
        }

        /// <summary>
        /// Loads an RF path (.xpath) file into m_PathConfigObj.
        /// </summary>
        public bool LoadRFPathFromFile(string pathConfigFileName, ref string logOut)
        {
            return LoadFileIntoObject(pathConfigFileName, ref m_PathConfigObj, ref logOut);
        }

        /// <summary>
        /// The generated sequences of a technology, in the order they are to run; an empty list if it has none.
        /// </summary>
        public List<Sequence> GetTechSequences(TechName tech)
        {
            List<SequenceDescription> techSequences;
            // The returned list is new on each call, but its Sequence objects are the stored ones,
            // so changing them changes what is later written to disk.
            if (!m_seqDictionary.TryGetValue(tech, out techSequences))
            {
                return new List<Sequence>();
            }
            return techSequences.Select(item => item.seqObject).ToList();
        }

        /// <summary>
        /// Generates the sequences of the test plan per technology: one for each enabled sequence, band, RF path and antenna port.
        /// </summary>
        private bool SetSequences(ref string logOut)
        {
            try
            {
                // A null Tech array yields no sequences and still returns true.
                foreach (QSEQTestRecordTestPlanTech currTech in m_testPlanObj.Tech ?? new QSEQTestRecordTestPlanTech[0])
                {
                    if (!currTech.enabled || currTech.Sequence == null)
                    {
                        continue;
                    }
                    m_currTech = currTech.name;
                    // Each tech starts with no previous band number, Rx chain or sub-band.
                    m_prevBandNumber = null;
                    m_prevRxChain = null;
                    m_prevSubBand = null;

                    // Without RepeatForAntPort the single port 0 makes the port loop run exactly
                    // once.
                    List<int> antPorts = new List<int> { 0 };
                    if (currTech.RepeatForAntPort)
                    {
                        if (string.IsNullOrEmpty(currTech.antPortBitmask) || IsIllegalHexadecimal(currTech.antPortBitmask))
                        {
                            logOut = "antPortBitmask [" + currTech.antPortBitmask + "] of tech [" + m_currTech + "] is not a hexadecimal number.";
                            return false;
                        }
                        // Convert.ToUInt64 with base 16 throws an OverflowException for more than
                        // 16 significant hex digits, which the catch below turns into a failure.
                        ulong antPortBitmask = Convert.ToUInt64(currTech.antPortBitmask, 16);
                        // Each set bit becomes a port: "5" (binary 101) gives ports 0 and 2, while
                        // "0" gives an empty list, so the tech produces no sequences.
                        antPorts = Enumerable.Range(0, 64).Where(port => ((antPortBitmask >> port) & 1) == 1).ToList();
                    }

                    List<SequenceDescription> techSequences;
                    // If the same tech name occurs twice in the plan, the second pass appends to
                    // the first one's list.
                    if (!m_seqDictionary.TryGetValue(m_currTech, out techSequences))
                    {
                        techSequences = new List<SequenceDescription>();
                        m_seqDictionary.Add(m_currTech, techSequences);
                    }

                    foreach (QSEQTestRecordTestPlanTechSequence currTechSeq in currTech.Sequence)
                    {
                        if (!currTechSeq.enabled || currTechSeq.Band == null)
                        {
                            continue;
                        }
                        m_currTestMode = currTechSeq.testMode;
                        int numOfPaths = GetMaxNumOfRfPath(currTech, currTechSeq);

                        for (int bandIter = 0; bandIter < currTechSeq.Band.Length; bandIter++)
                        {
                            QSEQTestRecordTestPlanTechSequenceBand currBand = currTechSeq.Band[bandIter];
                            if (!currBand.enabled)
                            {
                                continue;
                            }
                            AbstractConfig bandAbstractConfig = currBand.AbstractConfig;
                            // The tech-level AbstractConfig is merged into the band's by ref, and
                            // the result is written back onto the band object in the plan.
                            SetAbstractConfig(currTech.AbstractConfig, ref bandAbstractConfig);
                            currBand.AbstractConfig = bandAbstractConfig;

                            for (int pathIter = 0; pathIter < Math.Max(numOfPaths, 1); pathIter++)
                            {
                                // A band without paths runs once, on the recommended radio allocation
                                SetPathAbstractConfig(currTech, currBand, currTechSeq, pathIter);
                                // For paths above 0 the band is skipped unless the all-path flag,
                                // as SetPathAbstractConfig left it, is set; a band without that
                                // support yields only path 0 even when numOfPaths is larger.
                                if ((pathIter > 0 && !m_isAllPathSupportedOnCurrentBand) || !IsTriggerTypeUsed(currTechSeq, currBand))
                                {
                                    continue;
                                }

                                foreach (int antPort in antPorts)
                                {
                                    // The port goes through a field because SetBandSequence and
                                    // its helpers take no port parameter.
                                    m_AntSwitchIter = antPort;
                                    SequenceDescription algoSeq = new SequenceDescription();
                                    if (!SetBandSequence(currTechSeq, bandIter, ref algoSeq, ref logOut))
                                    {
                                        return false;
                                    }
                                    // The suffixes keep the descriptions, which become the file
                                    // names on disk, distinct: e.g.
                                    // "LTE_TxPower_B7_Path1_AntPort2".
                                    if (m_isAllPathSupportedOnCurrentBand)
                                    {
                                        algoSeq.description += "_Path" + pathIter;
                                    }
                                    if (currTech.RepeatForAntPort)
                                    {
                                        algoSeq.description += "_AntPort" + antPort;
                                    }
                                    // A sequence whose sections produced no segments is dropped.
                                    if (algoSeq.seqObject.AlgorithmSegment.Length != 0)
                                    {
                                        techSequences.Add(algoSeq);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception aborts the whole generation; sequences already added stay in
                // m_seqDictionary.
                logOut = "Generating the sequences of tech [" + m_currTech + "] Error: " + e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rx triggered sequences are supplementary: they run for LTE DL only bands, which run nothing else, and for RF paths,
        /// or for every band if RxTriggerUsage is Mandatory.
        /// </summary>
        private bool IsTriggerTypeUsed(QSEQTestRecordTestPlanTechSequence currTechSeq, QSEQTestRecordTestPlanTechSequenceBand currBand)
        {
            // Only the first band number decides DL-only; DL-only applies only to LTE.
            bool isDLOnlyBand = (m_currTech == TechName.LTE) && isLTEDLOnlyBand(Convert.ToInt32(currBand.number[0]));
            // Non-Rx sequences run on every band except LTE DL-only ones; Rx sequences run only
            // when usage is Mandatory, the band is DL-only, or all-path is supported on it.
            if (currTechSeq.triggerType != TriggerType.Rx)
            {
                return !isDLOnlyBand;
            }
            return (m_rxTriggerUsage == RxTriggerUsage.Mandatory) || isDLOnlyBand || m_isAllPathSupportedOnCurrentBand;
        }

        /// <summary>
        /// Builds the sequence of one band of a test plan sequence from the sections of the band's section groups.
        /// </summary>
        private bool SetBandSequence(QSEQTestRecordTestPlanTechSequence currTechSeq, int bandIter, ref SequenceDescription algoSeq, ref string logOut)
        {
            QSEQTestRecordTestPlanTechSequenceBand currBand = currTechSeq.Band[bandIter];
            m_carrierValue = PopulateCarrierValues(currBand);
            m_dlCarriers = GetNumCarriers(currBand.dlBWClass);
            m_ulCarriers = GetNumCarriers(currBand.ulBWClass);

            // Each band starts reading its handover, measure and limit values from the first
            // entry; only the first MeasureAbstract element is used, and an empty array gives an
            // empty list.
            m_handoverAbstractValue = currBand.AbstractConfig.HandoverAbstract.ToListValues();
            m_measureAbstractValue = (currBand.AbstractConfig.MeasureAbstract.Length == 0) ? new List<MeasureAbstractValue>()
                : currBand.AbstractConfig.MeasureAbstract[0].ToListValues(m_bComparePrevoius);
            m_LimitPerBand = currBand.AbstractConfig.LimitPerBand.ToListValues();
            m_handoverIter = 0;
            m_measureIter = 0;
            m_limitPerBandIter = 0;

            // Single-carrier bands get "_B" plus the first band number and the first sub-band,
            // e.g. "LTE_TxPower_B7"; bands with a DL bandwidth class are named by GetCaSeqList
            // instead.
            algoSeq.description = m_currTech + "_" + currTechSeq.sequenceName;
            if ((currBand.dlBWClass != null) && (currBand.dlBWClass.Length != 0))
            {
                GetCaSeqList(currTechSeq, bandIter, ref algoSeq);
            }
            else
            {
                algoSeq.description += "_B" + currBand.number[0];
                if ((currBand.subBand != null) && (currBand.subBand.Length != 0))
                {
                    algoSeq.description += "_" + currBand.subBand[0];
                }
            }

            List<SequenceAlgorithmSegment> algSequenceList = new List<SequenceAlgorithmSegment>();
            foreach (QSEQTestRecordTestPlanTechSequenceBandSectionGroupID currSectionGroupID in currBand.SectionGroupID ?? new QSEQTestRecordTestPlanTechSequenceBandSectionGroupID[0])
            {
                if (!currSectionGroupID.enabled)
                {
                    continue;
                }
                // Section groups are looked up by ID in the record's shared list, taking the first
                // match; an unknown ID fails the whole generation.
                QSEQTestRecordSectionGroup currSectionGroup = (m_testRecordObj.SectionGroups ?? new QSEQTestRecordSectionGroup[0]).ToList().Find(item => item.ID == currSectionGroupID.Value);
                if (currSectionGroup == null)
                {
                    logOut = "Cannot find SectionGroup with ID [" + currSectionGroupID.Value + "].";
                    return false;
                }
                foreach (SectionsSection currSection in currSectionGroup.Sections ?? new SectionsSection[0])
                {
                    // SetSection appends the section's segments to algSequenceList, so the segment
                    // order follows the section group order and then the section order.
                    if (SetSection(currSection, currTechSeq, currBand, ref algSequenceList, ref logOut) == false)
                    {
                        return false;
                    }
                }
            }

            algoSeq.seqObject = new Sequence();
            // The array can be empty, which SetSequences uses to drop the sequence.
            algoSeq.seqObject.AlgorithmSegment = algSequenceList.ToArray();
            return true;
        }

        /// <summary>
        /// Writes each generated sequence to [outputPath]/[description].xml.
        /// </summary>
        private bool WriteSequencestoDisk(string outputPath, ref string logOut)
        {
            // The mutex is taken before the try and released in finally, so it is freed even when
            // a write throws.
            writeFileToDiskMutex.WaitOne();
            try
            {
                Directory.CreateDirectory(outputPath);
                XmlSerializer serializer = new XmlSerializer(typeof(Sequence));
                foreach (List<SequenceDescription> techSequences in m_seqDictionary.Values)
                {
                    foreach (SequenceDescription algoSeq in techSequences)
                    {
                        // StreamWriter overwrites an existing file, so two sequences with the same
                        // description leave only the later one on disk.
                        using (StreamWriter sequenceFile = new StreamWriter(Path.Combine(outputPath, algoSeq.description + ".xml")))
                        {
                            serializer.Serialize(sequenceFile, algoSeq.seqObject);
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                logOut = "Writing the sequence files to " + outputPath + " Error: " + e.Message;
                return false;
            }
            finally
            {
                writeFileToDiskMutex.ReleaseMutex();
            }
        }
    }
}
