namespace QSEQ_TestRecord_Schema {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class AbstractConfigMeasureAbstract {
        
        private AbstractConfigMeasureAbstractUlPowerLevel ulPowerLevelField;
        
        private AbstractConfigMeasureAbstractModulation modulationField;
        
        private AbstractConfigMeasureAbstractRmcType rmcTypeField;
        
        private AbstractConfigMeasureAbstractUlStartRB ulStartRBField;
        
        private AbstractConfigMeasureAbstractUlNumRB ulNumRBField;
        
        private AbstractConfigMeasureAbstractUlRBAllocation ulRBAllocationField;
        
        private AbstractConfigMeasureAbstractOfdmType ofdmTypeField;
        
        private AbstractConfigMeasureAbstractNetSigValue netSigValueField;
        
        private AbstractConfigMeasureAbstractPcl pclField;
        
        private AbstractConfigMeasureAbstractUlPowerDelta ulPowerDeltaField;
        
        private AbstractConfigMeasureAbstractUlPowerUpperDelta ulPowerUpperDeltaField;
        
        private AbstractConfigMeasureAbstractUlPowerLowerDelta ulPowerLowerDeltaField;
        
        private AbstractConfigMeasureAbstractDlPowerLevel dlPowerLevelField;
        
        private AbstractConfigMeasureAbstractSelectiveSample selectiveSampleField;
        
        private AbstractConfigMeasureAbstractDlBerSensLevel dlBerSensLevelField;
        
        private AbstractConfigMeasureAbstractRxLevelDelta rxLevelDeltaField;
        
        private AbstractConfigMeasureAbstractEstSenUpperLimit estSenUpperLimitField;
        
        private AbstractConfigMeasureAbstractEvmUpperLimit evmUpperLimitField;
        
        private AbstractConfigMeasureAbstractEvmMaxUpperLimit evmMaxUpperLimitField;
        
        private AbstractConfigMeasureAbstractOrgOffUpperLimit orgOffUpperLimitField;
        
        private AbstractConfigMeasureAbstractIbeLeakPwrUpperLimit ibeLeakPwrUpperLimitField;
        
        private AbstractConfigMeasureAbstractFreErrDelta freErrDeltaField;
        
        private AbstractConfigMeasureAbstractRHOLowerLimit rHOLowerLimitField;
        
        private AbstractConfigMeasureAbstractSpecFlatR1UpperLimit specFlatR1UpperLimitField;
        
        private AbstractConfigMeasureAbstractSpecFlatR2UpperLimit specFlatR2UpperLimitField;
        
        private AbstractConfigMeasureAbstractSpecFlatR12UpperLimit specFlatR12UpperLimitField;
        
        private AbstractConfigMeasureAbstractSpecFlatR21UpperLimit specFlatR21UpperLimitField;
        
        private AbstractConfigMeasureAbstractAclrOffsetNeg2Limit aclrOffsetNeg2LimitField;
        
        private AbstractConfigMeasureAbstractAclrOffsetNeg1Limit aclrOffsetNeg1LimitField;
        
        private AbstractConfigMeasureAbstractAclrOffsetNeg0Limit aclrOffsetNeg0LimitField;
        
        private AbstractConfigMeasureAbstractAclrOffsetPos0Limit aclrOffsetPos0LimitField;
        
        private AbstractConfigMeasureAbstractAclrOffsetPos1Limit aclrOffsetPos1LimitField;
        
        private AbstractConfigMeasureAbstractAclrOffsetPos2Limit aclrOffsetPos2LimitField;
        
        private AbstractConfigMeasureAbstractAclrLowerLimit aclrLowerLimitField;
        
        private AbstractConfigMeasureAbstractSemOOBUpperLimit semOOBUpperLimitField;
        
        private AbstractConfigMeasureAbstractMeasureUlPower measureUlPowerField;
        
        private AbstractConfigMeasureAbstractMeasureEvm measureEvmField;
        
        private AbstractConfigMeasureAbstractMeasureFreqErr measureFreqErrField;
        
        private AbstractConfigMeasureAbstractMeasureMod measureModField;
        
        private AbstractConfigMeasureAbstractMeasureSem measureSemField;
        
        private AbstractConfigMeasureAbstractMeasureObw measureObwField;
        
        private AbstractConfigMeasureAbstractMeasureAclr measureAclrField;
        
        private AbstractConfigMeasureAbstractMeasureSpectFlat measureSpectFlatField;
        
        private AbstractConfigMeasureAbstractMeasureOrigOffset measureOrigOffsetField;
        
        private AbstractConfigMeasureAbstractMeasureIbe measureIbeField;
        
        private AbstractConfigMeasureAbstractMeasureOrfs measureOrfsField;
        
        private AbstractConfigMeasureAbstractMeasurePcde measurePcdeField;
        
        private AbstractConfigMeasureAbstractMeasureRxLevel measureRxLevelField;
        
