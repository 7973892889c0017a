using System;
using System.Collections.Generic;
using System.Linq;
using QSEQ_TestRecord_Schema;
using QSEQ_Sequence_Schema;

namespace QSEQ_TestRecord
{
    /// <summary>
    /// TestRecordInterface.cs: Controls the test sequence with test plans and TacticianScripts.
    /// This class is based of the QSEQ default TestRecordInterface.
    /// </summary>
    public partial class TestRecordInterface
    {
        /// <summary>
        /// Populate local list of carrier values.
        /// </summary>
        /// <param name="currBand">current band objects</param>
        /// <returns>populated list of carrier objects</returns>
        private List<CarrierValue> PopulateCarrierValues(QSEQTestRecordTestPlanTechSequenceBand currBand)
        {
            List<CarrierValue> carrierList = new List<CarrierValue>();
            CarrierValue carrierObj = new CarrierValue();

            // rxChains is indexed alongside number, so it must be at least as long. A non-empty
            // subBand or powerClassOverride must be too, or the indexing below throws.
            for (int bandIter = 0; bandIter < currBand.number.Length; bandIter++)
            {
                carrierObj = new CarrierValue();

                // band
                carrierObj.Band.value = currBand.number[bandIter].ToString();

                // rx chain
                carrierObj.RxChains.value = HelperFunctions.GetStringFromXmlEnum(currBand.rxChains[bandIter]);

                if ((currBand.subBand == null) || (currBand.subBand.Length == 0))
                {
                    carrierObj.SubBand.enabled = false;
                }
                else
                {
                    // sub band
                    carrierObj.SubBand.value = currBand.subBand[bandIter].ToString();
                }

                if ((currBand.ulchannelRange == null) || (currBand.ulchannelRange.Length == 0))
                {
                    carrierObj.SubBandRange.enabled = false;
                }
                else
                {
                    // sub band range
                    carrierObj.SubBandRange.value = currBand.ulchannelRange;
                }

                if ((currBand.powerClassOverride == null) || (currBand.powerClassOverride.Length == 0))
                {
                    carrierObj.PowerClassOverride.enabled = false;
                }
                else
                {
                    // power class
                    carrierObj.PowerClassOverride.value = HelperFunctions.GetStringFromXmlEnum(currBand.powerClassOverride[bandIter]);
                }

                //set default to inactive and loop around to get correct state
                carrierObj.IsContCarrier.enabled = false;
                carrierObj.IntraAssocCarrier.enabled = false;
                carrierObj.IsUplinkActive.enabled = false;

                if ((currBand.dlBWClass != null) && (currBand.dlBWClass.Length != 0))
                {
                    //determine the uplink state
                    if (currBand.ulBWClass[bandIter] == ULBWClass.x)
                    {
                        carrierObj.IsUplinkActive.SetBoolString(false);
                    }
                    else
                    {
                        carrierObj.IsUplinkActive.SetBoolString(true);
                    }

                    int numOfBands = 0;
                    switch (currBand.dlBWClass[bandIter])
                    {
                        case DLBWClass.A:
                            // A class A carrier refers back to the latest entry not flagged
                            // contiguous. With no such entry yet, IntraAssocCarrier is left as set
                            // above.
                            int indexOfLastCarrier = carrierList.FindLastIndex(item => (item.IsContCarrier.GetBoolValue() == false));
                            //if there is a previous primary carrier, mark this one as secondary
                            if (indexOfLastCarrier >= 0)
                            {
                                carrierObj.IntraAssocCarrier.SetString(SetCarrierString(indexOfLastCarrier));
                            }
                            //add primary carrier
                            carrierList.Add(carrierObj);
                            break;
                        case DLBWClass.B:
                        case DLBWClass.C:
                            numOfBands = 1;
                            break;
                        case DLBWClass.D:
                            numOfBands = 2;
                            break;
                        case DLBWClass.E:
                            numOfBands = 3;
                            break;
                        case DLBWClass.F:
                            numOfBands = 4;
                            break;
                        case DLBWClass.I:
                            numOfBands = 7;
                            break;
                        default:
                            //assume a single carrier has been added
                            break;
                    }

                    // Entry n is the uplink class that marks the n-th secondary carrier's uplink
                    // as unused. Seven entries cover the largest secondary count set above (class
                    // I = 7), so any larger count would need a longer table.
                    ULBWClass[] dlSecUlDiff = new ULBWClass[] { ULBWClass.A, ULBWClass.C, ULBWClass.D, ULBWClass.D, ULBWClass.D, ULBWClass.D, ULBWClass.D };
                    for (int nIter = 0; nIter < numOfBands; nIter++)
                    {
                        if (nIter == 0)
                        {
                            //add primary carrier
                            carrierList.Add(carrierObj);
                        }
                        //add the secondary carrier
                        carrierObj.IsContCarrier.SetBoolString(true);
                        //mark the previous carrier (primary carrier) as having an associated carrier
                        carrierObj.IntraAssocCarrier.SetString(SetCarrierString(carrierList.Count - 1));
                        //check if secondary unused (IU)
                        if (currBand.ulBWClass[bandIter] == dlSecUlDiff[nIter])
                        {
                            //set secondary as unused
                            carrierObj.IsUplinkActive.SetBoolString(false);
                        }
                        carrierList.Add(carrierObj);
                    }
                }
                else
                {
                    //set band value, if first time through
                    carrierObj.Band.enabled = (currBand.number[bandIter].ToString() != m_prevBandNumber);
                    m_prevBandNumber = currBand.number[bandIter].ToString();

                    //set the rx chain value if first time through
                    string currRxChain = HelperFunctions.GetStringFromXmlEnum(currBand.rxChains[bandIter]);
                    carrierObj.RxChains.enabled = (currRxChain != m_prevRxChain);
                    m_prevRxChain = currRxChain;

                    //set the sub band value if first time through
                    if (carrierObj.SubBand.enabled)
                    {
                        carrierObj.SubBand.enabled = (currBand.subBand[bandIter].ToString() != m_prevSubBand);
                        m_prevSubBand = currBand.subBand[bandIter].ToString();
                    }

                    carrierList.Add(carrierObj);
                }
            }
            return carrierList;
        }

