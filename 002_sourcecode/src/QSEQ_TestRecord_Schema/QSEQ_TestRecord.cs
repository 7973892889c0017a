namespace QSEQ_TestRecord_Schema {
    using System.Linq;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class QSEQTestRecordTestPlanTech {
        
        private AbstractConfig abstractConfigField;
        
        private QSEQTestRecordTestPlanTechSequence[] sequenceField;
        
        private TechName nameField;
        
        private bool enabledField;
        
        private int dlCarriersField;
        
        private bool dlCarriersFieldSpecified;
        
        private int ulCarriersField;
        
        private bool ulCarriersFieldSpecified;
        
        private string defaultSequenceStartField;
        
        private string defaultSequenceStopField;

        private bool repeatForAntPortField;
        
        private bool repeatForAntPortFieldSpecified;
        
        private string antPortBitmaskField;
        
        public bool AddSingleCarrierSequence(QSEQ_Config_Schema.QSEQConfigProductTech configTech, string configBandNumber,
            string configSubBand, string configBandRxChains, string configPowerClass, QSEQTestRecordTestPlanDefaultBandConfig currDefaultBandConfig, ref string logOut)
        {
            QSEQTestRecordTestPlanTechSequence tStruct = new QSEQTestRecordTestPlanTechSequence();
            System.Collections.Generic.List<QSEQTestRecordTestPlanTechSequenceBand> BandStructList = new System.Collections.Generic.List<QSEQTestRecordTestPlanTechSequenceBand>();
            QSEQTestRecordTestPlanTechSequenceBand BandStruct = new QSEQTestRecordTestPlanTechSequenceBand();

            tStruct.enabled = true;
            if (configTech.txSelfTestCapableSpecified)
                tStruct.txSelfTest = configTech.txSelfTestCapable ? TxSelfTest.On : TxSelfTest.Off;
            if (configTech.rxSelfTestCapableSpecified)
                tStruct.rxSelfTest = configTech.rxSelfTestCapable ? RxSelfTest.On : RxSelfTest.Off;
            tStruct.triggerType = TriggerType.Tx;

            BandStruct.number[0] = System.Convert.ToDecimal(configBandNumber);
            BandStruct.enabled = true;
            BandStruct.rxChains[0] = HelperFunctions.GetEnumFromXmlString<RxChains>(configBandRxChains);
            if (configPowerClass != null)
                BandStruct.powerClassOverride = new PowerClassNumberString[] { (PowerClassNumberString)System.Enum.Parse(typeof(PowerClassNumberString), configPowerClass) };

            if(configSubBand != null)
                BandStruct.subBand = new SubBand[] { (SubBand)System.Enum.Parse(typeof(SubBand), configSubBand) };

            System.Collections.Generic.List<QSEQTestRecordTestPlanTechSequenceBandSectionGroupID> SectionGroupStructList = new System.Collections.Generic.List<QSEQTestRecordTestPlanTechSequenceBandSectionGroupID>();
            QSEQTestRecordTestPlanTechSequenceBandSectionGroupID SectionGroupStruct = new QSEQTestRecordTestPlanTechSequenceBandSectionGroupID();

            foreach (QSEQTestRecordTestPlanDefaultBandConfigSectionGroupID tempSectionGroup in currDefaultBandConfig.SectionGroupID)
            {
                SectionGroupStruct = new QSEQTestRecordTestPlanTechSequenceBandSectionGroupID();
                SectionGroupStruct.enabled = true;
                SectionGroupStruct.Value = tempSectionGroup.Value;
                SectionGroupStructList.Add(SectionGroupStruct);
            }

            BandStruct.SectionGroupID = SectionGroupStructList.ToArray();


            BandStructList.Add(BandStruct);
            tStruct.Band = BandStructList.ToArray();
            System.Collections.Generic.List<QSEQTestRecordTestPlanTechSequence> tStructList = (sequenceField ?? new QSEQTestRecordTestPlanTechSequence[] { }).ToList();
            tStructList.Add(tStruct);
            sequenceField = tStructList.ToArray();

            return true;
        }

        public bool AddCASequence(QSEQ_Config_Schema.QSEQConfigProductAggregation configCAType,
            decimal[] bandNumberList, RxChains[] bandRxChainsList, DLBWClass[] dlBWClass, ULBWClass[] ulBWClass, QSEQTestRecordTestPlanDefaultBandConfig currDefaultBandConfig, ref string logOut)
        {
            QSEQTestRecordTestPlanTechSequence tStruct = new QSEQTestRecordTestPlanTechSequence();
            System.Collections.Generic.List<QSEQTestRecordTestPlanTechSequenceBand> BandStructList = new System.Collections.Generic.List<QSEQTestRecordTestPlanTechSequenceBand>();
            QSEQTestRecordTestPlanTechSequenceBand BandStruct = new QSEQTestRecordTestPlanTechSequenceBand();

            if (configCAType.txSelfTestCapableSpecified)
                tStruct.txSelfTest = configCAType.txSelfTestCapable ? TxSelfTest.On : TxSelfTest.Off;
            if (configCAType.rxSelfTestCapableSpecified)
                tStruct.rxSelfTest = configCAType.rxSelfTestCapable ? RxSelfTest.On : RxSelfTest.Off;
            tStruct.triggerType = TriggerType.Tx;

            BandStruct.number = bandNumberList;
            BandStruct.enabled = true;
            BandStruct.rxChains = bandRxChainsList;
            BandStruct.dlBWClass = dlBWClass;
            BandStruct.ulBWClass = ulBWClass;


            System.Collections.Generic.List<QSEQTestRecordTestPlanTechSequenceBandSectionGroupID> SectionGroupStructList = new System.Collections.Generic.List<QSEQTestRecordTestPlanTechSequenceBandSectionGroupID>();
            QSEQTestRecordTestPlanTechSequenceBandSectionGroupID SectionGroupStruct = new QSEQTestRecordTestPlanTechSequenceBandSectionGroupID();

            foreach (QSEQTestRecordTestPlanDefaultBandConfigSectionGroupID tempSectionGroup in currDefaultBandConfig.SectionGroupID)
            {
                SectionGroupStruct = new QSEQTestRecordTestPlanTechSequenceBandSectionGroupID();
                SectionGroupStruct.enabled = true;
                SectionGroupStruct.Value = tempSectionGroup.Value;
                SectionGroupStructList.Add(SectionGroupStruct);
            }

            BandStruct.SectionGroupID = SectionGroupStructList.ToArray();

            BandStructList.Add(BandStruct);
            tStruct.Band = BandStructList.ToArray();
            System.Collections.Generic.List<QSEQTestRecordTestPlanTechSequence> tStructList = (sequenceField ?? new QSEQTestRecordTestPlanTechSequence[] { }).ToList();
            tStructList.Add(tStruct);
            sequenceField = tStructList.ToArray();

            return true;
        }
        
        /// <remarks/>
        public AbstractConfig AbstractConfig {
            get {
                return this.abstractConfigField;
            }
            set {
                this.abstractConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Sequence")]
        public QSEQTestRecordTestPlanTechSequence[] Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TechName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int dlCarriers {
            get {
                return this.dlCarriersField;
            }
            set {
                this.dlCarriersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dlCarriersSpecified {
            get {
                return this.dlCarriersFieldSpecified;
            }
            set {
                this.dlCarriersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ulCarriers {
            get {
                return this.ulCarriersField;
            }
            set {
                this.ulCarriersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ulCarriersSpecified {
            get {
                return this.ulCarriersFieldSpecified;
            }
            set {
                this.ulCarriersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string defaultSequenceStart {
            get {
                return this.defaultSequenceStartField;
            }
            set {
                this.defaultSequenceStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string defaultSequenceStop {
            get {
                return this.defaultSequenceStopField;
            }
            set {
                this.defaultSequenceStopField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RepeatForAntPort
        {
            get
            {
                return this.repeatForAntPortField;
            }
            set
            {
                this.repeatForAntPortField = value;
            }
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepeatForAntPortSpecified
        {
            get
            {
                return this.repeatForAntPortFieldSpecified;
            }
            set
            {
                this.repeatForAntPortFieldSpecified = value;
            }
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string antPortBitmask
        {
            get
            {
                return this.antPortBitmaskField;
            }
            set
            {
                this.antPortBitmaskField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class AbstractConfigHandoverAbstract
    {

        private AbstractConfigHandoverAbstractDlChannel dlChannelField;

        private AbstractConfigHandoverAbstractChBandwidth chBandwidthField;

        private AbstractConfigHandoverAbstractSubCarrierSpacing subCarrierSpacingField;

        private AbstractConfigHandoverAbstractDlChannel1[] carrierDlChannelsField;

        private AbstractConfigHandoverAbstractChBandwidth1[] carrierChBandwidthsField;

        private AbstractConfigHandoverAbstractSubCarrierSpacing1[] carrierSubCarrierSpacingsField;

        private decimal[] useMeasureAbstractIndexField;

        public AbstractConfigHandoverAbstract ShallowCopy()
        {
            return (AbstractConfigHandoverAbstract)this.MemberwiseClone();
        }
        public System.Collections.Generic.List<HandoverAbstractValue> ToListValues()
        {
            return this.hf.PopulateAbstractValues<HandoverAbstractValue, AbstractConfigHandoverAbstract>(this);
        }

        public void ApplyValuesToHandoverObject(ref AbstractConfigHandoverAbstract handoverAbstractObject)
        {
            this.hf.OverwriteAbstractValues(this, ref handoverAbstractObject);
        }

        private HelperFunctions hf = new HelperFunctions();

        /// <remarks/>
        public AbstractConfigHandoverAbstractDlChannel DlChannel
        {
            get
            {
                return this.dlChannelField;
            }
            set
            {
                this.dlChannelField = value;
            }
        }

        /// <remarks/>
        public AbstractConfigHandoverAbstractChBandwidth ChBandwidth
        {
            get
            {
                return this.chBandwidthField;
            }
            set
            {
                this.chBandwidthField = value;
            }
        }

        /// <remarks/>
        public AbstractConfigHandoverAbstractSubCarrierSpacing SubCarrierSpacing
        {
            get
            {
                return this.subCarrierSpacingField;
            }
            set
            {
                this.subCarrierSpacingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DlChannel", IsNullable = false)]
        public AbstractConfigHandoverAbstractDlChannel1[] CarrierDlChannels
        {
            get
            {
                return this.carrierDlChannelsField;
            }
            set
            {
                this.carrierDlChannelsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ChBandwidth", IsNullable = false)]
        public AbstractConfigHandoverAbstractChBandwidth1[] CarrierChBandwidths
        {
            get
            {
                return this.carrierChBandwidthsField;
            }
            set
            {
                this.carrierChBandwidthsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SubCarrierSpacing", IsNullable = false)]
        public AbstractConfigHandoverAbstractSubCarrierSpacing1[] CarrierSubCarrierSpacings
        {
            get
            {
                return this.carrierSubCarrierSpacingsField;
            }
            set
            {
                this.carrierSubCarrierSpacingsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal[] useMeasureAbstractIndex
        {
            get
            {
                return this.useMeasureAbstractIndexField;
            }
            set
            {
                this.useMeasureAbstractIndexField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class AbstractConfigLimitPerBand
    {
        
        private AbstractConfigLimitPerBandEstSenUpperLimit estSenUpperLimitField;
        
        private AbstractConfigLimitPerBandAclrOffsetNeg2Limit aclrOffsetNeg2LimitField;
        
        private AbstractConfigLimitPerBandAclrOffsetNeg1Limit aclrOffsetNeg1LimitField;
        
        private AbstractConfigLimitPerBandAclrOffsetNeg0Limit aclrOffsetNeg0LimitField;
        
        private AbstractConfigLimitPerBandAclrOffsetPos0Limit aclrOffsetPos0LimitField;
        
        private AbstractConfigLimitPerBandAclrOffsetPos1Limit aclrOffsetPos1LimitField;
        
        private AbstractConfigLimitPerBandAclrOffsetPos2Limit aclrOffsetPos2LimitField;

        public AbstractConfigLimitPerBand ShallowCopy()
        {
            return (AbstractConfigLimitPerBand)this.MemberwiseClone();
        }
        public System.Collections.Generic.List<LimitPerBandValue> ToListValues()
        {
            return this.hf.PopulateAbstractValues<LimitPerBandValue, AbstractConfigLimitPerBand>(this);
        }

        public void ApplyValuesToLimitPerBandObject(ref AbstractConfigLimitPerBand limitPerBandAbstractObject)
        {
            this.hf.OverwriteAbstractValues(this, ref limitPerBandAbstractObject);
        }

        private HelperFunctions hf = new HelperFunctions();

        /// <remarks/>
        public AbstractConfigLimitPerBandEstSenUpperLimit EstSenUpperLimit {
            get {
                return this.estSenUpperLimitField;
            }
            set {
                this.estSenUpperLimitField = value;
            }
        }
        
        /// <remarks/>
        public AbstractConfigLimitPerBandAclrOffsetNeg2Limit AclrOffsetNeg2Limit {
            get {
                return this.aclrOffsetNeg2LimitField;
            }
            set {
                this.aclrOffsetNeg2LimitField = value;
            }
        }
        
        /// <remarks/>
        public AbstractConfigLimitPerBandAclrOffsetNeg1Limit AclrOffsetNeg1Limit {
            get {
                return this.aclrOffsetNeg1LimitField;
            }
            set {
                this.aclrOffsetNeg1LimitField = value;
            }
        }
        
        /// <remarks/>
        public AbstractConfigLimitPerBandAclrOffsetNeg0Limit AclrOffsetNeg0Limit {
            get {
                return this.aclrOffsetNeg0LimitField;
            }
            set {
                this.aclrOffsetNeg0LimitField = value;
            }
        }
        
        /// <remarks/>
        public AbstractConfigLimitPerBandAclrOffsetPos0Limit AclrOffsetPos0Limit {
            get {
                return this.aclrOffsetPos0LimitField;
            }
            set {
                this.aclrOffsetPos0LimitField = value;
            }
        }
        
        /// <remarks/>
        public AbstractConfigLimitPerBandAclrOffsetPos1Limit AclrOffsetPos1Limit {
            get {
                return this.aclrOffsetPos1LimitField;
            }
            set {
                this.aclrOffsetPos1LimitField = value;
            }
        }
        
        /// <remarks/>
        public AbstractConfigLimitPerBandAclrOffsetPos2Limit AclrOffsetPos2Limit {
            get {
                return this.aclrOffsetPos2LimitField;
            }
            set {
                this.aclrOffsetPos2LimitField = value;
            }
        }
    }
}
