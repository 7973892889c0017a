namespace QSEQ_TestRecord_Schema {
    using System.Xml.Serialization;

    /// <remarks/>
    /// The abstract values of a technology or band: handover values (one sequence pass per value), measure values (one pass per value
    /// inside each handover pass) and limits per band.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class AbstractConfig {

        public AbstractConfig() {
            this.enabled = true;
        }

        /// <remarks/>
        public AbstractConfigHandoverAbstract HandoverAbstract;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MeasureAbstract")]
        public AbstractConfigMeasureAbstract[] MeasureAbstract;

        /// <remarks/>
        public AbstractConfigLimitPerBand LimitPerBand;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enabled;
    }

    /// <remarks/>
    /// An abstract element: its list of values, one per iteration (HelperFunctions.PopulateAbstractValues reads the list by reflection).
    [System.SerializableAttribute()]
    public class AbstractValues<T> {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public T[] value { get; set; }
    }

    public partial class AbstractConfigMeasureAbstractUlPowerLevel : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractUlStartRB : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractUlNumRB : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractPcl : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractUlPowerDelta : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractUlPowerUpperDelta : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractUlPowerLowerDelta : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractDlPowerLevel : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractSelectiveSample : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractDlBerSensLevel : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractRxLevelDelta : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractEstSenUpperLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractEvmUpperLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractEvmMaxUpperLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractOrgOffUpperLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractIbeLeakPwrUpperLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractFreErrDelta : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractRHOLowerLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractSpecFlatR1UpperLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractSpecFlatR2UpperLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractSpecFlatR12UpperLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractSpecFlatR21UpperLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractAclrOffsetNeg2Limit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractAclrOffsetNeg1Limit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractAclrOffsetNeg0Limit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractAclrOffsetPos0Limit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractAclrOffsetPos1Limit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractAclrOffsetPos2Limit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractAclrLowerLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractSemOOBUpperLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractModulation : AbstractValues<Mod> { }
    public partial class AbstractConfigMeasureAbstractRmcType : AbstractValues<RmcType> { }
    public partial class AbstractConfigMeasureAbstractUlRBAllocation : AbstractValues<RBAlloc> { }
    public partial class AbstractConfigMeasureAbstractOfdmType : AbstractValues<OFDM> { }
    public partial class AbstractConfigMeasureAbstractNetSigValue : AbstractValues<string> { }
    public partial class AbstractConfigMeasureAbstractMeasureUlPower : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasureEvm : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasureFreqErr : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasureMod : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasureSem : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasureObw : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasureAclr : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasureSpectFlat : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasureOrigOffset : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasureIbe : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasureOrfs : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasurePcde : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasureRxLevel : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasureSensitivity : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractMeasurePvt : AbstractValues<bool> { }
    public partial class AbstractConfigMeasureAbstractUlStartRB1 : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractUlNumRB1 : AbstractValues<decimal> { }
    public partial class AbstractConfigMeasureAbstractUlRBAllocation1 : AbstractValues<RBAlloc> { }
    public partial class AbstractConfigHandoverAbstractDlChannel : AbstractValues<decimal> { }
    public partial class AbstractConfigHandoverAbstractChBandwidth : AbstractValues<ChBW> { }
    public partial class AbstractConfigHandoverAbstractSubCarrierSpacing : AbstractValues<SCS> { }
    public partial class AbstractConfigHandoverAbstractDlChannel1 : AbstractValues<decimal> { }
    public partial class AbstractConfigHandoverAbstractChBandwidth1 : AbstractValues<ChBW> { }
    public partial class AbstractConfigHandoverAbstractSubCarrierSpacing1 : AbstractValues<SCS> { }
    public partial class AbstractConfigLimitPerBandEstSenUpperLimit : AbstractValues<decimal> { }
    public partial class AbstractConfigLimitPerBandAclrOffsetNeg2Limit : AbstractValues<decimal> { }
    public partial class AbstractConfigLimitPerBandAclrOffsetNeg1Limit : AbstractValues<decimal> { }
    public partial class AbstractConfigLimitPerBandAclrOffsetNeg0Limit : AbstractValues<decimal> { }
    public partial class AbstractConfigLimitPerBandAclrOffsetPos0Limit : AbstractValues<decimal> { }
    public partial class AbstractConfigLimitPerBandAclrOffsetPos1Limit : AbstractValues<decimal> { }
    public partial class AbstractConfigLimitPerBandAclrOffsetPos2Limit : AbstractValues<decimal> { }

    /// <remarks/>
    /// One iteration of a handover abstract: fields named like the properties of AbstractConfigHandoverAbstract.
    public struct HandoverAbstractValue {
        public EnabledValue DlChannel, ChBandwidth, SubCarrierSpacing, useMeasureAbstractIndex;
        public EnabledValueList CarrierDlChannels, CarrierChBandwidths, CarrierSubCarrierSpacings;
    }

    /// <remarks/>
    /// One iteration of a measure abstract: fields named like the properties of AbstractConfigMeasureAbstract.
    public struct MeasureAbstractValue {
        public EnabledValue UlPowerLevel, Modulation, RmcType, UlStartRB;
        public EnabledValue UlNumRB, UlRBAllocation, OfdmType, NetSigValue;
        public EnabledValue Pcl, UlPowerDelta, UlPowerUpperDelta, UlPowerLowerDelta;
        public EnabledValue DlPowerLevel, SelectiveSample, DlBerSensLevel, RxLevelDelta;
        public EnabledValue EstSenUpperLimit, EvmUpperLimit, EvmMaxUpperLimit, OrgOffUpperLimit;
        public EnabledValue IbeLeakPwrUpperLimit, FreErrDelta, RHOLowerLimit, SpecFlatR1UpperLimit;
        public EnabledValue SpecFlatR2UpperLimit, SpecFlatR12UpperLimit, SpecFlatR21UpperLimit, AclrOffsetNeg2Limit;
        public EnabledValue AclrOffsetNeg1Limit, AclrOffsetNeg0Limit, AclrOffsetPos0Limit, AclrOffsetPos1Limit;
        public EnabledValue AclrOffsetPos2Limit, AclrLowerLimit, SemOOBUpperLimit;
        public bool MeasureUlPower, MeasureEvm, MeasureFreqErr, MeasureMod;
        public bool MeasureSem, MeasureObw, MeasureAclr, MeasureSpectFlat;
        public bool MeasureOrigOffset, MeasureIbe, MeasureOrfs, MeasurePcde;
        public bool MeasureRxLevel, MeasureSensitivity, MeasurePvt;
        public EnabledValueList CarrierUlStartRBs, CarrierUlNumRBs, CarrierUlRBAllocations;
    }

    /// <remarks/>
    /// One iteration of the limits per band: fields named like the properties of AbstractConfigLimitPerBand.
    public struct LimitPerBandValue {
        public EnabledValue EstSenUpperLimit, AclrOffsetNeg2Limit, AclrOffsetNeg1Limit, AclrOffsetNeg0Limit;
        public EnabledValue AclrOffsetPos0Limit, AclrOffsetPos1Limit, AclrOffsetPos2Limit;
    }

    /// <remarks/>
    /// The RF path that an all-path sequence tests (from the RF path configuration).
    public struct PathAbstractValue {
        public EnabledValue UseRecommendedRadioAllocation;
        public EnabledValue TxDevice, TxPathIndex, TxSignalPath, TxAntPath, TxPllId, TxAntNum;
        public EnabledValue Rx0Device, Rx0PathIndex, Rx0SignalPath, Rx0AntPath, Rx0PllId, Rx0AntNum;
        public EnabledValue Rx1Device, Rx1PathIndex, Rx1SignalPath, Rx1AntPath, Rx1PllId, Rx1AntNum;
        public EnabledValue Rx2Device, Rx2PathIndex, Rx2SignalPath, Rx2AntPath, Rx2PllId, Rx2AntNum;
        public EnabledValue Rx3Device, Rx3PathIndex, Rx3SignalPath, Rx3AntPath, Rx3PllId, Rx3AntNum;
    }
}