        /// <summary>
        /// Applies a technology specific abstract config to current band abstract cofig
        /// </summary>
        /// <param name="techAbstractConfig">Abstract config object to copy to current band object</param>
        /// <param name="bandAbstractConfig">Abstract config object to copy to</param>
        private void SetAbstractConfig(AbstractConfig techAbstractConfig, ref AbstractConfig bandAbstractConfig)
        {
            //copy values from the technology level abstract config
            List<AbstractConfigMeasureAbstract> abstractMeasureConfigList = new List<AbstractConfigMeasureAbstract>();
            // Start from empty objects so that a null or disabled tech config still leaves objects
            // for the band values to be applied to.
            AbstractConfigHandoverAbstract abstractHandoverConfig = new AbstractConfigHandoverAbstract();
            AbstractConfigLimitPerBand abstractLimitPerbandConfig = new AbstractConfigLimitPerBand();

            if (techAbstractConfig != null && techAbstractConfig.enabled)
            {
                if (techAbstractConfig.HandoverAbstract != null)
                {
                    // Band values are applied below to what ShallowCopy returns, not to
                    // techAbstractConfig's own members.
                    abstractHandoverConfig = techAbstractConfig.HandoverAbstract.ShallowCopy();
                }
                if (techAbstractConfig.MeasureAbstract != null)
                {
                    abstractMeasureConfigList = techAbstractConfig.MeasureAbstract.ToList().Select(item => item.ShallowCopy()).ToList();
                }
                if (techAbstractConfig.LimitPerBand != null)
                {
                    abstractLimitPerbandConfig = techAbstractConfig.LimitPerBand.ShallowCopy();
                }
            }

            //apply values from the band abstract config
            if (bandAbstractConfig != null && bandAbstractConfig.enabled)
            {
                if (bandAbstractConfig.HandoverAbstract != null)
                {
                    bandAbstractConfig.HandoverAbstract.ApplyValuesToHandoverObject(ref abstractHandoverConfig);
                }
                if (bandAbstractConfig.MeasureAbstract != null)
                {
                    //keep entries that are empty since they are place holders for measures that will be defined elsewhere
                    if (bandAbstractConfig.MeasureAbstract.Length == 1 && abstractMeasureConfigList.Count > 1)
                    {
                        abstractMeasureConfigList.RemoveRange(1, abstractMeasureConfigList.Count - 1);
                    }

                    for (int index = 0; index < bandAbstractConfig.MeasureAbstract.Length; index++)
                    {
                        AbstractConfigMeasureAbstract currObj = null;
                        if (abstractMeasureConfigList.Count <= index)
                        {
                            currObj = new AbstractConfigMeasureAbstract();
                        }
                        else
                        {
                            currObj = abstractMeasureConfigList[index];
                        }

                        // currObj is passed by ref, so the callee may replace it. The result is
                        // written back to the same index or appended.
                        bandAbstractConfig.MeasureAbstract[index].ApplyValuesToMeasureObject(ref currObj);
                        if (abstractMeasureConfigList.Count <= index)
                        {
                            abstractMeasureConfigList.Add(currObj);
                        }
                        else
                        {
                            abstractMeasureConfigList[index] = currObj;
                        }
                    }
                }
                if (bandAbstractConfig.LimitPerBand != null)
                {
                    bandAbstractConfig.LimitPerBand.ApplyValuesToLimitPerBandObject(ref abstractLimitPerbandConfig);
                }
            }
            else
            {
                //if band abstract config is not valid, create a default one
                bandAbstractConfig = new AbstractConfig();
            }

            // These three members are always overwritten, even when both configs are null or
            // disabled.
            bandAbstractConfig.HandoverAbstract = abstractHandoverConfig;
            bandAbstractConfig.MeasureAbstract = abstractMeasureConfigList.ToArray();
            bandAbstractConfig.LimitPerBand = abstractLimitPerbandConfig;
        }

