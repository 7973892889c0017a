/*
 * Helper part of TestRecordInterface. It holds the value structs and carrier state that sequence
 * generation reads, and the routines that build and adjust sequence objects.
 * InitializeSequenceObject sizes an empty sequence skeleton from a test-record segment group,
 * using GetRepeatCount to add one extra algorithm copy per additional carrier. SetTimeProfile
 * later fills in segment durations from the time-profile configuration. Both read the shared
 * m_dlCarriers and m_ulCarriers counters, and SetTimeProfile also reads m_carrierValue, so these
 * must be set before either is called. The remaining helpers build description strings, count
 * carriers from bandwidth classes and deep-copy objects through XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Threading;
using System.IO;
using System.Xml.Schema;

namespace QSEQ_TestRecord
{
    public partial class TestRecordInterface
    {
        #region Structure_Definition
        /// <summary>
        /// A struct's default value leaves every field zeroed, so both properties call Initialize
        /// first. The first access of either one creates an empty Sequence and sets description to
        /// "". Because this is a value type, a copy taken before that first access initializes on
        /// its own; GetCaSeqList therefore takes it by ref so its appended description reaches the
        /// caller.
        /// </summary>
        public struct SequenceDescription
        {
            private bool m_initialized;
            private QSEQ_Sequence_Schema.Sequence m_seqObject;
            private string m_description;

            /// <summary>
            /// Runs on every get and set. On a fresh value, a setter initializes first and then
            /// overwrites the field, so the assigned value is kept rather than replaced by the
            /// default.
            /// </summary>
            private void Initialize()
            {
                if (!m_initialized)
                {
                    m_initialized = true;
                    m_seqObject = new QSEQ_Sequence_Schema.Sequence();
                    m_description = "";
                }
            }
            public QSEQ_Sequence_Schema.Sequence seqObject
            {
                get { Initialize(); return m_seqObject; }
                set { Initialize(); m_seqObject = value; }
            }
            public string description
            {
                get { Initialize(); return m_description; }
                set { Initialize(); m_description = value; }
            }

        }

        /// <summary>
        /// Uses the same lazy pattern as SequenceDescription. After first access valueType is
        /// Attribute and segGrpID and attribute are new objects, but stringValue stays null until
        /// assigned.
        /// </summary>
        public struct PreviousValue
        {
            private bool m_initialized;
            private PreviousValueType m_valueType;
            private QSEQ_TestRecord_Schema.SectionsSectionSegmentGroupID m_segGrpID;
            private QSEQ_TestRecord_Schema.QSEQTestRecordSegmentGroupSegmentAlgorithmAttribute m_attribute;
            private string m_stringValue;
            private void Initialize()
            {
                if (!m_initialized)
                {
                    m_initialized = true;
                    m_valueType = PreviousValueType.Attribute;
                    m_segGrpID = new QSEQ_TestRecord_Schema.SectionsSectionSegmentGroupID();
                    m_attribute = new QSEQ_TestRecord_Schema.QSEQTestRecordSegmentGroupSegmentAlgorithmAttribute();
                }
            }
            public PreviousValueType valueType
            {
                get { Initialize(); return m_valueType; }
                set { Initialize(); m_valueType = value; }
            }
            public QSEQ_TestRecord_Schema.SectionsSectionSegmentGroupID segGrpID
            {
                get { Initialize(); return m_segGrpID; }
                set { Initialize(); m_segGrpID = value; }
            }
            public QSEQ_TestRecord_Schema.QSEQTestRecordSegmentGroupSegmentAlgorithmAttribute attribute
            {
                get { Initialize(); return m_attribute; }
                set { Initialize(); m_attribute = value; }
            }
            public string stringValue
            {
                get { Initialize(); return m_stringValue; }
                set { Initialize(); m_stringValue = value; }
            }
        }

        /// <summary>
        /// Plain fields with no lazy initialization. SetTimeProfile reads Band.value from the first
        /// entry of m_carrierValue to choose TDD or FDD.
        /// </summary>
        public struct CarrierValue
        {
                public QSEQ_TestRecord_Schema.EnabledValue Band;
                public QSEQ_TestRecord_Schema.EnabledValue SubBand;
                public QSEQ_TestRecord_Schema.EnabledValue SubBandRange;
                public QSEQ_TestRecord_Schema.EnabledValue RxChains;
                public QSEQ_TestRecord_Schema.EnabledValue PowerClassOverride;
                public QSEQ_TestRecord_Schema.EnabledValue IsUplinkActive;
                public QSEQ_TestRecord_Schema.EnabledValue IntraAssocCarrier;
                public QSEQ_TestRecord_Schema.EnabledValue IsContCarrier;
        }
        #endregion
        #region Enum
        /// <summary>
        /// POWERCLASS1 to POWERCLASS3 take 1, 2 and 3 implicitly after NoOverride; no member has
        /// value 4, and 5 and 6 are set explicitly.
        /// </summary>
        public enum OverrideUEPowerClass
        {
            NoOverride = 0,
            POWERCLASS1,
            POWERCLASS2,
            POWERCLASS3,
            POWERCLASS5 = 5,
            POWERCLASS6 = 6
        }
        public enum OverrideSelfTestMode
        {
            NoOverride = 0,
            SelfTestOnly,
            SelfTestPlusTestEquipment,
            TestEquipmentOnly
        }
        public enum PreviousValueType
        {
            Attribute,
            SegGrpID,

        }

        public enum RxTriggerUsage
        {
            Supplementary,
            Mandatory
        }

        #endregion
        private bool m_bComparePrevoius = true;
        private Dictionary<string, int> m_loopIDNumValues = new Dictionary<string, int>();
        private Dictionary<string, int> m_loopIDIteration = new Dictionary<string, int>();
        /// <summary>
        /// Both carrier counters start at 1, so GetRepeatCount adds no extra algorithm copies until
        /// one is raised. SetTimeProfile uses them to build carrier-aggregation keys such as
        /// "1ULCA,2DLCA".
        /// </summary>
        private int m_dlCarriers = 1;
        private int m_ulCarriers = 1;
        /// <summary>
        /// SetTimeProfile treats exactly one entry as a single carrier. Any other count, including
        /// zero, takes the carrier-aggregation branch.
        /// </summary>
        private List<CarrierValue> m_carrierValue = new List<CarrierValue>();
        private List<QSEQ_TestRecord_Schema.HandoverAbstractValue> m_handoverAbstractValue = new List<QSEQ_TestRecord_Schema.HandoverAbstractValue>();
        private List<QSEQ_TestRecord_Schema.MeasureAbstractValue> m_measureAbstractValue = new List<QSEQ_TestRecord_Schema.MeasureAbstractValue>();
        private List<QSEQ_TestRecord_Schema.LimitPerBandValue> m_LimitPerBand = new List<QSEQ_TestRecord_Schema.LimitPerBandValue>();
        private List<QSEQ_TestRecord_Schema.PathAbstractValue> m_PathAbstractValue = new List<QSEQ_TestRecord_Schema.PathAbstractValue>();
        private Dictionary<QSEQ_TestRecord_Schema.TechName, List<SequenceDescription>> m_seqDictionary = new Dictionary<QSEQ_TestRecord_Schema.TechName, List<SequenceDescription>>();
        /// <summary>
        /// Keyed by the AllPathBand struct, whose default value equality compares Band and
        /// SubBandType. Two keys with the same band and sub-band therefore map to the same list.
        /// </summary>
        private Dictionary<AllPathBand, List<string>> m_TestedTxPath = new Dictionary<AllPathBand, List<string>>();

        public struct AllPathBand
        {
            public decimal Band;
            public QSEQ_TestRecord_Schema.SubBand SubBandType;
        }

        /// <summary>
        /// Carrier 0 gives "PCC" and any other index gives "SCC" plus the number; for example, 2
        /// gives "SCC2".
        /// </summary>
        private string SetCarrierString(int carrier)
        {
            string carrierString = "PCC";
            if (carrier != 0)
            {
                carrierString = "SCC" + carrier;
            }
            return carrierString;
        }

        #region TestRecordInterface_Methods
        /// <summary>
        /// Builds only the shape of the output sequence, leaving values empty. There is one
        /// AlgorithmSegment per source segment, each with a single device group named "1". Each
        /// source algorithm gets (repeat count + 1) slots, and each slot holds blank attribute
        /// objects, one per source attribute.
        /// </summary>
        private void InitializeSequenceObject(QSEQ_TestRecord_Schema.QSEQTestRecordSegmentGroup segmentGroup, out QSEQ_Sequence_Schema.Sequence sequenceObj)
        {
            sequenceObj = new QSEQ_Sequence_Schema.Sequence();
            sequenceObj.AlgorithmSegment = new QSEQ_Sequence_Schema.SequenceAlgorithmSegment[segmentGroup.Segments.Length];
            for (int segIter = 0; segIter < segmentGroup.Segments.Length; ++segIter)
            {
                sequenceObj.AlgorithmSegment[segIter] = new QSEQ_Sequence_Schema.SequenceAlgorithmSegment();
                sequenceObj.AlgorithmSegment[segIter].DeviceGroup = new QSEQ_Sequence_Schema.SequenceAlgorithmSegmentDeviceGroup[1];
                sequenceObj.AlgorithmSegment[segIter].DeviceGroup[0] = new QSEQ_Sequence_Schema.SequenceAlgorithmSegmentDeviceGroup();
                sequenceObj.AlgorithmSegment[segIter].DeviceGroup[0].name = "1";

                int algorithmArrayLength = segmentGroup.Segments[segIter].Algorithms.Length;
                // Starts at one slot per algorithm and adds the extra copies. For example, three
                // algorithms, one of which repeats for dlCarriers with m_dlCarriers = 3, need 3 +
                // 2 = 5 slots.
                int algoArraySizeNeeded = algorithmArrayLength;

                for (int i = 0; i < algorithmArrayLength; ++i)
                {
                    algoArraySizeNeeded += GetRepeatCount<QSEQ_TestRecord_Schema.QSEQTestRecordSegmentGroupSegmentAlgorithm>(segmentGroup.Segments[segIter].Algorithms[i]);
                }

                sequenceObj.AlgorithmSegment[segIter].DeviceGroup[0].Algorithm = new QSEQ_Sequence_Schema.SequenceAlgorithmSegmentDeviceGroupAlgorithm[algoArraySizeNeeded];
                int algoIter = 0;
                for (int i = 0; i < algorithmArrayLength; ++i)
                {
                    int repeatCount = GetRepeatCount<QSEQ_TestRecord_Schema.QSEQTestRecordSegmentGroupSegmentAlgorithm>(segmentGroup.Segments[segIter].Algorithms[i]);
                    // Uses <= so each algorithm is written repeatCount + 1 times, matching the
                    // sizing loop above. Both loops call GetRepeatCount, so the carrier counters
                    // must not change between them or algoIter will run past or short of the
                    // array.
                    for (int repeatIndex = 0; repeatIndex <= repeatCount; ++repeatIndex)
                    {
                        sequenceObj.AlgorithmSegment[segIter].DeviceGroup[0].Algorithm[algoIter] = new QSEQ_Sequence_Schema.SequenceAlgorithmSegmentDeviceGroupAlgorithm();
                        int attribArraySize = segmentGroup.Segments[segIter].Algorithms[i].Attributes.Length;
                        sequenceObj.AlgorithmSegment[segIter].DeviceGroup[0].Algorithm[algoIter].Attribute = new QSEQ_Sequence_Schema.SequenceAlgorithmSegmentDeviceGroupAlgorithmAttribute[attribArraySize];
                        for (int j = 0; j < attribArraySize; ++j)
                        {
                            sequenceObj.AlgorithmSegment[segIter].DeviceGroup[0].Algorithm[algoIter].Attribute[j] = new QSEQ_Sequence_Schema.SequenceAlgorithmSegmentDeviceGroupAlgorithmAttribute();
                        }
                        ++algoIter;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the number of extra copies needed, which is the carrier count minus one, for a
        /// section or algorithm whose repeatForEach is specified as dlCarriers or ulCarriers. Any
        /// other type, a null container (which fails both is tests), an unspecified repeatForEach
        /// or any other enum value returns 0.
        /// </summary>
        private int GetRepeatCount<T>(T container)
        {
            string repeatForEachType = "";

            if (container is QSEQ_TestRecord_Schema.SectionsSection)
            {
                QSEQ_TestRecord_Schema.SectionsSection section = (QSEQ_TestRecord_Schema.SectionsSection)Convert.ChangeType(container, typeof(QSEQ_TestRecord_Schema.SectionsSection));
                if (section == null)
                    return 0;
                if (section.repeatForEachSpecified)
                    repeatForEachType = section.repeatForEach.ToString();
            }
            else if (container is QSEQ_TestRecord_Schema.QSEQTestRecordSegmentGroupSegmentAlgorithm)
            {
                QSEQ_TestRecord_Schema.QSEQTestRecordSegmentGroupSegmentAlgorithm algorithm = 
                    (QSEQ_TestRecord_Schema.QSEQTestRecordSegmentGroupSegmentAlgorithm)Convert.ChangeType(container, typeof(QSEQ_TestRecord_Schema.QSEQTestRecordSegmentGroupSegmentAlgorithm));
                if (algorithm == null)
                    return 0;
                if (algorithm.repeatForEachSpecified)
                    repeatForEachType = algorithm.repeatForEach.ToString();
            }
            else
                return 0;

            // The enum was turned into its name above and is parsed back here, so only names
            // defined in RepeatForEach can reach Enum.Parse.
            if (repeatForEachType != "")
            {
                QSEQ_TestRecord_Schema.RepeatForEach repeatForEachEnum = (QSEQ_TestRecord_Schema.RepeatForEach)Enum.Parse(typeof(QSEQ_TestRecord_Schema.RepeatForEach), repeatForEachType);

                switch (repeatForEachEnum)
                {
                    case QSEQ_TestRecord_Schema.RepeatForEach.dlCarriers:
                        return m_dlCarriers - 1;
                    case QSEQ_TestRecord_Schema.RepeatForEach.ulCarriers:
                        return m_ulCarriers - 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Appends band, downlink-class and uplink-class lists to the description, with ";" between
        /// entries. Bands 1 and 3 with downlink classes A and A and uplink classes A and "-" give
        /// "_B1;B3_dlA;A+ulA". Uplink entries equal to "-" are skipped, and if every entry is "-"
        /// only "+" follows the downlink part. The dlBWClass and ulBWClass arrays are indexed by
        /// the band position, so they need at least as many entries as number.
        /// </summary>
        private static void GetCaSeqList(QSEQ_TestRecord_Schema.QSEQTestRecordTestPlanTechSequence currTechSeq, int seqBandIndex, ref SequenceDescription algoSeq)
        {
            string SingleBandDescription = null;
            string BandDlBWClass = null;
            string BandUlBwClass = null;

            for (int bandIter = 0; bandIter < currTechSeq.Band[seqBandIndex].number.Length; ++bandIter)
            {
                if (SingleBandDescription == null)
                {
                    SingleBandDescription = "_B" + currTechSeq.Band[seqBandIndex].number[bandIter].ToString();
                }
                else
                {
                    SingleBandDescription = SingleBandDescription + ";B" + currTechSeq.Band[seqBandIndex].number[bandIter].ToString();
                }

                if (BandDlBWClass == null)
                {
                    BandDlBWClass = "_dl" + currTechSeq.Band[seqBandIndex].dlBWClass[bandIter].ToString();
                }
                else
                {
                    BandDlBWClass = BandDlBWClass + ";" + currTechSeq.Band[seqBandIndex].dlBWClass[bandIter].ToString();
                }

                if ((BandUlBwClass == null) && (currTechSeq.Band[seqBandIndex].ulBWClass[bandIter].ToString() != "-"))
                {
                    BandUlBwClass = "ul" + currTechSeq.Band[seqBandIndex].ulBWClass[bandIter].ToString();
                }
                else
                {
                    if ((BandUlBwClass != null) && (currTechSeq.Band[seqBandIndex].ulBWClass[bandIter].ToString() != "-"))
                    {
                        BandUlBwClass = BandUlBwClass + ";" + currTechSeq.Band[seqBandIndex].ulBWClass[bandIter].ToString();
                    }
                }
            }
            algoSeq.description += SingleBandDescription + BandDlBWClass + "+" + BandUlBwClass;
        }
        /// <summary>
        /// The highest enabled receive option wins: HORXD gives "4", otherwise RX1 gives "2",
        /// otherwise RX0 gives "1", and none gives "0".
        /// </summary>
        private static string GetRxChainString(QSEQ_Config_Schema.QSEQConfigProductTechBand configBand)
        {
            if (configBand.HORXD) return "4";
            if (configBand.RX1) return "2";
            if (configBand.RX0) return "1";
            return "0";
        }
        /// <summary>
        /// Works out a techType key, finds the current tech in the first time-profile
        /// configuration, and checks its enabled match attribute sets in order. The first set that
        /// matches any algorithm gets to overwrite the segment-duration attribute of the first
        /// MEASURE algorithm. The method returns false only when the tech entry is missing; it
        /// returns true even when nothing was replaced.
        /// </summary>
        private bool SetTimeProfile(QSEQ_Sequence_Schema.SequenceAlgorithmSegmentDeviceGroupAlgorithm[] currAlgorithms, ref string logOut)
        {
            // Refined search, look for Tech Type settings
            QSEQ_TimeProfile_Schema.QSEQTimeProfileConfiguration timeProfileConfig = m_timeProfileObj.Configurations[0];

            string techType = "";
            // For a single LTE carrier, bands 33 to 64 count as TDD, so band 41 is TDD and band 7
            // is FDD. For a single NR carrier, bands 34 to 51 and 77 to 79 are TDD. With one
            // uplink and two downlink carriers the key becomes "1ULCA,2DLCA".
            if (m_currTech == QSEQ_TestRecord_Schema.TechName.LTE)
            {
                  if(m_carrierValue.Count == 1)
                  {
                        if ((Convert.ToInt32(m_carrierValue[0].Band.value) > 32) && (Convert.ToInt32(m_carrierValue[0].Band.value) < 65))
                        {
                            techType = "TDD";
                        }
                        else
                        {
                            techType = "FDD";
                        }
                  }
                  else
                  {
          			techType = m_ulCarriers.ToString() + "ULCA," + m_dlCarriers.ToString() + "DLCA";
                  }
            }
            else if(m_currTech == QSEQ_TestRecord_Schema.TechName.NRFR1)
            {
                if(m_carrierValue.Count == 1)
                {
                    if ((Convert.ToInt32(m_carrierValue[0].Band.value) >= 34 && Convert.ToInt32(m_carrierValue[0].Band.value) <= 51) 
                        || (Convert.ToInt32(m_carrierValue[0].Band.value) >= 77 && Convert.ToInt32(m_carrierValue[0].Band.value) <= 79))
                    {
                        techType = "TDD";
                    }
                    else
                    {
                        techType = "FDD";
                    }
                }
                else
                {
                    techType = m_ulCarriers.ToString() + "ULCA," + m_dlCarriers.ToString() + "DLCA";
                }
            }
            
            else
            {
                // Technologies other than LTE and NRFR1 use the current test mode's name as the
                // key.
                techType = m_currTestMode.ToString();
            }

            QSEQ_TimeProfile_Schema.QSEQTimeProfileConfigurationTech currTech = timeProfileConfig.Tech.ToList().Find(item => item.name == m_currTech.ToString());
            if (currTech == null)
            {
                logOut = "Cannot find tech [" + m_currTech.ToString() + "]. Please check the time profile configuration file.";
                return false;
            }

            foreach (QSEQ_TimeProfile_Schema.QSEQTimeProfileConfigurationTechMatchAttributeSet currAttributeSet in currTech.MatchAttributeSets)
            {
                if (currAttributeSet.enabled)
                {
                    // matching is reset once per set, not once per algorithm. A set without
                    // InclusiveAttributes therefore never matches, because the exclusive check
                    // only runs after an inclusive match.
                    bool matching = false;
                    foreach (QSEQ_Sequence_Schema.SequenceAlgorithmSegmentDeviceGroupAlgorithm currAlgo in currAlgorithms)
                    {
                        if (currAttributeSet.InclusiveAttributes != null)
                        {
                            matching = IsInclusiveMatch(currAlgo, currAttributeSet.InclusiveAttributes);
                        }
                        if (matching && currAttributeSet.ExclusiveAttributes != null)
                        {
                            matching = IsNotExclusiveMatch(currAlgo, currAttributeSet.ExclusiveAttributes);
                        }

                        if (matching)
                        {
                            break;
                        }
                    }

                    // Every break inside this block leaves the loop over attribute sets. Once a
                    // set matches, later sets are not tried, even if the MEASURE algorithm, its
                    // duration attribute or a suitable replacement is missing.
                    if (matching)
                    {
                        QSEQ_Sequence_Schema.SequenceAlgorithmSegmentDeviceGroupAlgorithm currMeasureAlgo = currAlgorithms.ToList().Find(algo => algo.name.Contains("MEASURE"));
                        if (currMeasureAlgo == null)
                        {
                            break;
                        }
                        QSEQ_Sequence_Schema.SequenceAlgorithmSegmentDeviceGroupAlgorithmAttribute segmentDurationAttribute = 
                            currMeasureAlgo.Attribute.ToList().Find(item => item.name.Contains(g_SegmentDuration_ms));

                        if (segmentDurationAttribute == null)
                        {
                            break;
                        }
                        QSEQ_TimeProfile_Schema.QSEQTimeProfileConfigurationTechMatchAttributeSetSegmentDuration_ms segmentDuration;

                        // A single replacement entry applies whatever the techType. Otherwise the
                        // entry whose techType equals the key exactly is used; an empty array or
                        // no match gives null.
                        if (currAttributeSet.ReplaceSegmentDuration.Length == 1)
                        {
                            segmentDuration = currAttributeSet.ReplaceSegmentDuration.First();
                        }
                        else
                        {
                            segmentDuration = currAttributeSet.ReplaceSegmentDuration.ToList().Find(item => item.techType == techType);
                        }
                        if (segmentDuration == null)
                        {
                            break;
                        }
                        segmentDurationAttribute.Value = segmentDuration.Value;
                        break; // found a match, stop going through the match attribute sets
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sums carriers per class: A = 1, B or C = 2, D = 3, E = 4, F = 5, I = 8; anything else,
        /// such as "-", adds 0. For example, {C, A} gives 3. A null list or a total of zero returns
        /// 1, so callers always get at least one carrier. Matching uses ToString, so enum values
        /// like DLBWClass and plain strings both work.
        /// </summary>
        private static int GetNumCarriers<T>(T[] bwClassList)
        {
            int numCarriers = 0;
            if (bwClassList != null)
            {
                foreach (T bwClass in bwClassList)
                {
                    switch (bwClass.ToString())
                    {
                        case "A":
                            ++numCarriers;
                            break;
                        case "B":
                        case "C":
                            numCarriers += 2;
                            break;
                        case "D":
                            numCarriers += 3;
                            break;
                        case "E":
                            numCarriers += 4;
                            break;
                        case "F":
                            numCarriers += 5;
                            break;
                        case "I":
                            numCarriers += 8;
                            break;
                        default:
                            break;
                    }
                }
            }
            return (numCarriers == 0) ? 1 : numCarriers;
        }

        /// <summary>
        /// BackUpObjByXML is to back up a given duplication object by using serialization and deserialization
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns>It's a type T object</returns>
        public static T BackUpObjByXML<T>(T obj)
        {
            // Deep-copies by serializing to memory with XmlSerializer and reading the result back.
            // Only what XmlSerializer writes, meaning public read/write fields and properties,
            // survives the copy, and T must be XML-serializable or the serializer throws.
            object retval;
            using (MemoryStream memStr = new MemoryStream())
            {
                XmlSerializer xs = new XmlSerializer(typeof(T));
                xs.Serialize(memStr, obj);
                memStr.Seek(0, SeekOrigin.Begin);
                retval = xs.Deserialize(memStr);
                memStr.Close();
            }
            return (T)retval;
        }

        /// <summary>
        /// IsIllegalHexadecimal checks if input string contains any hexadecimal character which is A-F a-f 0-9
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool IsIllegalHexadecimal(string input)
        {
            // Regex.IsMatch succeeds if PATTERN matches anywhere in input, unless the pattern
            // itself is anchored. A null input throws ArgumentNullException.
            return Regex.IsMatch(input, PATTERN);
        }

        /// <summary>
        /// To avoid crash condition when tet is trying to write sequence file to the sharedfolder bby multiple threads
        /// </summary>
        private static Mutex writeFileToDiskMutex = new System.Threading.Mutex(
  false, "WRITE_SEQUENCE_FILE_MUTEX");

        #endregion
    }

}
