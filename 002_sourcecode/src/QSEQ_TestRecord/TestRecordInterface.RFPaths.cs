/*
 * Works out per-band RF path settings for test sequences from a loaded path configuration, and
 * regenerates sequences from the test plan. GetMaxNumOfRfPath tells the caller how many path
 * indices a sequence can iterate. SetPathAbstractConfig is then called with one band and one path
 * index at a time. It fills m_PathAbstractValue with device, path index, signal path, antenna
 * switch path, PLL id and antenna number settings. It also updates m_TestedTxPath and
 * m_AllPathTxTestEnabled, which persist across calls. GenerateSequencesByFilterBand temporarily
 * disables unlisted bands and restores the plan from an XML copy afterwards. The remaining helpers
 * expand carrier-aggregation entries into parallel lists and deserialize XML files into typed
 * objects.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;


using QSEQ_RFpaths_Schema;
using QSEQ_Config_Schema;
using QSEQ_TestRecord_Schema;


namespace QSEQ_TestRecord
{
    public partial class TestRecordInterface
    {
        /// <summary>
        /// Returns the largest filtered path count over the sequence's enabled bands that this
        /// tech's path configuration knows. For an SRS trigger, every path whose MeasureType is not
        /// Rx is counted. For an Rx trigger, only Rx paths are counted. Any other trigger type
        /// contributes nothing. Example: two matching bands with 3 and 5 non-Rx paths under SRS
        /// give 5. m_isAllPathSupportedinSeq ends true only when the tech name matched and at least
        /// one enabled band matched.
        /// </summary>
        private int GetMaxNumOfRfPath(QSEQTestRecordTestPlanTech currTech, QSEQTestRecordTestPlanTechSequence currTechSeq)
        {
            int maxNumofRfPath = 0;
            // Reset first so every early return below, including the no-config-file case, leaves
            // the flag false.
            m_isAllPathSupportedinSeq = false;   

            //filter non-path tests
            if (currTechSeq.testMode==TestModeType.Coex)
            {
                m_isAllPathSupportedinSeq = false;   
                return 0;
            }   

            if (m_usePathConfigFile)
            {
                // Only the first RFPathConfiguration entry is consulted, and null tech entries are
                // dropped before the name lookup so Find does not dereference them.
                List<QSEQTestRFpathRFPathConfigurationTech> currTechList = m_PathConfigObj.RFPathConfiguration[0].Tech.ToList();
                currTechList.RemoveAll(s => s == null);

                // Bands are matched as strings: the first element of each enabled band's number
                // array is converted with ToString and compared against the configuration band's
                // number text.
                List<string> enabledBandList = currTechSeq.Band.Where(x => x.enabled == true).Select(y => y.number.FirstOrDefault().ToString()).ToList();
                if (enabledBandList.Count == 0)
                    return 0;

                // Tech lookup compares the configuration tech name with the plan tech's name
                // rendered through ToString, so both must spell the same text exactly.
                QSEQTestRFpathRFPathConfigurationTech currTechRFPath = currTechList.Find(item => item.name.Equals(currTech.name.ToString()));
                if (currTechRFPath != null)
                {
                    // Each configuration band whose number is among the enabled bands is kept, so
                    // a band number listed several times (for example once per subband) is counted
                    // once per entry.
                    List<QSEQTestRFpathRFPathConfigurationTechBand> currTechBandList = currTechRFPath.Band.Where(x => enabledBandList.Contains(x.number)).ToList();
                    if (currTechBandList.Count == 0)
                        return 0;
                    if (enabledBandList.Count == 0)
                        return 0;
                    List<int> maxNumofPathList = new List<int>();
                    foreach(QSEQTestRFpathRFPathConfigurationTechBand item in currTechBandList)
                    {                        
                        // Entries whose num_of_filtered_paths converts to zero are ignored
                        // entirely and add no count to the list.
                        if (Convert.ToInt32(item.num_of_filtered_paths)!=0)
                        {
                            //configure to tx tests
                            if (currTechSeq.triggerType == TriggerType.SRS)
                            {
                                List<QSEQTestRFpathRFPathConfigurationTechBandPath> currTechBandPathList = item.Path.Where(x => x.MeasureType!= MeasureTypeEnum.Rx).ToList();
                                maxNumofPathList.Add(currTechBandPathList.Count);
                            }
                            //configure to rx tests
                            else if (currTechSeq.triggerType == TriggerType.Rx)
                            {
                                List<QSEQTestRFpathRFPathConfigurationTechBandPath> currTechBandPathList = item.Path.Where(x => x.MeasureType == MeasureTypeEnum.Rx).ToList();
                                maxNumofPathList.Add(currTechBandPathList.Count);
                            }
                        }                        
                    }
                    // DefaultIfEmpty(0) keeps Max from throwing when no entry added a count, for
                    // example when every filtered count is zero or the trigger is neither SRS nor
                    // Rx. The result is then 0 while the flag below is still set true.
                    maxNumofRfPath= maxNumofPathList.DefaultIfEmpty(0).Max();
                    m_isAllPathSupportedinSeq = true;
                }
            }

            return maxNumofRfPath;
        }

        /// <summary>
        /// Builds the path settings for one plan band at one path index. The index counts into the
        /// same SRS/Rx-filtered path list that GetMaxNumOfRfPath measures, so valid values run from
        /// 0 to that maximum minus one. It clears m_PathAbstractValue and the per-band flag first.
        /// The flag ends reflecting the last configuration entry processed. The method also writes
        /// currBand.rxChains[0], so it changes the plan band it is given.
        /// </summary>
        private void SetPathAbstractConfig(QSEQTestRecordTestPlanTech currTech, QSEQTestRecordTestPlanTechSequenceBand currBand, QSEQTestRecordTestPlanTechSequence currTechSeq, int Path_Index)
        {
            m_PathAbstractValue.Clear();
            m_isAllPathSupportedOnCurrentBand = false;

            //add non-path config set-up
            if (currTechSeq.testMode == TestModeType.Coex)
                return;

            // Without a path configuration file, the list stays empty and the band flag stays
            // false.
            if (m_usePathConfigFile)
            {
                List<QSEQTestRFpathRFPathConfigurationTech> currTechList = m_PathConfigObj.RFPathConfiguration[0].Tech.ToList();
                currTechList.RemoveAll(s => s == null);                
                QSEQTestRFpathRFPathConfigurationTech currTechRFPath = currTechList.Find(item => item.name.Equals(currTech.name.ToString()));

                // A matched tech whose numberofbands converts to zero is treated as having no
                // paths.
                if (currTechRFPath != null && System.Convert.ToInt32(currTechRFPath.numberofbands) != 0)
                {
                    List<QSEQTestRFpathRFPathConfigurationTechBand> currTechBandList = currTechRFPath.Band.ToList();

                    // Subband codes used by the path configuration: A maps to "0", B to "1", C to
                    // "2". A missing subband or any other value falls back to "0", the same code
                    // as A.
                    string PathSubBandString = "0";
                    if (currBand.subBand != null)
                    {
                        switch ((currBand.subBand)[0])
                        {
                            case SubBand.A:
                                PathSubBandString = "0";
                                break;
                            case SubBand.B:
                                PathSubBandString = "1";
                                break;
                            case SubBand.C:
                                PathSubBandString = "2";
                                break;
                            default:
                                PathSubBandString = "0";
                                break;
                        }
                    }
                    // Both band number and subband code must match. Several configuration entries
                    // can match, and each adds its own PathAbstractValue to m_PathAbstractValue.
                    List<QSEQTestRFpathRFPathConfigurationTechBand> currTechBand = currTechBandList.FindAll(item => item.number.Equals(currBand.number[0].ToString()) && item.band_subband.Equals(PathSubBandString));

                    if (currTechBand.Count != 0)
                    {
                        foreach (QSEQTestRFpathRFPathConfigurationTechBand item in currTechBand)
                        {
                            if (Convert.ToInt32(item.num_of_filtered_paths)!=0)
                            {
                                // Starts empty so that a trigger type other than SRS or Rx gives a
                                // count of zero and takes the unsupported branch below.
                                List<QSEQTestRFpathRFPathConfigurationTechBandPath> currTechBandPathList = new List<QSEQTestRFpathRFPathConfigurationTechBandPath>();
                             
                                //configure to Tx tests
                                if (currTechSeq.triggerType == TriggerType.SRS)
                                {

                                    currTechBandPathList = item.Path.Where(x => x.MeasureType != MeasureTypeEnum.Rx).ToList();
                                }
                                //configure to Rx tests
                                else if (currTechSeq.triggerType == TriggerType.Rx)
                                {
                                    currTechBandPathList = item.Path.Where(x => x.MeasureType == MeasureTypeEnum.Rx).ToList();
                                }

                                int maxNumOfPath =currTechBandPathList.Count();
                                if (maxNumOfPath != 0)
                                {
                                    // Example: two filtered paths and Path_Index 2 means this band
                                    // cannot serve that index, so nothing is added for this entry.
                                    if (Path_Index >= maxNumOfPath)
                                    {
                                        m_isAllPathSupportedOnCurrentBand = false;                                        
                                    }
                                    else
                                    {   
                                        QSEQTestRFpathRFPathConfigurationTechBandPath currConfigPath = currTechBandPathList[Path_Index];
                                        if (currTechSeq.triggerType == TriggerType.SRS)
                                        {
                                            // For Tx tests, a path without a TxPath_Index is
                                            // skipped before anything is added or recorded. The
                                            // flag stays false unless a later matching entry
                                            // succeeds.
                                            if (currConfigPath.TxPath_Index== null)
                                            {
                                                m_isAllPathSupportedOnCurrentBand = false;
                                                continue;
                                            }
                                        }


                                        PathAbstractValue setPathAbs = new PathAbstractValue();
                                        // Every generated entry carries
                                        // UseRecommendedRadioAllocation enabled with value "0".
                                        setPathAbs.UseRecommendedRadioAllocation.enabled = true;
                                        setPathAbs.UseRecommendedRadioAllocation.value = "0";

                                        // Each chain group (Tx, Rx0, Rx1, Rx2, Rx3) is enabled as
                                        // a unit of six fields only when its path index is
                                        // present. Otherwise all six are disabled and their values
                                        // are not assigned.
                                        if (currConfigPath.TxPath_Index != null)
                                        {
                                            setPathAbs.TxDevice.enabled = true;
                                            setPathAbs.TxDevice.value = currConfigPath.Tx_rfmDevice;
                                            setPathAbs.TxPathIndex.enabled = true;
                                            setPathAbs.TxPathIndex.value = currConfigPath.TxPath_Index;
                                            setPathAbs.TxSignalPath.enabled = true;
                                            setPathAbs.TxSignalPath.value = currConfigPath.Tx_sigPath;
                                            setPathAbs.TxAntPath.enabled = true;
                                            setPathAbs.TxAntPath.value = currConfigPath.Tx_antennaSwitchPath;
                                            setPathAbs.TxPllId.enabled = true;
                                            setPathAbs.TxPllId.value = currConfigPath.Tx_pllId;
                                            setPathAbs.TxAntNum.enabled = true;
                                            setPathAbs.TxAntNum.value = currConfigPath.Tx_antennaNumber;
                                        }
                                        else
                                        {
                                            setPathAbs.TxDevice.enabled = false;
                                            setPathAbs.TxPathIndex.enabled = false;
                                            setPathAbs.TxSignalPath.enabled = false;
                                            setPathAbs.TxAntPath.enabled = false;
                                            setPathAbs.TxPllId.enabled = false;
                                            setPathAbs.TxAntNum.enabled = false;
                                        }

                                        if (currConfigPath.Rx0Path_Index != null)
                                        {
                                            setPathAbs.Rx0Device.enabled = true;
                                            setPathAbs.Rx0Device.value = currConfigPath.Rx0_rfmDevice;
                                            setPathAbs.Rx0PathIndex.enabled = true;
                                            setPathAbs.Rx0PathIndex.value = currConfigPath.Rx0Path_Index;
                                            setPathAbs.Rx0SignalPath.enabled = true;
                                            setPathAbs.Rx0SignalPath.value = currConfigPath.Rx0_sigPath;
                                            setPathAbs.Rx0AntPath.enabled = true;
                                            setPathAbs.Rx0AntPath.value = currConfigPath.Rx0_antennaSwitchPath;
                                            setPathAbs.Rx0PllId.enabled = true;
                                            setPathAbs.Rx0PllId.value = currConfigPath.Rx0_pllId;
                                            setPathAbs.Rx0AntNum.enabled = true;
                                            setPathAbs.Rx0AntNum.value = currConfigPath.Rx0_antennaNumber;

                                            // rxChains[0] is overwritten by each present Rx chain
                                            // in the order Rx0, Rx1, Rx3, so the last present one
                                            // wins; Rx2 leaves it unchanged. Examples: Rx0 and Rx1
                                            // present give Item2, Rx3 present gives Item4, and
                                            // only Rx0 present gives Item1. The band must already
                                            // hold at least one rxChains element.
                                            currBand.rxChains[0] = RxChains.Item1;
                                        }
                                        else
                                        {
                                            setPathAbs.Rx0Device.enabled = false;
                                            setPathAbs.Rx0PathIndex.enabled = false;
                                            setPathAbs.Rx0SignalPath.enabled = false;
                                            setPathAbs.Rx0AntPath.enabled = false;
                                            setPathAbs.Rx0PllId.enabled = false;
                                            setPathAbs.Rx0AntNum.enabled = false;
                                        }

                                        if (currConfigPath.Rx1Path_Index != null)
                                        {
                                            setPathAbs.Rx1Device.enabled = true;
                                            setPathAbs.Rx1Device.value = currConfigPath.Rx1_rfmDevice;
                                            setPathAbs.Rx1PathIndex.enabled = true;
                                            setPathAbs.Rx1PathIndex.value = currConfigPath.Rx1Path_Index;
                                            setPathAbs.Rx1SignalPath.enabled = true;
                                            setPathAbs.Rx1SignalPath.value = currConfigPath.Rx1_sigPath;
                                            setPathAbs.Rx1AntPath.enabled = true;
                                            setPathAbs.Rx1AntPath.value = currConfigPath.Rx1_antennaSwitchPath;
                                            setPathAbs.Rx1PllId.enabled = true;
                                            setPathAbs.Rx1PllId.value = currConfigPath.Rx1_pllId;
                                            setPathAbs.Rx1AntNum.enabled = true;
                                            setPathAbs.Rx1AntNum.value = currConfigPath.Rx1_antennaNumber;

                                            currBand.rxChains[0] = RxChains.Item2;
                                        }
                                        else
                                        {
                                            setPathAbs.Rx1Device.enabled = false;
                                            setPathAbs.Rx1PathIndex.enabled = false;
                                            setPathAbs.Rx1SignalPath.enabled = false;
                                            setPathAbs.Rx1AntPath.enabled = false;
                                            setPathAbs.Rx1PllId.enabled = false;
                                            setPathAbs.Rx1AntNum.enabled = false;
                                        }

                                        if (currConfigPath.Rx2Path_Index != null)
                                        {
                                            setPathAbs.Rx2Device.enabled = true;
                                            setPathAbs.Rx2PathIndex.enabled = true;
                                            setPathAbs.Rx2PathIndex.value = currConfigPath.Rx2Path_Index;
                                            setPathAbs.Rx2Device.value = currConfigPath.Rx2_rfmDevice;
                                            setPathAbs.Rx2SignalPath.enabled = true;
                                            setPathAbs.Rx2SignalPath.value = currConfigPath.Rx2_sigPath;
                                            setPathAbs.Rx2AntPath.enabled = true;
                                            setPathAbs.Rx2AntPath.value = currConfigPath.Rx2_antennaSwitchPath;
                                            setPathAbs.Rx2PllId.enabled = true;
                                            setPathAbs.Rx2PllId.value = currConfigPath.Rx2_pllId;
                                            setPathAbs.Rx2AntNum.enabled = true;
                                            setPathAbs.Rx2AntNum.value = currConfigPath.Rx2_antennaNumber;
                                                                                     
                                        }
                                        else
                                        {
                                            setPathAbs.Rx2Device.enabled = false;
                                            setPathAbs.Rx2PathIndex.enabled = false;
                                            setPathAbs.Rx2SignalPath.enabled = false;
                                            setPathAbs.Rx2AntPath.enabled = false;
                                            setPathAbs.Rx2PllId.enabled = false;
                                            setPathAbs.Rx2AntNum.enabled = false;
                                        }

                                        if (currConfigPath.Rx3Path_Index != null)
                                        {
                                            setPathAbs.Rx3Device.enabled = true;
                                            setPathAbs.Rx3Device.value = currConfigPath.Rx3_rfmDevice;
                                            setPathAbs.Rx3PathIndex.enabled = true;
                                            setPathAbs.Rx3PathIndex.value = currConfigPath.Rx3Path_Index;
                                            setPathAbs.Rx3SignalPath.enabled = true;
                                            setPathAbs.Rx3SignalPath.value = currConfigPath.Rx3_sigPath;
                                            setPathAbs.Rx3AntPath.enabled = true;
                                            setPathAbs.Rx3AntPath.value = currConfigPath.Rx3_antennaSwitchPath;
                                            setPathAbs.Rx3PllId.enabled = true;
                                            setPathAbs.Rx3PllId.value = currConfigPath.Rx3_pllId;
                                            setPathAbs.Rx3AntNum.enabled = true;
                                            setPathAbs.Rx3AntNum.value = currConfigPath.Rx3_antennaNumber;

                                            currBand.rxChains[0] = RxChains.Item4;
                                        }
                                        else
                                        {
                                            setPathAbs.Rx3Device.enabled = false;
                                            setPathAbs.Rx3PathIndex.enabled = false;
                                            setPathAbs.Rx3SignalPath.enabled = false;
                                            setPathAbs.Rx3AntPath.enabled = false;
                                            setPathAbs.Rx3PllId.enabled = false;
                                            setPathAbs.Rx3AntNum.enabled = false;
                                        }

                                        // The entry is stored and the band marked supported before
                                        // the Tx-path bookkeeping below, so that bookkeeping
                                        // affects only m_AllPathTxTestEnabled.
                                        m_PathAbstractValue.Add(setPathAbs);

                                        m_isAllPathSupportedOnCurrentBand = true;

                                        // The history key uses the band number and the plan
                                        // subband, with FULL when the band has none. This differs
                                        // from the "0" code used above for matching configuration
                                        // entries.
                                        AllPathBand tb = new AllPathBand();
                                        tb.Band =currBand.number[0];
                                        if (currBand.subBand == null)
                                        {
                                            tb.SubBandType= SubBand.FULL;
                                        }
                                        else
                                        {
                                            tb.SubBandType = currBand.subBand[0];
                                        }

                                        // m_AllPathTxTestEnabled is true only the first time a
                                        // TxPath_Index is seen for this band key. Example: two
                                        // calls that both resolve TxPath_Index "3" on the same key
                                        // give true, then false. The history is not cleared in
                                        // this method, so it carries over between calls. Rx paths
                                        // with a null TxPath_Index are recorded and compared as
                                        // null.
                                        if (m_TestedTxPath.ContainsKey(tb))
                                        {
                                            if (m_TestedTxPath[tb].Contains(currConfigPath.TxPath_Index))
                                            {
                                                m_AllPathTxTestEnabled = false;
                                            }
                                            else
                                            {
                                                m_TestedTxPath[tb].Add(currConfigPath.TxPath_Index);
                                                m_AllPathTxTestEnabled = true;
                                            }
                                        }
                                        else
                                        {
                                            m_TestedTxPath.Add(tb, new List<string> { currConfigPath.TxPath_Index });
                                            m_AllPathTxTestEnabled = true;
                                        }
                                    }
                                }
                                else
                                {
                                    m_isAllPathSupportedOnCurrentBand = false;
                                }
                            }                            
                        }
                    }
                }
            }                                                       
        }

        /// <summary>
        /// Returns true only for band numbers 29, 32, 46, 250, 252 and 255; every other number,
        /// including zero and negatives, gives false.
        /// </summary>
        private bool isLTEDLOnlyBand(int BandNum)
        {
            bool isLTEDLOnlyBand = false;
            switch (BandNum)
            {
                case 29:
                case 32:
                case 46:
                case 250:
                case 252:
                case 255:
                    {
                        isLTEDLOnlyBand = true;
                        break;
                    }
                default:
                    {
                        isLTEDLOnlyBand = false;
                        break;
                    }
            }
            return isLTEDLOnlyBand;
        }

        /// <summary>
        /// Rebuilds sequences from the current test plan. m_seqDictionary is emptied first so no
        /// earlier results mix in. Generation stops at the first failing step, leaving that step's
        /// message in logOut. When disk output is turned off, only SetSequences must succeed.
        /// </summary>
        public bool GenerateLatestSequences(ref string logOut)
        {

            m_seqDictionary.Clear();
            if (!SetSequences(ref logOut))
                return false;
            if (m_writeSequenceFilesToDisk && !WriteSequencestoDisk(m_outputSequnceFilePath, ref logOut))
                return false;

            return true;
        }
        
        /// <summary>
        /// Generates sequences for only the listed bands. Outside techs with at most one downlink
        /// carrier, nothing is disabled, so carrier-aggregation techs keep all their bands. The
        /// plan is cloned beforehand and restored afterwards, so disabling bands does not outlast
        /// this call.
        /// </summary>
        public bool GenerateSequencesByFilterBand(string bandString, ref string logOut)
        {
            bool returnVal = true;  

            //store original configure and use it in the end of this function
            QSEQTestRecordTestPlan originalTestPlan = BackUpObjByXML<QSEQTestRecordTestPlan>(m_testPlanObj);

            // Entries are compared as exact strings, so a list written as "3, 7" yields " 7",
            // which matches no band number.
            List<string> FilteredBand = new List<string>(bandString.Split(','));

            //set disable for unused band
            foreach (QSEQTestRecordTestPlanTech currTech in m_testPlanObj.Tech)
            {
                if (currTech.dlCarriers<=1)
                {
                    foreach (QSEQTestRecordTestPlanTechSequence currTechSeq in currTech.Sequence)
                    {
                        if (currTechSeq.Band != null)
                        {
                            foreach (QSEQTestRecordTestPlanTechSequenceBand planBand in currTechSeq.Band)
                            {
                                // Only the first element of a plan band's number array is
                                // compared, and a band with no match is disabled rather than
                                // removed.
                                string matchingBand = FilteredBand.Find(str => str.ToString() == planBand.number.FirstOrDefault().ToString());
                                if (matchingBand == null)
                                    planBand.enabled = false;
                            }
                        }
                    }
                }
            }

            // With returnVal starting true, this is equivalent to taking the generation result
            // directly. The restore below runs whether generation succeeded or failed.
            returnVal &= GenerateLatestSequences(ref logOut);

            //restroe TestPlan
            m_testPlanObj = BackUpObjByXML<QSEQTestRecordTestPlan>(originalTestPlan);

            return returnVal;
        }

        /// <summary>
        /// Fills the helper lists of every carrier-aggregation band combination in the first
        /// product. Four parallel lists get one element per band, in band order, so index i refers
        /// to the same band in each list. The lists are appended to, not cleared, so a second call
        /// on the same object duplicates every entry.
        /// </summary>
        private void SetLteCAConfigLists(ref QSEQConfig configObject)
        {
            if (configObject != null)
            {
                if (configObject.Products.Length>0)
                {
                    // Only Products[0] is read; a product without LTECarrierAggregation leaves the
                    // object unchanged.
                    QSEQConfigProductAggregation[] CAList = configObject.Products[0].LTECarrierAggregation;
                    if (CAList != null)
                    {

                        foreach (QSEQConfigProductAggregation currCAConfig in CAList)
                        {
                            foreach(QSEQConfigProductAggregationBands currBandCommbination in currCAConfig.Bands)
                            {
                                foreach (QSEQConfigProductAggregationBandsBand bands in currBandCommbination.Band)
                                {
                                    currBandCommbination.BandList.Add(bands.number);

                                    // dlMaxAnt maps 1 to Item1, 2 to Item2 and 4 to Item4; any
                                    // other value falls back to Item1. The enum member name is
                                    // what gets stored, for example "Item4" for four antennas.
                                    RxChains currRxChains = RxChains.Item1;
                                    switch (bands.dlMaxAnt)
                                    {
                                        case 1:
                                            currRxChains = RxChains.Item1;
                                            break;
                                        case 2:
                                            currRxChains = RxChains.Item2;
                                            break;
                                        case 4:
                                            currRxChains = RxChains.Item4;
                                            break;
                                        default:
                            currRxChains = RxChains.Item1;
                            break;

                        }
                                    currBandCommbination.RxChainsList.Add(currRxChains.ToString());
                                    currBandCommbination.DLBWClassList.Add(bands.dlbwClass);
                                    // Bands without an active uplink get "x" so the uplink list
                                    // stays the same length as the others. Example: a band with
                                    // ulActive false and dlbwClass "A" adds "A" to the downlink
                                    // list and "x" to the uplink list.
                                    if (bands.ulActive)
                                    {
                                        currBandCommbination.ULBWClassList.Add(bands.ulbwClass);
                                    }
                                    else
                                    {
                                        currBandCommbination.ULBWClassList.Add("x");
                                    }
                                }
                            }                            
                        }

                    }
                }
            }

            
        }

        /// <summary>
        /// Deserializes an XML file into an object of type T with XmlSerializer and reports success
        /// as a bool. A null file name is rejected with a fixed message. Any other failure, such as
        /// a missing file, malformed XML or content not matching T, is caught and described in
        /// logOut with the file name. XmlObject is assigned only after deserialization succeeds, so
        /// on failure it keeps its previous value. logOut is overwritten, not appended to.
        /// </summary>
        private bool LoadFileIntoObject<T>(string fileName,ref T XmlObject,ref string logOut)
        {

            try
            {
                if (fileName == null)
                {
                    logOut = "Cannot pass an empty File Name.\n";                                    
                    return false;
                }

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                using FileStream xmlFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                XmlReader xmlReader = XmlReader.Create(xmlFileStream);

                XmlObject = (T)xmlSerializer.Deserialize(xmlReader);
                xmlFileStream.Close();

                return true;
            }
            catch (Exception ex)
            {
                logOut = "Loading " + fileName + " Error: " + ex.Message;                               
                return false;
            }
        }
    }
}