        /// <summary>
        /// Determines if an algorithm's inclusive attributes matches current test criteria
        /// </summary>
        /// <param name="currAlgorithm">The algorithm the inclusive attributes are pulled from</param>
        /// <param name="inclusiveAttributes">inclusive attributes to match against test criteria</param>
        /// <returns>true/false of match status</returns>
        private static bool IsInclusiveMatch(SequenceAlgorithmSegmentDeviceGroupAlgorithm currAlgorithm, string[] inclusiveAttributes)
        {
            // Each entry is an AND term whose '|'-separated names are alternatives. {"A|B", "C"}
            // matches attributes B and C, but not A alone. Names must match exactly. An empty
            // array matches. A null inclusiveAttributes or Attribute throws.
            foreach (string andSet in inclusiveAttributes)
            {
                bool attrFound = false;
                List<string> orSet = andSet.Split('|').ToList();
                foreach (string inclAttr in orSet)
                {
                    if (currAlgorithm.Attribute.ToList().Find(item => item.name == inclAttr) != null)
                    {
                        attrFound = true;
                    }
                }
                if (!attrFound)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Determines if an algorithm's exclusive attributes matches current test criteria
        /// </summary>
        /// <param name="currAlgorithm">The algorithm the exclusive attributes are pulled from</param>
        /// <param name="exclusiveAttributes">exclusive attributes to match against test criteria</param>
        /// <returns>true/false of match status</returns>
        private static bool IsNotExclusiveMatch(SequenceAlgorithmSegmentDeviceGroupAlgorithm currAlgorithm, string[] exclusiveAttributes)
        {
            // Returns false as soon as any listed name is on the algorithm. An empty array never
            // excludes.
            foreach (string exclAttr in exclusiveAttributes)
            {
                if (currAlgorithm.Attribute.ToList().Find(item => item.name == exclAttr) != null)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