        private AbstractConfigMeasureAbstractMeasureSensitivity measureSensitivityField;
        
        private AbstractConfigMeasureAbstractMeasurePvt measurePvtField;
        
        private AbstractConfigMeasureAbstractUlStartRB1[] carrierUlStartRBsField;
        
        private AbstractConfigMeasureAbstractUlNumRB1[] carrierUlNumRBsField;
        
        private AbstractConfigMeasureAbstractUlRBAllocation1[] carrierUlRBAllocationsField;
        
        public AbstractConfigMeasureAbstractUlPowerLevel UlPowerLevel {
            get {
                return this.ulPowerLevelField;
            }
            set {
                this.ulPowerLevelField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractModulation Modulation {
            get {
                return this.modulationField;
            }
            set {
                this.modulationField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractRmcType RmcType {
            get {
                return this.rmcTypeField;
            }
            set {
                this.rmcTypeField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractUlStartRB UlStartRB {
            get {
                return this.ulStartRBField;
            }
            set {
                this.ulStartRBField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractUlNumRB UlNumRB {
            get {
                return this.ulNumRBField;
            }
            set {
                this.ulNumRBField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractUlRBAllocation UlRBAllocation {
            get {
                return this.ulRBAllocationField;
            }
            set {
                this.ulRBAllocationField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractOfdmType OfdmType {
            get {
                return this.ofdmTypeField;
            }
            set {
                this.ofdmTypeField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractNetSigValue NetSigValue {
            get {
                return this.netSigValueField;
            }
            set {
                this.netSigValueField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractPcl Pcl {
            get {
                return this.pclField;
            }
            set {
                this.pclField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractUlPowerDelta UlPowerDelta {
            get {
                return this.ulPowerDeltaField;
            }
            set {
                this.ulPowerDeltaField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractUlPowerUpperDelta UlPowerUpperDelta {
            get {
                return this.ulPowerUpperDeltaField;
            }
            set {
                this.ulPowerUpperDeltaField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractUlPowerLowerDelta UlPowerLowerDelta {
            get {
                return this.ulPowerLowerDeltaField;
            }
            set {
                this.ulPowerLowerDeltaField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractDlPowerLevel DlPowerLevel {
            get {
                return this.dlPowerLevelField;
            }
            set {
                this.dlPowerLevelField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractSelectiveSample SelectiveSample {
            get {
                return this.selectiveSampleField;
            }
            set {
                this.selectiveSampleField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractDlBerSensLevel DlBerSensLevel {
            get {
                return this.dlBerSensLevelField;
            }
            set {
                this.dlBerSensLevelField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractRxLevelDelta RxLevelDelta {
            get {
                return this.rxLevelDeltaField;
            }
            set {
                this.rxLevelDeltaField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractEstSenUpperLimit EstSenUpperLimit {
            get {
                return this.estSenUpperLimitField;
            }
            set {
                this.estSenUpperLimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractEvmUpperLimit EvmUpperLimit {
            get {
                return this.evmUpperLimitField;
            }
            set {
                this.evmUpperLimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractEvmMaxUpperLimit EvmMaxUpperLimit {
            get {
                return this.evmMaxUpperLimitField;
            }
            set {
                this.evmMaxUpperLimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractOrgOffUpperLimit OrgOffUpperLimit {
            get {
                return this.orgOffUpperLimitField;
            }
            set {
                this.orgOffUpperLimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractIbeLeakPwrUpperLimit IbeLeakPwrUpperLimit {
            get {
                return this.ibeLeakPwrUpperLimitField;
            }
            set {
                this.ibeLeakPwrUpperLimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractFreErrDelta FreErrDelta {
            get {
                return this.freErrDeltaField;
            }
            set {
                this.freErrDeltaField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractRHOLowerLimit RHOLowerLimit {
            get {
                return this.rHOLowerLimitField;
            }
            set {
                this.rHOLowerLimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractSpecFlatR1UpperLimit SpecFlatR1UpperLimit {
            get {
                return this.specFlatR1UpperLimitField;
            }
            set {
                this.specFlatR1UpperLimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractSpecFlatR2UpperLimit SpecFlatR2UpperLimit {
            get {
                return this.specFlatR2UpperLimitField;
            }
            set {
                this.specFlatR2UpperLimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractSpecFlatR12UpperLimit SpecFlatR12UpperLimit {
            get {
                return this.specFlatR12UpperLimitField;
            }
            set {
                this.specFlatR12UpperLimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractSpecFlatR21UpperLimit SpecFlatR21UpperLimit {
            get {
                return this.specFlatR21UpperLimitField;
            }
            set {
                this.specFlatR21UpperLimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractAclrOffsetNeg2Limit AclrOffsetNeg2Limit {
            get {
                return this.aclrOffsetNeg2LimitField;
            }
            set {
                this.aclrOffsetNeg2LimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractAclrOffsetNeg1Limit AclrOffsetNeg1Limit {
            get {
                return this.aclrOffsetNeg1LimitField;
            }
            set {
                this.aclrOffsetNeg1LimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractAclrOffsetNeg0Limit AclrOffsetNeg0Limit {
            get {
                return this.aclrOffsetNeg0LimitField;
            }
            set {
                this.aclrOffsetNeg0LimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractAclrOffsetPos0Limit AclrOffsetPos0Limit {
            get {
                return this.aclrOffsetPos0LimitField;
            }
            set {
                this.aclrOffsetPos0LimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractAclrOffsetPos1Limit AclrOffsetPos1Limit {
            get {
                return this.aclrOffsetPos1LimitField;
            }
            set {
                this.aclrOffsetPos1LimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractAclrOffsetPos2Limit AclrOffsetPos2Limit {
            get {
                return this.aclrOffsetPos2LimitField;
            }
            set {
                this.aclrOffsetPos2LimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractAclrLowerLimit AclrLowerLimit {
            get {
                return this.aclrLowerLimitField;
            }
            set {
                this.aclrLowerLimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractSemOOBUpperLimit SemOOBUpperLimit {
            get {
                return this.semOOBUpperLimitField;
            }
            set {
                this.semOOBUpperLimitField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureUlPower MeasureUlPower {
            get {
                return this.measureUlPowerField;
            }
            set {
                this.measureUlPowerField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureEvm MeasureEvm {
            get {
                return this.measureEvmField;
            }
            set {
                this.measureEvmField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureFreqErr MeasureFreqErr {
            get {
                return this.measureFreqErrField;
            }
            set {
                this.measureFreqErrField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureMod MeasureMod {
            get {
                return this.measureModField;
            }
            set {
                this.measureModField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureSem MeasureSem {
            get {
                return this.measureSemField;
            }
            set {
                this.measureSemField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureObw MeasureObw {
            get {
                return this.measureObwField;
            }
            set {
                this.measureObwField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureAclr MeasureAclr {
            get {
                return this.measureAclrField;
            }
            set {
                this.measureAclrField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureSpectFlat MeasureSpectFlat {
            get {
                return this.measureSpectFlatField;
            }
            set {
                this.measureSpectFlatField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureOrigOffset MeasureOrigOffset {
            get {
                return this.measureOrigOffsetField;
            }
            set {
                this.measureOrigOffsetField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureIbe MeasureIbe {
            get {
                return this.measureIbeField;
            }
            set {
                this.measureIbeField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureOrfs MeasureOrfs {
            get {
                return this.measureOrfsField;
            }
            set {
                this.measureOrfsField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasurePcde MeasurePcde {
            get {
                return this.measurePcdeField;
            }
            set {
                this.measurePcdeField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureRxLevel MeasureRxLevel {
            get {
                return this.measureRxLevelField;
            }
            set {
                this.measureRxLevelField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasureSensitivity MeasureSensitivity {
            get {
                return this.measureSensitivityField;
            }
            set {
                this.measureSensitivityField = value;
            }
        }
        
        public AbstractConfigMeasureAbstractMeasurePvt MeasurePvt {
            get {
                return this.measurePvtField;
            }
            set {
                this.measurePvtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UlStartRB", IsNullable=false)]
        public AbstractConfigMeasureAbstractUlStartRB1[] CarrierUlStartRBs {
            get {
                return this.carrierUlStartRBsField;
            }
            set {
                this.carrierUlStartRBsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UlNumRB", IsNullable=false)]
        public AbstractConfigMeasureAbstractUlNumRB1[] CarrierUlNumRBs {
            get {
                return this.carrierUlNumRBsField;
            }
            set {
                this.carrierUlNumRBsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UlRBAllocation", IsNullable=false)]
        public AbstractConfigMeasureAbstractUlRBAllocation1[] CarrierUlRBAllocations {
            get {
                return this.carrierUlRBAllocationsField;
            }
            set {
                this.carrierUlRBAllocationsField = value;
            }
        }
    }

    public partial class AbstractConfigMeasureAbstract {
        private HelperFunctions hf = new HelperFunctions();

        public AbstractConfigMeasureAbstract ShallowCopy() {
            return (AbstractConfigMeasureAbstract)this.MemberwiseClone();
        }

        public System.Collections.Generic.List<MeasureAbstractValue> ToListValues(bool bComparePrevious) {
            hf.bComparePrevious = bComparePrevious;
            return hf.PopulateAbstractValues<MeasureAbstractValue, AbstractConfigMeasureAbstract>(this);
        }

        public void ApplyValuesToMeasureObject(ref AbstractConfigMeasureAbstract measureAbstractObject) {
            hf.OverwriteAbstractValues<AbstractConfigMeasureAbstract>(this, ref measureAbstractObject);
        }
    }
}
