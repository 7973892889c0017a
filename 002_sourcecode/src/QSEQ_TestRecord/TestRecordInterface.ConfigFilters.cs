/*
 * Narrows a loaded test plan to what the product configuration allows, for single-carrier techs
 * and for LTE carrier aggregation combinations. Each method first disables plan techs and bands
 * that the configuration does not list, then walks the configuration to copy its enable flags,
 * receive chains and per-band settings into matching plan entries. Both methods also force the
 * self-test modes of every visited sequence from the capability flags and from
 * m_overrideSelfTestMode. With createMissingBands set, configured bands absent from the plan are
 * added from the plan's DefaultBandConfigs by label. Both read only Products[0] of m_configObj and
 * mutate m_testPlanObj in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QSEQ_TestRecord_Schema;

using QSEQConfigProductAggregation = QSEQ_Config_Schema.QSEQConfigProductAggregation;
using QSEQConfigProductAggregationBands = QSEQ_Config_Schema.QSEQConfigProductAggregationBands;
using QSEQConfigProductTech = QSEQ_Config_Schema.QSEQConfigProductTech;
using QSEQConfigProductTechBand = QSEQ_Config_Schema.QSEQConfigProductTechBand;

namespace QSEQ_TestRecord
{
    public partial class TestRecordInterface
    {
        /// <summary>
        /// Filters the single carrier technologies and bands of the test plan against the product configuration.
        /// </summary>
        /// <param name="createMissingBands">Adds sequences for configured bands that the test plan doesn't contain.</param>
        /// <param name="logOut">Logging message if this function fails.</param>
        /// <returns>True if this function completes normally.  False if it encounters any trouble.</returns>
        private bool SetConfigFilterSingleCarrier(bool createMissingBands, ref string logOut)
        {
            // Only the first product is consulted; a configuration without a SingleCarrier section
            // leaves the plan untouched.
            QSEQConfigProductTech[] configTechs = m_configObj.Products[0].SingleCarrier;
            if (configTechs == null)
            {
                return true;
            }

            // Disable the techs and bands of the plan that the configuration doesn't know
            foreach (QSEQTestRecordTestPlanTech planTech in m_testPlanObj.Tech)
            {
                // Techs are matched by name text, so a plan tech whose name has no configured
                // counterpart yields null here.
                QSEQConfigProductTech configTech = configTechs.ToList().Find(item => item.name == planTech.name.ToString());
                // Only techs with at most one downlink carrier are treated as single carrier;
                // aggregation techs are left to SetConfigFilterLteCa.
                if (planTech.dlCarriers <= 1)
                {
                    if (configTech != null && configTech.enabled && planTech.dlCarriers <= 1 && planTech.Sequence != null)
                    {
                        foreach (QSEQTestRecordTestPlanTechSequence sequence in planTech.Sequence)
                        {
                            if (sequence.Band != null)
                            {
                                foreach (QSEQTestRecordTestPlanTechSequenceBand planBand in sequence.Band)
                                {
                                    // Bands are matched on the first entry of the plan band's
                                    // number array, compared as text with the configured number.
                                    QSEQConfigProductTechBand configBand = configTech.Band.ToList().Find(item => item.number == planBand.number.FirstOrDefault().ToString());
                                    // An unknown band is disabled rather than removed, so later
                                    // steps still see it in the sequence.
                                    if (configBand == null)
                                    {
                                        planBand.enabled = false;
                                    }
                                }
                            }
                        }
                    }
                    else if (configTech == null || !configTech.enabled)
                    {
                        // A plan tech missing from the configuration, or configured as disabled,
                        // is switched off as a whole.
                        planTech.enabled = false;
                    }
                }
            }

            // Apply the configuration to the plan
            foreach (QSEQConfigProductTech configTech in configTechs)
            {
                // FindAll is used because several single-carrier plan techs can share one name,
                // and each of them gets the configuration applied.
                List<QSEQTestRecordTestPlanTech> planTechs = m_testPlanObj.Tech.ToList().FindAll(item => item.name.ToString() == configTech.name && !(item.dlCarriers > 1));
                foreach (QSEQTestRecordTestPlanTech planTech in planTechs)
                {
                    if (planTech == null)
                    {
                        continue;
                    }

                    // Enable flags can only go from true to false here: a tech already disabled by
                    // the plan or the first pass stays disabled even if the configuration enables
                    // it.
                    if (planTech.enabled)
                    {
                        planTech.enabled = configTech.enabled;
                    }
                    if (!(configTech.enabled && planTech.enabled))
                    {
                        continue;
                    }

                    // An empty bitmask in the configuration keeps the plan's own antenna port
                    // bitmask.
                    if ("" != configTech.antPortBitmask)
                    {
                        planTech.antPortBitmask = configTech.antPortBitmask;
                    }

                    // Counts how often a band number repeats in the configuration
                    Dictionary<string, int> repeatedBands = new Dictionary<string, int>();
                    foreach (QSEQConfigProductTechBand configBand in configTech.Band)
                    {
                        bool bandFound = false;

                        // Counts configured bands with the same number; only numbers that appear
                        // more than once enter the dictionary.
                        List<QSEQConfigProductTechBand> sameNumberBands = configTech.Band.ToList().FindAll(item => item.number == configBand.number);
                        if (sameNumberBands.Count > 1)
                        {
                            if (repeatedBands.ContainsKey(configBand.number))
                            {
                                repeatedBands[configBand.number] = repeatedBands[configBand.number] + 1;
                            }
                            else
                            {
                                repeatedBands.Add(configBand.number, 0);
                            }
                        }

                        // bandFound is set if any sequence of this plan tech holds the configured
                        // band, and decides below whether a missing band is created.
                        if (planTech.Sequence != null)
                        {
                            foreach (QSEQTestRecordTestPlanTechSequence sequence in planTech.Sequence)
                            {
                                // Capability flags only turn self-test off, and only when the flag
                                // is marked as specified; an unspecified flag keeps the plan's
                                // setting.
                                if (configTech.txSelfTestCapableSpecified && !configTech.txSelfTestCapable)
                                {
                                    sequence.txSelfTest = TxSelfTest.Off;
                                }
                                if (configTech.rxSelfTestCapableSpecified && !configTech.rxSelfTestCapable)
                                {
                                    sequence.rxSelfTest = RxSelfTest.Off;
                                }
                                // The override runs after the capability checks, so an override
                                // mode replaces whatever the capability flags set. It is redone
                                // for every configured band, which repeats the same assignments.
                                if (m_overrideSelfTestMode == OverrideSelfTestMode.TestEquipmentOnly)
                                {
                                    sequence.txSelfTest = TxSelfTest.Off;
                                    sequence.rxSelfTest = RxSelfTest.Off;
                                }
                                else if (m_overrideSelfTestMode == OverrideSelfTestMode.SelfTestOnly)
                                {
                                    sequence.txSelfTest = TxSelfTest.On;
                                    sequence.rxSelfTest = RxSelfTest.On;
                                }
                                else if (m_overrideSelfTestMode == OverrideSelfTestMode.SelfTestPlusTestEquipment)
                                {
                                    // Combined mode runs transmit self-test in dual mode but turns
                                    // receive self-test off.
                                    sequence.txSelfTest = TxSelfTest.Dual;
                                    sequence.rxSelfTest = RxSelfTest.Off;
                                }

                                if (sequence.Band == null)
                                {
                                    continue;
                                }

                                // Finds the first plan band whose leading number matches; repeats
                                // inserted earlier share this number, so Find still returns the
                                // original band before them.
                                QSEQTestRecordTestPlanTechSequenceBand planBand = sequence.Band.ToList().Find(item => item.number.FirstOrDefault().ToString() == configBand.number);
                                if (planBand == null)
                                {
                                    continue;
                                }

                                bandFound = true;
                                bool isRepeatedBand = false;
                                int repeatOffset = 0;
                                string bandKey = planBand.number[0].ToString();
                                // Offset 0 means the first configured occurrence, which updates
                                // the existing plan band in place; any larger offset means a
                                // repeat that needs a new copy.
                                if (repeatedBands.ContainsKey(bandKey) && repeatedBands[bandKey] > 0)
                                {
                                    isRepeatedBand = true;
                                    repeatOffset = repeatedBands[bandKey];
                                }

                                if (!isRepeatedBand)
                                {
                                    // The plan band keeps false if it was already disabled;
                                    // otherwise it takes the configured flag.
                                    if (planBand.enabled)
                                    {
                                        planBand.enabled = configBand.enabled;
                                    }
                                    if (configBand.enabled && planBand.enabled)
                                    {
                                        // Only the first receive chain entry is replaced, with the
                                        // value parsed from the configured chain string.
                                        planBand.rxChains[0] = HelperFunctions.GetEnumFromXmlString<RxChains>(GetRxChainString(configBand));
                                        if (configBand.SubBand != null)
                                        {
                                            // Enum.Parse throws if the configured sub-band text
                                            // names no SubBand member, and the exception leaves
                                            // this method.
                                            planBand.subBand = new SubBand[] { (SubBand)Enum.Parse(typeof(SubBand), configBand.SubBand) };
                                        }
                                        if (configBand.UlChannelRange != null)
                                        {
                                            planBand.ulchannelRange = configBand.UlChannelRange;
                                        }
                                        if (configBand.PowerClass != null)
                                        {
                                            planBand.powerClassOverride = new PowerClassNumberString[] { (PowerClassNumberString)Enum.Parse(typeof(PowerClassNumberString), configBand.PowerClass) };
                                        }
                                    }
                                }
                                else
                                {
                                    // A repeated band gets its own copy in the plan, placed after the original
                                    QSEQTestRecordTestPlanTechSequenceBand newPlanBand = new QSEQTestRecordTestPlanTechSequenceBand();
                                    // Shallow copy by reflection of every property with the same
                                    // name and type, skipping properties named Error and Item;
                                    // reference values such as arrays end up shared with the
                                    // original band.
                                    foreach (PropertyInfo sourceProperty in planBand.GetType().GetProperties())
                                    {
                                        foreach (PropertyInfo targetProperty in newPlanBand.GetType().GetProperties())
                                        {
                                            if (targetProperty.Name == sourceProperty.Name && targetProperty.PropertyType == sourceProperty.PropertyType && targetProperty.Name != "Error" && targetProperty.Name != "Item")
                                            {
                                                targetProperty.SetValue(newPlanBand, sourceProperty.GetValue(planBand, null), null);
                                            }
                                        }
                                    }
                                    // rxChains is cloned because element 0 is overwritten below,
                                    // and a shared array would change the original band's receive
                                    // chain too.
                                    if (newPlanBand.rxChains != null)
                                    {
                                        newPlanBand.rxChains = (RxChains[])newPlanBand.rxChains.Clone();
                                    }

                                    // Unlike the in-place case, the copy takes the configured
                                    // enable flag directly, even if the original band was
                                    // disabled.
                                    newPlanBand.enabled = configBand.enabled;
                                    if (configBand.enabled && newPlanBand.enabled)
                                    {
                                        newPlanBand.rxChains[0] = HelperFunctions.GetEnumFromXmlString<RxChains>(GetRxChainString(configBand));
                                        if (configBand.SubBand != null)
                                        {
                                            newPlanBand.subBand = new SubBand[] { (SubBand)Enum.Parse(typeof(SubBand), configBand.SubBand) };
                                        }
                                        if (configBand.UlChannelRange != null)
                                        {
                                            newPlanBand.ulchannelRange = configBand.UlChannelRange;
                                        }
                                        if (configBand.PowerClass != null)
                                        {
                                            newPlanBand.powerClassOverride = new PowerClassNumberString[] { (PowerClassNumberString)Enum.Parse(typeof(PowerClassNumberString), configBand.PowerClass) };
                                        }
                                    }

                                    List<QSEQTestRecordTestPlanTechSequenceBand> bandList = sequence.Band.ToList();
                                    // Position is computed from the first band with the same
                                    // leading number. With the original at index 4, the repeat at
                                    // offset 1 goes to index 5 and the repeat at offset 2 to index
                                    // 6, keeping repeats in configuration order after the
                                    // original.
                                    int originalIndex = bandList.FindIndex(item => item.number[0].Equals(newPlanBand.number[0]));
                                    bandList.Insert(originalIndex + repeatOffset, newPlanBand);
                                    // Replacing the Band array is allowed inside the loop because
                                    // the loop walks the sequences, not the bands of one sequence.
                                    sequence.Band = bandList.ToArray();
                                }
                            }
                        }

                        // The label checks run before the enabled test, so a disabled configured
                        // band absent from the plan still fails the whole method if its label is
                        // missing or unknown.
                        if (!bandFound && createMissingBands)
                        {
                            if (configBand.label == null)
                            {
                                logOut = "No label specified with Band " + configBand.number + " in the Config Xml";
                                return false;
                            }

                            // The label links the configured band to a default band template held
                            // in the test plan.
                            QSEQTestRecordTestPlanDefaultBandConfig defaultBandConfig = m_testPlanObj.DefaultBandConfigs.ToList().Find(item => item.label == configBand.label);
                            if (defaultBandConfig == null)
                            {
                                logOut = "Cannot find associated label " + configBand.label + " in test records DefaultBandConfigs";
                                return false;
                            }

                            // Only enabled bands are added; a false return passes on the log
                            // message already set by AddSingleCarrierSequence.
                            if (configBand.enabled && !planTech.AddSingleCarrierSequence(configTech, configBand.number, configBand.SubBand, GetRxChainString(configBand), configBand.PowerClass, defaultBandConfig, ref logOut))
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Filters the LTE carrier aggregation techs and band combinations of the test plan against the product configuration.
        /// </summary>
        /// <param name="createMissingBands">Adds sequences for configured band combinations that the test plan doesn't contain.</param>
        /// <param name="logOut">Logging message if this function fails.</param>
        /// <returns>True if this function completes normally.  False if it encounters any trouble.</returns>
        private bool SetConfigFilterLteCa(bool createMissingBands, ref string logOut)
        {
            // Reads the carrier aggregation section of the first product only.
            QSEQConfigProductAggregation[] configCaTypes = m_configObj.Products[0].LTECarrierAggregation;
            if (configCaTypes == null)
            {
                // Without aggregation in the configuration, all multi carrier techs are disabled
                foreach (QSEQTestRecordTestPlanTech planTech in m_testPlanObj.Tech)
                {
                    // A tech counts as multi carrier if either its downlink or its uplink carrier
                    // count exceeds one.
                    if (planTech.dlCarriers > 1 || planTech.ulCarriers > 1)
                    {
                        planTech.enabled = false;
                    }
                }
                return true;
            }

            // Disable the band combinations of the plan that the configuration doesn't know
            foreach (QSEQTestRecordTestPlanTech planTech in m_testPlanObj.Tech)
            {
                // Plan techs are paired with configuration entries by the exact pair of downlink
                // and uplink carrier counts.
                QSEQConfigProductAggregation configCaType = configCaTypes.ToList().Find(item => item.dlCarriers == planTech.dlCarriers && item.ulCarriers == planTech.ulCarriers);
                if (configCaType == null)
                {
                    // A single-carrier tech with no matching aggregation entry is skipped without
                    // change, since SetConfigFilterSingleCarrier handles it.
                    if (planTech.dlCarriers > 1 || planTech.ulCarriers > 1)
                    {
                        planTech.enabled = false;
                    }
                    continue;
                }
                if (planTech.Sequence == null)
                {
                    continue;
                }

                foreach (QSEQTestRecordTestPlanTechSequence sequence in planTech.Sequence)
                {
                    if (sequence.Band == null)
                    {
                        continue;
                    }

                    foreach (QSEQTestRecordTestPlanTechSequenceBand planBand in sequence.Band)
                    {
                        // A combination matches only if every band number, as text and in the same
                        // order, equals the configured list: plan numbers 1 and 3 match the list
                        // "1","3" but not "3","1".
                        List<string> planBandString = planBand.number.ToList().ConvertAll(item => item.ToString());
                        QSEQConfigProductAggregationBands configBands = configCaType.Bands.ToList().Find(item => item.BandList.SequenceEqual(planBandString));
                        if (configBands == null)
                        {
                            planBand.enabled = false;
                        }
                    }
                }
            }

            // Apply the configuration to the plan
            foreach (QSEQConfigProductAggregation configCaType in configCaTypes)
            {
                // Find returns only the first plan tech with these carrier counts, so further plan
                // techs with the same counts are not updated in this pass.
                QSEQTestRecordTestPlanTech planTech = m_testPlanObj.Tech.ToList().Find(item => item.dlCarriers == configCaType.dlCarriers && item.ulCarriers == configCaType.ulCarriers);
                if (planTech == null)
                {
                    continue;
                }

                if (planTech.enabled)
                {
                    // As with single carrier, configuration can only lower the plan's enable flag,
                    // never raise it.
                    planTech.enabled = configCaType.enabled;
                }
                if (!(configCaType.enabled && planTech.enabled))
                {
                    continue;
                }

                foreach (QSEQConfigProductAggregationBands configBands in configCaType.Bands)
                {
                    // All four lists are converted before the plan is searched; Convert.ToDecimal
                    // and Enum.Parse throw on text they cannot read, ending the method with an
                    // exception.
                    decimal[] bandNumbers = configBands.BandList.ConvertAll(x => Convert.ToDecimal(x)).ToArray();
                    RxChains[] rxChains = configBands.RxChainsList.ConvertAll(x => (RxChains)Enum.Parse(typeof(RxChains), x)).ToArray();
                    DLBWClass[] dlBwClasses = configBands.DLBWClassList.ConvertAll(x => (DLBWClass)Enum.Parse(typeof(DLBWClass), x)).ToArray();
                    ULBWClass[] ulBwClasses = configBands.ULBWClassList.ConvertAll(x => (ULBWClass)Enum.Parse(typeof(ULBWClass), x)).ToArray();
                    bool bandFound = false;

                    if (planTech.Sequence != null)
                    {
                        foreach (QSEQTestRecordTestPlanTechSequence sequence in planTech.Sequence)
                        {
                            // Same self-test ordering as single carrier: capability flags first,
                            // then the override mode, which wins.
                            if (configCaType.txSelfTestCapableSpecified && !configCaType.txSelfTestCapable)
                            {
                                sequence.txSelfTest = TxSelfTest.Off;
                            }
                            if (configCaType.rxSelfTestCapableSpecified && !configCaType.rxSelfTestCapable)
                            {
                                sequence.rxSelfTest = RxSelfTest.Off;
                            }
                            if (m_overrideSelfTestMode == OverrideSelfTestMode.TestEquipmentOnly)
                            {
                                sequence.txSelfTest = TxSelfTest.Off;
                                sequence.rxSelfTest = RxSelfTest.Off;
                            }
                            else if (m_overrideSelfTestMode == OverrideSelfTestMode.SelfTestOnly)
                            {
                                sequence.txSelfTest = TxSelfTest.On;
                                sequence.rxSelfTest = RxSelfTest.On;
                            }
                            else if (m_overrideSelfTestMode == OverrideSelfTestMode.SelfTestPlusTestEquipment)
                            {
                                sequence.txSelfTest = TxSelfTest.Dual;
                                sequence.rxSelfTest = RxSelfTest.Off;
                            }

                            if (sequence.Band == null)
                            {
                                continue;
                            }

                            // Uses the same ordered text comparison as the first pass to locate
                            // the plan band for this combination.
                            QSEQTestRecordTestPlanTechSequenceBand planBand = sequence.Band.ToList().Find(item => item.number.ToList().ConvertAll(x => x.ToString()).SequenceEqual(configBands.BandList));
                            if (planBand != null)
                            {
                                bandFound = true;
                                if (planBand.enabled)
                                {
                                    planBand.enabled = configBands.enabled;
                                }
                                if (configBands.enabled && planBand.enabled)
                                {
                                    // The parsed arrays are assigned, not copied, so every
                                    // matching band in this loop holds the same array instances.
                                    planBand.dlBWClass = dlBwClasses;
                                    planBand.ulBWClass = ulBwClasses;
                                    planBand.rxChains = rxChains;
                                }
                            }
                        }
                    }

                    // Here a missing combination is added whether or not it is enabled in the
                    // configuration, unlike the single-carrier path.
                    if (!bandFound && createMissingBands)
                    {
                        if (configBands.label == null)
                        {
                            // The message lists the combination's band numbers joined by commas,
                            // for example "1,3".
                            logOut = "No label specified with Bands " + string.Join(",", configBands.BandList) + " in the Config Xml";
                            return false;
                        }

                        QSEQTestRecordTestPlanDefaultBandConfig defaultBandConfig = m_testPlanObj.DefaultBandConfigs.ToList().Find(item => item.label == configBands.label);
                        if (defaultBandConfig == null)
                        {
                            logOut = "Cannot find associated label " + configBands.label + " in test records DefaultBandConfigs";
                            return false;
                        }

                        // The already converted arrays are passed on, so the new sequence uses the
                        // same values a matched band would receive.
                        if (!planTech.AddCASequence(configCaType, bandNumbers, rxChains, dlBwClasses, ulBwClasses, defaultBandConfig, ref logOut))
                        {
                            return false;
                        }
                    }
                }
            }

            // Reached once every configured aggregation type has been applied without a failing
            // label lookup or sequence creation.
            return true;
        }
    }
}
