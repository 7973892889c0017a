/*
 * Fills a caller-supplied map from attribute index to text value for one algorithm, and switches
 * that algorithm's attributes on or off. It walks each dynamic attribute entry and resolves the
 * source that entry names against the current test state. That state lives in fields of the
 * partial class, which this method reads but never writes: iteration indices for sections,
 * algorithms, antenna switches, handovers, measurements and per-band limits, along with carrier,
 * measurement, handover and path tables and several override settings. Callers therefore need
 * those indices set to the current step before calling. Enable flags are written straight onto the
 * algorithm's attribute objects, while values go into the dictionary keyed by the attribute's
 * position in the Attributes array.
 */
namespace QSEQ_TestRecord {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using QSEQ_TestRecord_Schema;

    public partial class TestRecordInterface {
        /// <summary>
        /// Returns true when there is nothing to resolve or when every entry was handled or
        /// skipped, and false at the first source that has no case. dynAttrInfo is only added to
        /// and never replaced, so keys left by earlier entries or an earlier call stay in it.
        /// logOut is written only on the false path.
        /// </summary>
        private bool GetDynamicAttributeInfo(QSEQTestRecordTestPlanTechSequence currTechSeq, QSEQTestRecordSegmentGroupSegmentAlgorithm currentAlgo, ref Dictionary<int, string> dynAttrInfo, ref string logOut) {
            // An algorithm with no DynamicAttribute elements leaves both the dictionary and every
            // attribute untouched, and the method still returns true.
            if (currentAlgo.DynamicAttributeValue != null) {
                // The list is a new container, but it holds the same attribute objects as
                // currentAlgo.Attributes. Every enabled assignment through attrList therefore
                // changes the algorithm itself, and an index in attrList is also the index into
                // Attributes. Attributes must not be null here, because Enumerable.ToList throws
                // ArgumentNullException on a null source.
                List<QSEQTestRecordSegmentGroupSegmentAlgorithmAttribute> attrList = currentAlgo.Attributes.ToList<QSEQTestRecordSegmentGroupSegmentAlgorithmAttribute>();
                int dynIter = 0;
                // logCarrier is declared outside the loop so that the carrier chosen by a
                // SectionIteration or AlgorithmIteration entry carries over to the entries after
                // it. It starts at 0, so carrier-indexed entries placed before any iteration entry
                // read carrier 0.
                int logCarrier = 0;

                // Entries are handled in document order, and that order decides both logCarrier
                // and which entry reaches the dictionary first.
                for (dynIter = 0; dynIter < currentAlgo.DynamicAttributeValue.Length; dynIter++) {
                    // skipUpdate is true only when the entry names a test mode and that mode
                    // differs from the sequence's. It never blocks a value from being produced.
                    // Cases that AND !skipUpdate into enabled switch the attribute off on a
                    // mismatch. Cases that leave it out, such as BandNumber, the power class, self
                    // test and path entries, ignore the mode condition.
                    bool skipUpdate = ((currentAlgo.DynamicAttributeValue[dynIter].whenTestModeSpecified) && (currentAlgo.DynamicAttributeValue[dynIter].whenTestMode != currTechSeq.testMode));
                    // Starts true so that, on bands without all-path support, the Tx measure flags
                    // depend on the measurement alone.
                    bool enableMaxPathTest = true;

                    // avoid same tx test cases in the test segment for call flow(need to be disabled for modem mode because Tx tone number is directional instead of being fixed to maximum tx path number)
                    if (this.m_isAllPathSupportedOnCurrentBand) {
                        // With all-path support, the Tx Measure* flag cases below are also gated
                        // by this setting; MeasureRxLevel and MeasureSensitivity do not use it.
                        enableMaxPathTest = this.m_AllPathTxTestEnabled;
                    }

                    // Matching is by exact, case-sensitive name, and FindIndex returns the first
                    // match, so with duplicate attribute names only the first is ever updated. Two
                    // dynamic entries that name the same attribute resolve to the same idx. The
                    // second Dictionary.Add would then throw ArgumentException, unless that entry
                    // ends in a continue or an empty value.
                    int idx = attrList.FindIndex(attr => attr.name == currentAlgo.DynamicAttributeValue[dynIter].name);
                    if (idx == -1) {
                        // An entry whose name matches no attribute is skipped silently, and its
                        // source is never checked. An unsupported source on an unmatched name
                        // therefore does not produce false.
                        continue;
                    }

                    // After the switch, an empty result is the signal to disable the attribute
                    // instead of recording a value. Cases that end in continue skip that check
                    // entirely.
                    string attrValue = string.Empty;

                    // Cases ending in break go on to the post-switch step that records attrValue
                    // or disables the attribute. Cases ending in continue add no dictionary entry
                    // and touch only enabled, or nothing at all. Those are the Measure* flags,
                    // plus DlPowerLevel or DlBerSensLevel when it is not selected.
                    switch (currentAlgo.DynamicAttributeValue[dynIter].source) {
                        case DynamicSource.dlCarriers:
                            // dlCarriers and ulCarriers produce the carrier counts as text and
                            // leave the attribute's enabled flag as it was.
                            attrValue = this.m_dlCarriers.ToString();
                            break;
                        case DynamicSource.ulCarriers:
                            attrValue = this.m_ulCarriers.ToString();
                            break;
                        case DynamicSource.SectionIteration:
                            // The text comes from SetCarrierString applied to the section
                            // iteration index. The raw index is kept in logCarrier for the
                            // carrier-indexed entries that follow.
                            attrValue = this.SetCarrierString(this.m_repeatSectionIter);

                            // Example: with m_repeatSectionIter at 2 and entries ordered
                            // SectionIteration then BandNumber, BandNumber reads
                            // m_carrierValue[2]. With the order reversed, BandNumber reads
                            // m_carrierValue[0].
                            logCarrier = m_repeatSectionIter;

                            break;
                        case DynamicSource.AlgorithmIteration:
                            // Works like SectionIteration but uses the algorithm repeat index.
                            // Whichever of the two appears later in the entry list decides
                            // logCarrier for every entry after it.
                            attrValue = this.SetCarrierString(this.m_repeatAlgoIter);

                            logCarrier = m_repeatAlgoIter;

                            break;
                        case DynamicSource.AntPortIteration:
                            // The antenna switch index is used as is and affects neither
                            // logCarrier nor enabled.
                            attrValue = this.m_AntSwitchIter.ToString();

                            break;
                        case DynamicSource.BandNumber:
                            // The band, sub-band, sub-band range and Rx chain cases copy both
                            // value and enabled from the selected carrier's entry and ignore
                            // skipUpdate. logCarrier must be a valid index into m_carrierValue.
                            attrValue = this.m_carrierValue[logCarrier].Band.value;
                            attrList[idx].enabled = this.m_carrierValue[logCarrier].Band.enabled;

                            break;
                        case DynamicSource.BandSubBand:
                            attrValue = this.m_carrierValue[logCarrier].SubBand.value;
                            attrList[idx].enabled = this.m_carrierValue[logCarrier].SubBand.enabled;

                            break;
                        case DynamicSource.SubBandUlRange:
                            attrValue = this.m_carrierValue[logCarrier].SubBandRange.value;
                            attrList[idx].enabled = this.m_carrierValue[logCarrier].SubBandRange.enabled;

                            break;
                        case DynamicSource.BandRxChains:
                            attrValue = this.m_carrierValue[logCarrier].RxChains.value;
                            attrList[idx].enabled = this.m_carrierValue[logCarrier].RxChains.enabled;

                            break;
                        case DynamicSource.BandPowerClass:
                            {
                                // powerClassEnabled collects the flag from whichever branch runs,
                                // so it can be written once after the inner switch.
                                bool powerClassEnabled = false;

                                // An explicit override wins over the carrier configuration and
                                // forces the attribute on. For example, POWERCLASS3 yields "3"
                                // with enabled true, whatever the carrier's PowerClassOverride
                                // holds.
                                switch (this.m_overrideUEPowerClass) {
                                    case OverrideUEPowerClass.POWERCLASS1:
                                        attrValue = "1";
                                        powerClassEnabled = true;
                                        break;
                                    case OverrideUEPowerClass.POWERCLASS2:
                                        attrValue = "2";
                                        powerClassEnabled = true;
                                        break;
                                    case OverrideUEPowerClass.POWERCLASS3:
                                        attrValue = "3";
                                        powerClassEnabled = true;
                                        break;
                                    case OverrideUEPowerClass.POWERCLASS5:
                                        attrValue = "5";
                                        powerClassEnabled = true;
                                        break;
                                    case OverrideUEPowerClass.POWERCLASS6:
                                        attrValue = "6";
                                        powerClassEnabled = true;
                                        break;
                                    // Any other override value, including one not listed here,
                                    // falls back to the carrier's own power class value and flag.
                                    default:
                                        attrValue = this.m_carrierValue[logCarrier].PowerClassOverride.value;
                                        powerClassEnabled = this.m_carrierValue[logCarrier].PowerClassOverride.enabled;
                                        break;
                                }

                                // Written after the inner switch so that every branch, override or
                                // carrier fallback, sets the flag in one place; skipUpdate is not
                                // applied.
                                attrList[idx].enabled = powerClassEnabled;

                                break;
                            }
                        case DynamicSource.SequenceTxSelfTest:
                            // An unspecified txSelfTest yields OFF whatever the override, so the
                            // override takes effect only on sequences that set the attribute.
                            if (!currTechSeq.txSelfTestSpecified) {
                                attrValue = "OFF";
                            } else if (m_overrideSelfTestMode == OverrideSelfTestMode.NoOverride) {
                                // Without an override, the sequence's enum name is upper-cased, so
                                // TxSelfTest.Off becomes "OFF".
                                attrValue = currTechSeq.txSelfTest.ToString().ToUpper();
                            } else if (m_overrideSelfTestMode == OverrideSelfTestMode.SelfTestOnly) {
                                // SelfTestOnly yields ON for both the Tx and Rx cases.
                                attrValue = "ON";
                            } else if (m_overrideSelfTestMode == OverrideSelfTestMode.SelfTestPlusTestEquipment) {
                                // DUAL exists only for Tx; the Rx case below maps
                                // SelfTestPlusTestEquipment to OFF through its final else.
                                attrValue = "DUAL";
                            } else {
                                // Any other override value yields OFF.
                                attrValue = "OFF";
                            }

                            break;
                        case DynamicSource.SequenceRxSelfTest:
                            // Follows the same pattern as the Tx case, with the same rule that an
                            // unspecified rxSelfTest means OFF.
                            if (!currTechSeq.rxSelfTestSpecified) {
                                attrValue = "OFF";
                            } else if (m_overrideSelfTestMode == OverrideSelfTestMode.NoOverride) {
                                attrValue = currTechSeq.rxSelfTest.ToString().ToUpper();
                            } else if (m_overrideSelfTestMode == OverrideSelfTestMode.SelfTestOnly) {
                                // For Rx, SelfTestOnly is the only override that produces ON;
                                // SelfTestPlusTestEquipment and any other override give OFF.
                                attrValue = "ON";
                            } else {
                                attrValue = "OFF";
                            }

                            break;
                        case DynamicSource.SequenceTriggerType:
                            // The trigger type is the plain enum name, without upper-casing.
                            attrValue = currTechSeq.triggerType.ToString();

                            break;

                        case DynamicSource.DlChannel:
                            {
                                // If the current handover step has a non-empty per-carrier list,
                                // both value and enabled are taken from it at logCarrier;
                                // otherwise the step's single value is used. Example: with three
                                // per-carrier channels and logCarrier 1, the second channel and
                                // the second enabled flag are taken. The enabled list must be at
                                // least as long as logCarrier + 1.
                                if (this.m_handoverAbstractValue[this.m_handoverIter].CarrierDlChannels.value.Count!=0) {
                                    attrValue = this.m_handoverAbstractValue[this.m_handoverIter].CarrierDlChannels.value[logCarrier];
                                    attrList[idx].enabled = this.m_handoverAbstractValue[this.m_handoverIter].CarrierDlChannels.enabled[logCarrier] && !skipUpdate;
                                } else{
                                    // The single value is used when no per-carrier list is
                                    // configured, and logCarrier is not consulted.
                                    attrValue = this.m_handoverAbstractValue[this.m_handoverIter].DlChannel.value;
                                    attrList[idx].enabled = this.m_handoverAbstractValue[this.m_handoverIter].DlChannel.enabled && !skipUpdate;
                                }

                                break;
                            }
                        case DynamicSource.ChBandwidth:
                            {
                                // Applies the same per-carrier-or-single choice as DlChannel to
                                // the channel bandwidth of the current handover step.
                                if (this.m_handoverAbstractValue[this.m_handoverIter].CarrierChBandwidths.value.Count!=0) {
                                    attrValue = this.m_handoverAbstractValue[this.m_handoverIter].CarrierChBandwidths.value[logCarrier];
                                    attrList[idx].enabled = this.m_handoverAbstractValue[this.m_handoverIter].CarrierChBandwidths.enabled[logCarrier] && !skipUpdate;
                                } else {
                                    attrValue = this.m_handoverAbstractValue[this.m_handoverIter].ChBandwidth.value;
                                    attrList[idx].enabled = this.m_handoverAbstractValue[this.m_handoverIter].ChBandwidth.enabled && !skipUpdate;
                                }

                                break;
                            }
                        case DynamicSource.SubCarrierSpacing:
                            {
                                // Subcarrier spacing follows the same per-carrier-or-single
                                // choice.
                                if (this.m_handoverAbstractValue[this.m_handoverIter].CarrierSubCarrierSpacings.value.Count !=0) {
                                    attrValue = this.m_handoverAbstractValue[this.m_handoverIter].CarrierSubCarrierSpacings.value[logCarrier];
                                    attrList[idx].enabled = this.m_handoverAbstractValue[this.m_handoverIter].CarrierSubCarrierSpacings.enabled[logCarrier] && !skipUpdate;
                                } else {
                                    attrValue = this.m_handoverAbstractValue[this.m_handoverIter].SubCarrierSpacing.value;
                                    attrList[idx].enabled = this.m_handoverAbstractValue[this.m_handoverIter].SubCarrierSpacing.enabled && !skipUpdate;
                                }

                                break;
                            }
                        case DynamicSource.UlPowerLevel:
                            {
                                // Measurement-based values come from the entry at m_measureIter,
                                // pairing its value with its enabled flag and the test mode
                                // condition.
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].UlPowerLevel.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].UlPowerLevel.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.Modulation:
                            {
                                // Modulation, RMC type, OFDM type and the network signalling value
                                // are single values per measurement, with no per-carrier form.
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].Modulation.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].Modulation.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.RmcType:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].RmcType.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].RmcType.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.UlStartRB:
                            {
                                // As with the handover cases, a non-empty per-carrier list takes
                                // priority and is indexed by logCarrier. The start RB, RB count
                                // and RB allocation cases all follow this rule.
                                if (this.m_measureAbstractValue[this.m_measureIter].CarrierUlStartRBs.value.Count!=0 ) {
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].CarrierUlStartRBs.value[logCarrier];
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].CarrierUlStartRBs.enabled[logCarrier] && !skipUpdate;
                                } else {
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].UlStartRB.value;
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].UlStartRB.enabled && !skipUpdate;
                                }

                                break;
                            }
                        case DynamicSource.UlNumRB:
                            {
                                if (this.m_measureAbstractValue[this.m_measureIter].CarrierUlNumRBs.value.Count!=0) {
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].CarrierUlNumRBs.value[logCarrier];
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].CarrierUlNumRBs.enabled[logCarrier] && !skipUpdate;
                                } else {
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].UlNumRB.value;
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].UlNumRB.enabled && !skipUpdate;
                                }

                                break;
                            }
                        case DynamicSource.UlRBAllocation:
                            {
                                if (this.m_measureAbstractValue[this.m_measureIter].CarrierUlRBAllocations.value.Count!=0) {
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].CarrierUlRBAllocations.value[logCarrier];
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].CarrierUlRBAllocations.enabled[logCarrier] && !skipUpdate;
                                } else {
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].UlRBAllocation.value;
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].UlRBAllocation.enabled && !skipUpdate;
                                }

                                break;
                            }
                        case DynamicSource.OfdmType:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].OfdmType.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].OfdmType.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.NetSigValue:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].NetSigValue.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].NetSigValue.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.IsUplinkActive:
                            {
                                // These three cases read the carrier table like the band cases
                                // but, unlike them, also honour skipUpdate.
                                attrValue = this.m_carrierValue[logCarrier].IsUplinkActive.value;
                                attrList[idx].enabled = this.m_carrierValue[logCarrier].IsUplinkActive.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.IntraAssocCarrier:
                            {
                                attrValue = this.m_carrierValue[logCarrier].IntraAssocCarrier.value;
                                attrList[idx].enabled = this.m_carrierValue[logCarrier].IntraAssocCarrier.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.IsContCarrier:
                            {
                                attrValue = this.m_carrierValue[logCarrier].IsContCarrier.value;
                                attrList[idx].enabled = this.m_carrierValue[logCarrier].IsContCarrier.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.Pcl:
                            {
                                // Pcl and the three uplink power delta cases read single values
                                // from the current measurement entry.
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].Pcl.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].Pcl.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.UlPowerDelta:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].UlPowerDelta.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].UlPowerDelta.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.UlPowerUpperDelta:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].UlPowerUpperDelta.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].UlPowerUpperDelta.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.UlPowerLowerDelta:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].UlPowerLowerDelta.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].UlPowerLowerDelta.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.DlPowerLevel:
                            // DlPowerLevel and DlBerSensLevel are exclusive. A sensitivity
                            // measurement in FTM mode uses the BER sensitivity level, and every
                            // other combination uses the downlink power level.
                            if (this.m_measureAbstractValue[this.m_measureIter].MeasureSensitivity && (currTechSeq.testMode == TestModeType.FTM)) {
                                // This continue leaves the attribute's enabled flag untouched and
                                // adds nothing, so the DlPowerLevel attribute keeps whatever flag
                                // it already had.
                                continue;
                            } else {
                                // This branch runs for any mode other than FTM, or whenever
                                // sensitivity is not measured.
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].DlPowerLevel.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].DlPowerLevel.enabled && !skipUpdate;
                            }

                            break;
                        case DynamicSource.DlBerSensLevel:
                            // The condition is the exact negation of the DlPowerLevel test, so for
                            // one measurement and mode at most one of the two attributes receives
                            // a value.
                            if (!this.m_measureAbstractValue[this.m_measureIter].MeasureSensitivity || (currTechSeq.testMode != TestModeType.FTM)) {
                                continue;
                            } else {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].DlBerSensLevel.value;
                                // Here enabled depends only on the test mode condition; the
                                // entry's own DlBerSensLevel enabled flag is not consulted.
                                attrList[idx].enabled = !skipUpdate;
                            }

                            break;
                        case DynamicSource.RxLevelDelta:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].RxLevelDelta.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].RxLevelDelta.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.EstSenUpperLimit:
                            {
                                // The per-band limit overrides the measurement's limit when the
                                // table is non-empty and its entry at m_limitPerBandIter holds a
                                // non-empty value. The six ACLR offset cases below use the same
                                // rule.
                                if (this.m_LimitPerBand.Count() != 0 && this.m_LimitPerBand[this.m_limitPerBandIter].EstSenUpperLimit.value != string.Empty) {
                                    attrValue = this.m_LimitPerBand[this.m_limitPerBandIter].EstSenUpperLimit.value;
                                    attrList[idx].enabled = this.m_LimitPerBand[this.m_limitPerBandIter].EstSenUpperLimit.enabled && !skipUpdate;
                                } else {
                                    // With no per-band table, or with an empty per-band value, the
                                    // measurement's own limit and flag are used.
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].EstSenUpperLimit.value;
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].EstSenUpperLimit.enabled && !skipUpdate;
                                }
                                break;
                            }
                        case DynamicSource.EvmUpperLimit:
                            {
                                // The EVM, origin offset, in-band emission, frequency error, RHO
                                // and spectral flatness limits have no per-band form and come from
                                // the current measurement entry.
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].EvmUpperLimit.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].EvmUpperLimit.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.EvmMaxUpperLimit:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].EvmMaxUpperLimit.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].EvmMaxUpperLimit.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.OrgOffUpperLimit:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].OrgOffUpperLimit.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].OrgOffUpperLimit.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.IbeLeakPwrUpperLimit:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].IbeLeakPwrUpperLimit.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].IbeLeakPwrUpperLimit.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.FreErrDelta:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].FreErrDelta.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].FreErrDelta.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.RHOLowerLimit:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].RHOLowerLimit.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].RHOLowerLimit.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.SpecFlatR1UpperLimit:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].SpecFlatR1UpperLimit.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].SpecFlatR1UpperLimit.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.SpecFlatR2UpperLimit:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].SpecFlatR2UpperLimit.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].SpecFlatR2UpperLimit.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.SpecFlatR12UpperLimit:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].SpecFlatR12UpperLimit.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].SpecFlatR12UpperLimit.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.SpecFlatR21UpperLimit:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].SpecFlatR21UpperLimit.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].SpecFlatR21UpperLimit.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.AclrOffsetNeg2Limit:
                            {
                                // Example: if the per-band entry's AclrOffsetNeg2Limit value is
                                // empty, the measurement's value is used even though the per-band
                                // table has entries.
                                if (this.m_LimitPerBand.Count() != 0 && this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetNeg2Limit.value != string.Empty)  {
                                    attrValue = this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetNeg2Limit.value;
                                    attrList[idx].enabled = this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetNeg2Limit.enabled && !skipUpdate;
                                } else {
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].AclrOffsetNeg2Limit.value;
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].AclrOffsetNeg2Limit.enabled && !skipUpdate;
                                }

                                break;
                            }
                        case DynamicSource.AclrOffsetNeg1Limit:
                            {
                                if (this.m_LimitPerBand.Count() != 0 && this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetNeg1Limit.value != string.Empty)  {
                                    attrValue = this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetNeg1Limit.value;
                                    attrList[idx].enabled = this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetNeg1Limit.enabled && !skipUpdate;
                                } else {
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].AclrOffsetNeg1Limit.value;
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].AclrOffsetNeg1Limit.enabled && !skipUpdate;
                                }

                                break;
                            }
                        case DynamicSource.AclrOffsetNeg0Limit:
                            {
                                if (this.m_LimitPerBand.Count() != 0 && this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetNeg0Limit.value != string.Empty) {
                                    attrValue = this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetNeg0Limit.value;
                                    attrList[idx].enabled = this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetNeg0Limit.enabled && !skipUpdate;
                                } else {
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].AclrOffsetNeg0Limit.value;
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].AclrOffsetNeg0Limit.enabled && !skipUpdate;
                                }

                                break;
                            }
                        case DynamicSource.AclrOffsetPos0Limit:
                            {
                                if (this.m_LimitPerBand.Count() != 0 && this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetPos0Limit.value != string.Empty) {
                                    attrValue = this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetPos0Limit.value;
                                    attrList[idx].enabled = this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetPos0Limit.enabled && !skipUpdate;
                                } else {
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].AclrOffsetPos0Limit.value;
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].AclrOffsetPos0Limit.enabled && !skipUpdate;
                                }

                                break;
                            }
                        case DynamicSource.AclrOffsetPos1Limit:
                            {
                                if (this.m_LimitPerBand.Count() != 0 && this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetPos1Limit.value != string.Empty) {
                                    attrValue = this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetPos1Limit.value;
                                    attrList[idx].enabled = this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetPos1Limit.enabled && !skipUpdate;
                                } else {
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].AclrOffsetPos1Limit.value;
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].AclrOffsetPos1Limit.enabled && !skipUpdate;
                                }

                                break;
                            }
                        case DynamicSource.AclrOffsetPos2Limit:
                            {
                                if (this.m_LimitPerBand.Count() != 0 && this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetPos2Limit.value != string.Empty) {
                                    attrValue = this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetPos2Limit.value;
                                    attrList[idx].enabled = this.m_LimitPerBand[this.m_limitPerBandIter].AclrOffsetPos2Limit.enabled && !skipUpdate;
                                } else {
                                    attrValue = this.m_measureAbstractValue[this.m_measureIter].AclrOffsetPos2Limit.value;
                                    attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].AclrOffsetPos2Limit.enabled && !skipUpdate;
                                }

                                break;
                            }
                        case DynamicSource.AclrLowerLimit:
                            {
                                // Unlike the ACLR offset limits, the ACLR lower limit and the SEM
                                // out-of-band limit come only from the measurement entry.
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].AclrLowerLimit.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].AclrLowerLimit.enabled && !skipUpdate;

                                break;
                            }
                        case DynamicSource.SemOOBUpperLimit:
                            {
                                attrValue = this.m_measureAbstractValue[this.m_measureIter].SemOOBUpperLimit.value;
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].SemOOBUpperLimit.enabled && !skipUpdate;

                                break;
                            }

                        case DynamicSource.MeasureUlPower:
                            // The Tx Measure* flags only decide whether the attribute is on. The
                            // measurement's flag, the test mode condition and the all-path Tx
                            // setting must all be true, and no value is recorded.
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureUlPower && !skipUpdate && enableMaxPathTest;
                            // continue skips the post-switch step, so the empty attrValue here
                            // never forces the attribute off.
                            continue;
                        case DynamicSource.MeasureEvm:
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureEvm && !skipUpdate && enableMaxPathTest;
                            continue;
                        case DynamicSource.MeasureFreqErr:
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureFreqErr && !skipUpdate && enableMaxPathTest;
                            continue;
                        case DynamicSource.MeasureMod:
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureMod && !skipUpdate && enableMaxPathTest;
                            continue;
                        case DynamicSource.MeasureSem:
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureSem && !skipUpdate && enableMaxPathTest;
                            continue;
                        case DynamicSource.MeasureObw:
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureObw && !skipUpdate && enableMaxPathTest;
                            continue;
                        case DynamicSource.MeasureAclr:
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureAclr && !skipUpdate && enableMaxPathTest;
                            continue;
                        case DynamicSource.MeasurePvt:
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasurePvt && !skipUpdate && enableMaxPathTest;
                            continue;
                        case DynamicSource.MeasureSpectFlat:
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureSpectFlat && !skipUpdate && enableMaxPathTest;
                            continue;
                        case DynamicSource.MeasureOrigOffset:
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureOrigOffset && !skipUpdate && enableMaxPathTest;
                            continue;
                        case DynamicSource.MeasureIbe:
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureIbe && !skipUpdate && enableMaxPathTest;
                            continue;
                        case DynamicSource.MeasureOrfs:
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureOrfs && !skipUpdate && enableMaxPathTest;
                            continue;
                        case DynamicSource.MeasurePcde:
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasurePcde && !skipUpdate && enableMaxPathTest;
                            continue;
                        case DynamicSource.MeasureRxLevel:
                            // The measure flag applies only when Rx self test is effectively off.
                            // That means rxSelfTest is unspecified, or there is no override and it
                            // is Off, or the override is something other than SelfTestOnly. When
                            // rxSelfTest is specified and either is not Off without an override,
                            // or the override is SelfTestOnly, the else branch disables the
                            // attribute.
                            if (!currTechSeq.rxSelfTestSpecified || (m_overrideSelfTestMode == OverrideSelfTestMode.NoOverride ? currTechSeq.rxSelfTest == RxSelfTest.Off : m_overrideSelfTestMode != OverrideSelfTestMode.SelfTestOnly)) {
                                attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureRxLevel && !skipUpdate;
                            } else {
                                // RXLEV self test mode when testmode is set to "ON",
                                //      RX carrier is expected to be ON by RXLEV command and tester is expected to measure carrier power after the RX carrier starts
                                //      there may be some transition time between RX carrier is ON and modem report carrier being locked, so mod testmode 
                                //      = ON is NOT considered stable for measurement
                                // even if front end environment is prepared for path calibration tasks, disable measure element by here
                                // it is not allowed to start Tx/Rx tester at RXLev self test mode; however selectiveMeas() for Rx are sent due to HPMDPlusRx calSel
                                attrList[idx].enabled = false;
                            }
                            continue;
                        case DynamicSource.MeasureSensitivity:
                            // Sensitivity uses the measurement flag and the test mode condition,
                            // but not the all-path Tx setting.
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].MeasureSensitivity && !skipUpdate;
                            continue;
                        case DynamicSource.Rx0Device:
                            // Path cases read only the first path entry. Without all-path support
                            // they set enabled to false and the value to empty, and the
                            // post-switch step then disables the attribute again and records
                            // nothing. With support, an empty path value is also disabled even
                            // when its entry is enabled.
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx0Device.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx0Device.value;
                            break;
                        case DynamicSource.Rx0SignalPath:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx0SignalPath.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx0SignalPath.value;
                            break;
                        case DynamicSource.Rx0PathIndex:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx0PathIndex.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx0PathIndex.value;
                            break;
                        case DynamicSource.Rx0AntPath:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx0AntPath.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx0AntPath.value;
                            break;
                        case DynamicSource.Rx0PllId:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx0PllId.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx0PllId.value;
                            break;
                        case DynamicSource.Rx0AntNum:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx0AntNum.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx0AntNum.value;
                            break;
                        case DynamicSource.Rx1Device:
                            // The Rx1, Rx2 and Rx3 attributes repeat the Rx0 pattern, still
                            // reading m_PathAbstractValue[0].
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx1Device.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx1Device.value;
                            break;
                        case DynamicSource.Rx1PathIndex:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx1PathIndex.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx1PathIndex.value;
                            break;
                        case DynamicSource.Rx1SignalPath:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx1SignalPath.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx1SignalPath.value;
                            break;
                        case DynamicSource.Rx1AntPath:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx1AntPath.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx1AntPath.value;
                            break;
                        case DynamicSource.Rx1PllId:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx1PllId.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx1PllId.value;
                            break;
                        case DynamicSource.Rx1AntNum:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx1AntNum.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx1AntNum.value;
                            break;
                        case DynamicSource.Rx2Device:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx2Device.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx2Device.value;
                            break;
                        case DynamicSource.Rx2PathIndex:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx2PathIndex.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx2PathIndex.value;
                            break;
                        case DynamicSource.Rx2SignalPath:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx2SignalPath.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx2SignalPath.value;
                            break;
                        case DynamicSource.Rx2AntPath:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx2AntPath.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx2AntPath.value;
                            break;
                        case DynamicSource.Rx2PllId:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx2PllId.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx2PllId.value;
                            break;
                        case DynamicSource.Rx2AntNum:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx2AntNum.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx2AntNum.value;
                            break;
                        case DynamicSource.Rx3Device:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx3Device.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx3Device.value;
                            break;
                        case DynamicSource.Rx3PathIndex:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx3PathIndex.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx3PathIndex.value;
                            break;
                        case DynamicSource.Rx3SignalPath:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx3SignalPath.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx3SignalPath.value;
                            break;
                        case DynamicSource.Rx3AntPath:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx3AntPath.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx3AntPath.value;
                            break;
                        case DynamicSource.Rx3PllId:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx3PllId.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx3PllId.value;
                            break;
                        case DynamicSource.Rx3AntNum:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].Rx3AntNum.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].Rx3AntNum.value;
                            break;
                        case DynamicSource.TxDevice:
                            // The Tx path attributes follow the same pattern, with the same
                            // dependence on all-path support and the first path entry.
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].TxDevice.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].TxDevice.value;
                            break;
                        case DynamicSource.TxPathIndex:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].TxPathIndex.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].TxPathIndex.value;
                            break;
                        case DynamicSource.TxSignalPath:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].TxSignalPath.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].TxSignalPath.value;
                            break;
                        case DynamicSource.TxAntPath:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].TxAntPath.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].TxAntPath.value;
                            break;
                        case DynamicSource.TxPllId:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].TxPllId.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].TxPllId.value;
                            break;
                        case DynamicSource.TxAntNum:
                            attrList[idx].enabled = this.m_isAllPathSupportedOnCurrentBand == false ? false : this.m_PathAbstractValue[0].TxAntNum.enabled;
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "" : this.m_PathAbstractValue[0].TxAntNum.value;
                            break;
                        case DynamicSource.UseRecommendedRadioAllocation:
                            // The value is "1" without all-path support and "0" with it. Both are
                            // non-empty, so this case always records a value, and whether the
                            // attribute is on depends only on m_usePathConfigFile.
                            attrValue = this.m_isAllPathSupportedOnCurrentBand == false ? "1" : "0";
                            attrList[idx].enabled = this.m_usePathConfigFile;
                            break;
                        case DynamicSource.SelectiveSample:
                            attrValue = this.m_measureAbstractValue[this.m_measureIter].SelectiveSample.value;
                            attrList[idx].enabled = this.m_measureAbstractValue[this.m_measureIter].SelectiveSample.enabled && !skipUpdate;
                            // A sample value of "0" turns the attribute off, but because "0" is
                            // not empty the post-switch step still records it in the dictionary.
                            if ("0" == attrValue) {
                                attrList[idx].enabled = false;
                            }
                            break;
                        default:
                            // Sources without a case, such as the ExtCca members,
                            // UseIsolatedConfigFile and Extended3GppRelease, end the call here.
                            // Entries handled before this one keep their dictionary entries and
                            // enabled changes, so the caller sees partial results alongside false.
                            logOut = "Invalid dynamic attribute definition: [ " + currentAlgo.DynamicAttributeValue[dynIter].source + " ].";
                            return false;
                    }

                    // Any non-empty value is recorded under the attribute's index. An empty value
                    // means the source gave nothing for this step, so the attribute is switched
                    // off instead.
                    if (attrValue != "") {
                        // Dictionary.Add throws on a key that is already present, so each
                        // attribute index may reach here at most once per dictionary.
                        dynAttrInfo.Add(idx, attrValue);
                    } else {
                        // Path cases without all-path support, and any source whose value is
                        // empty, end up here, switched off and absent from the dictionary.
                        attrList[idx].enabled = false;
                    }
                }
            }
            // Reached when DynamicAttributeValue is null, or after every entry was handled or
            // skipped.
            return true;
        }

    }
}
