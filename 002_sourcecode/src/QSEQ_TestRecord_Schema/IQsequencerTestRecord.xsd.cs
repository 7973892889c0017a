namespace QSEQ_TestRecord_Schema {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequence {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MeasureItem", typeof(QSEQTestRecordTestPlanTechSequenceMeasureItem))]
        [System.Xml.Serialization.XmlElementAttribute("TesterConfig", typeof(QSEQTestRecordTestPlanTechSequenceTesterConfig))]
        public object[] Items;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResultsParsing", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QSEQTestRecordTestPlanTechSequenceResultsParsing[] ResultsParsing;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IterationUserInterface", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QSEQTestRecordTestPlanTechSequenceIterationUserInterface[] IterationUserInterface;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sequenceName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TestModeType testMode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TriggerType triggerType;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string prerequisites;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string postrequisites;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public QSEQTestRecordTestPlanTechSequenceStatus status;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string subTest;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(TxSelfTest.Off)]
        public TxSelfTest txSelfTest;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool txSelfTestSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(RxSelfTest.Off)]
        public RxSelfTest rxSelfTest;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rxSelfTestSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string results;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string algorithm;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dllVersion;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dllName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string limitNumber;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string limitName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool limitNameVisible;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unit;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint roundOff;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool saveIndividualCarrierResult;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool skipLoss;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceMeasureItem {
        
        private object itemField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("False", typeof(QSEQTestRecordTestPlanTechSequenceMeasureItemFalse))]
        [System.Xml.Serialization.XmlElementAttribute("True", typeof(QSEQTestRecordTestPlanTechSequenceMeasureItemTrue))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("_noname_")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceMeasureItemFalse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceMeasureItemTrue {
        
        private QSEQTestRecordTestPlanTechSequenceMeasureItemTrueDisplayedMultipleOutput[] displayedMultipleOutputField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DisplayedMultipleOutput")]
        public QSEQTestRecordTestPlanTechSequenceMeasureItemTrueDisplayedMultipleOutput[] DisplayedMultipleOutput {
            get {
                return this.displayedMultipleOutputField;
            }
            set {
                this.displayedMultipleOutputField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceMeasureItemTrueDisplayedMultipleOutput {
        
        private string displayedTxtField;
        
        private string cellColorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string displayedTxt {
            get {
                return this.displayedTxtField;
            }
            set {
                this.displayedTxtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cellColor {
            get {
                return this.cellColorField;
            }
            set {
                this.cellColorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceTesterConfig {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ClockingSetup", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QSEQTestRecordTestPlanTechSequenceTesterConfigClockingSetup[] ClockingSetup;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReferenceLoggingConfig", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QSEQTestRecordTestPlanTechSequenceTesterConfigReferenceLoggingConfig[] ReferenceLoggingConfig;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceTesterConfigClockingSetup {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public QSEQTestRecordTestPlanTechSequenceTesterConfigClockingSetupReferenceObject ReferenceObject;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public QSEQTestRecordTestPlanTechSequenceTesterConfigClockingSetupReferenceFrequency ReferenceFrequency;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public QSEQTestRecordTestPlanTechSequenceTesterConfigClockingSetupReferenceVoltage ReferenceVoltage;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public enum QSEQTestRecordTestPlanTechSequenceTesterConfigClockingSetupReferenceObject {
        
        /// <remarks/>
        NA,
        
        /// <remarks/>
        TXLO,
        
        /// <remarks/>
        RXLO,
        
        /// <remarks/>
        CMW_INT,
        
        /// <remarks/>
        ANT_MOD,
        
        /// <remarks/>
        ALL,
        
        /// <remarks/>
        CMW111,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public enum QSEQTestRecordTestPlanTechSequenceTesterConfigClockingSetupReferenceFrequency {
        
        /// <remarks/>
        NA,
        
        /// <remarks/>
        ONE,
        
        /// <remarks/>
        FIVE,
        
        /// <remarks/>
        TEN,
        
        /// <remarks/>
        NINETEEN,
        
        /// <remarks/>
        TWENTY,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public enum QSEQTestRecordTestPlanTechSequenceTesterConfigClockingSetupReferenceVoltage {
        
        /// <remarks/>
        NA,
        
        /// <remarks/>
        LOW,
        
        /// <remarks/>
        HIGH,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceTesterConfigReferenceLoggingConfig {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte fileSizeThreshold;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte numberOfIterations;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint threshold;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceResultsParsing {
        
        private string textField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceIterationUserInterface {
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Comment", typeof(QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceComment), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("DropDownList", typeof(QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceDropDownList), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("StandardTextBox", typeof(QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceStandardTextBox), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceComment {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceDropDownList {
        
        private QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceDropDownListItem[] itemField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Item")]
        public QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceDropDownListItem[] Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceDropDownListItem {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceDropDownListItemDefaultTestOption.NO)]
        public QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceDropDownListItemDefaultTestOption defaultTestOption;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string onItemTestActionTest;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceStandardTextBox {
        
        private QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceStandardTextBoxValue[] valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceStandardTextBoxValue[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceStandardTextBoxValue {
        
        private string sourceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordSegment {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Group")]
        public QSEQTestRecordSegmentGroup[] Group;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordSegmentGroup {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Segment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QSEQTestRecordSegmentGroupSegment[] Segment;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordSegmentGroupSegment {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Algorithm", typeof(QSEQTestRecordSegmentGroupSegmentAlgorithm))]
        [System.Xml.Serialization.XmlElementAttribute("Comment", typeof(QSEQTestRecordSegmentGroupSegmentComment))]
        public object[] Items;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordSegmentGroupSegmentAlgorithm {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Attribute", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QSEQTestRecordSegmentGroupSegmentAlgorithmAttribute[] Attributes;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DynamicAttribute", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QSEQTestRecordSegmentGroupSegmentAlgorithmDynamicAttribute[] DynamicAttributeValue;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool error;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordSegmentGroupSegmentAlgorithmAttribute {
        
        private object itemField;
        
        private bool enabledField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("False", typeof(object), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("True", typeof(object), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordSegmentGroupSegmentAlgorithmDynamicAttribute {
        
        private bool enabledField;
        
        private string nameField;
        
        private DynamicSource sourceField;
        
        private TestModeType whenTestModeField;
        
        private bool whenTestModeFieldSpecified;
        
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DynamicSource source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TestModeType whenTestMode {
            get {
                return this.whenTestModeField;
            }
            set {
                this.whenTestModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool whenTestModeSpecified {
            get {
                return this.whenTestModeFieldSpecified;
            }
            set {
                this.whenTestModeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public enum DynamicSource {
        
        /// <remarks/>
        dlCarriers,
        
        /// <remarks/>
        ulCarriers,
        
        /// <remarks/>
        SectionIteration,
        
        /// <remarks/>
        AlgorithmIteration,
        
        /// <remarks/>
        AntPortIteration,
        
        /// <remarks/>
        BandNumber,
        
        /// <remarks/>
        BandSubBand,
        
        /// <remarks/>
        SubBandUlRange,
        
        /// <remarks/>
        BandRxChains,
        
        /// <remarks/>
        BandPowerClass,
        
        /// <remarks/>
        SequenceTxSelfTest,
        
        /// <remarks/>
        SequenceRxSelfTest,
        
        /// <remarks/>
        SequenceTriggerType,
        
        /// <remarks/>
        DlChannel,
        
        /// <remarks/>
        ChBandwidth,
        
        /// <remarks/>
        SubCarrierSpacing,
        
        /// <remarks/>
        UlPowerLevel,
        
        /// <remarks/>
        Modulation,
        
        /// <remarks/>
        RmcType,
        
        /// <remarks/>
        UlStartRB,
        
        /// <remarks/>
        UlNumRB,
        
        /// <remarks/>
        UlRBAllocation,
        
        /// <remarks/>
        OfdmType,
        
        /// <remarks/>
        NetSigValue,
        
        /// <remarks/>
        IsUplinkActive,
        
        /// <remarks/>
        IntraAssocCarrier,
        
        /// <remarks/>
        IsContCarrier,
        
        /// <remarks/>
        Pcl,
        
        /// <remarks/>
        UlPowerDelta,
        
        /// <remarks/>
        UlPowerUpperDelta,
        
        /// <remarks/>
        UlPowerLowerDelta,
        
        /// <remarks/>
        DlPowerLevel,
        
        /// <remarks/>
        DlBerSensLevel,
        
        /// <remarks/>
        RxLevelDelta,
        
        /// <remarks/>
        EstSenUpperLimit,
        
        /// <remarks/>
        EvmUpperLimit,
        
        /// <remarks/>
        EvmMaxUpperLimit,
        
        /// <remarks/>
        OrgOffUpperLimit,
        
        /// <remarks/>
        IbeLeakPwrUpperLimit,
        
        /// <remarks/>
        FreErrDelta,
        
        /// <remarks/>
        RHOLowerLimit,
        
        /// <remarks/>
        SpecFlatR1UpperLimit,
        
        /// <remarks/>
        SpecFlatR2UpperLimit,
        
        /// <remarks/>
        SpecFlatR12UpperLimit,
        
        /// <remarks/>
        SpecFlatR21UpperLimit,
        
        /// <remarks/>
        AclrOffsetNeg2Limit,
        
        /// <remarks/>
        AclrOffsetNeg1Limit,
        
        /// <remarks/>
        AclrOffsetNeg0Limit,
        
        /// <remarks/>
        AclrOffsetPos0Limit,
        
        /// <remarks/>
        AclrOffsetPos1Limit,
        
        /// <remarks/>
        AclrOffsetPos2Limit,
        
        /// <remarks/>
        AclrLowerLimit,
        
        /// <remarks/>
        SemOOBUpperLimit,
        
        /// <remarks/>
        MeasureUlPower,
        
        /// <remarks/>
        MeasureEvm,
        
        /// <remarks/>
        MeasureFreqErr,
        
        /// <remarks/>
        MeasureMod,
        
        /// <remarks/>
        MeasureSem,
        
        /// <remarks/>
        MeasureObw,
        
        /// <remarks/>
        MeasureAclr,
        
        /// <remarks/>
        MeasurePvt,
        
        /// <remarks/>
        MeasureSpectFlat,
        
        /// <remarks/>
        MeasureOrigOffset,
        
        /// <remarks/>
        MeasureIbe,
        
        /// <remarks/>
        MeasureOrfs,
        
        /// <remarks/>
        MeasurePcde,
        
        /// <remarks/>
        MeasureRxLevel,
        
        /// <remarks/>
        MeasureSensitivity,
        
        /// <remarks/>
        Rx0Device,
        
        /// <remarks/>
        Rx0SignalPath,
        
        /// <remarks/>
        Rx0PathIndex,
        
        /// <remarks/>
        Rx0AntPath,
        
        /// <remarks/>
        Rx0PllId,
        
        /// <remarks/>
        Rx0AntNum,
        
        /// <remarks/>
        Rx1Device,
        
        /// <remarks/>
        Rx1PathIndex,
        
        /// <remarks/>
        Rx1SignalPath,
        
        /// <remarks/>
        Rx1AntPath,
        
        /// <remarks/>
        Rx1PllId,
        
        /// <remarks/>
        Rx1AntNum,
        
        /// <remarks/>
        Rx2Device,
        
        /// <remarks/>
        Rx2PathIndex,
        
        /// <remarks/>
        Rx2SignalPath,
        
        /// <remarks/>
        Rx2AntPath,
        
        /// <remarks/>
        Rx2PllId,
        
        /// <remarks/>
        Rx2AntNum,
        
        /// <remarks/>
        Rx3Device,
        
        /// <remarks/>
        Rx3PathIndex,
        
        /// <remarks/>
        Rx3SignalPath,
        
        /// <remarks/>
        Rx3AntPath,
        
        /// <remarks/>
        Rx3PllId,
        
        /// <remarks/>
        Rx3AntNum,
        
        /// <remarks/>
        TxDevice,
        
        /// <remarks/>
        TxPathIndex,
        
        /// <remarks/>
        TxSignalPath,
        
        /// <remarks/>
        TxAntPath,
        
        /// <remarks/>
        TxPllId,
        
        /// <remarks/>
        TxAntNum,
        
        /// <remarks/>
        UseRecommendedRadioAllocation,
        
        /// <remarks/>
        SelectiveSample,
        
        /// <remarks/>
        ExtCcaVdmAttenTable,
        
        /// <remarks/>
        ExtCcaElevationAntG,
        
        /// <remarks/>
        ExtCcaSensitivityG,
        
        /// <remarks/>
        ExtCcaPhiD1,
        
        /// <remarks/>
        ExtCcaThetaD1,
        
        /// <remarks/>
        ExtCcaPhiD2,
        
        /// <remarks/>
        ExtCcaThetaD2,
        
        /// <remarks/>
        ExtCcaDevAntFactorTable,
        
        /// <remarks/>
        UseIsolatedConfigFile,
        
        /// <remarks/>
        Extended3GppRelease,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public partial class QSEQTestRecordSegmentGroupSegmentComment {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public enum QSEQTestRecordTestPlanTechSequenceTestMode {
        
        /// <remarks/>
        FTM,
        
        /// <remarks/>
        WCDMA,
        
        /// <remarks/>
        GSM,
        
        /// <remarks/>
        DS1x,
        
        /// <remarks/>
        HDR,
        
        /// <remarks/>
        CDMA,
        
        /// <remarks/>
        WLAN,
        
        /// <remarks/>
        BREW,
        
        /// <remarks/>
        WIGIG,
        
        /// <remarks/>
        DSPLUS,
        
        /// <remarks/>
        DSDA,
        
        /// <remarks/>
        DSDS,
        
        /// <remarks/>
        WIFICHAIN1,
        
        /// <remarks/>
        WIFICHAIN2,
        
        /// <remarks/>
        WIFILP,
        
        /// <remarks/>
        WIGIGFTM,
        
        /// <remarks/>
        NR,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public enum QSEQTestRecordTestPlanTechSequenceTriggerType {
        
        /// <remarks/>
        A0,
        
        /// <remarks/>
        A1,
        
        /// <remarks/>
        T1,
        
        /// <remarks/>
        T2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public enum QSEQTestRecordTestPlanTechSequenceStatus {
        
        /// <remarks/>
        ACTIVE,
        
        /// <remarks/>
        INACTIVE,
        
        /// <remarks/>
        NOT_SUPPORTED,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public enum QSEQTestRecordTestPlanTechSequenceTxSelfTest {
        
        /// <remarks/>
        ON,
        
        /// <remarks/>
        OFF,
        
        /// <remarks/>
        USER_DEFINED,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public enum QSEQTestRecordTestPlanTechSequenceRxSelfTest {
        
        /// <remarks/>
        OFF,
        
        /// <remarks/>
        ON,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://com.talvavan.qsc/2002/09/qsubtesterrecord")]
    public enum QSEQTestRecordTestPlanTechSequenceIterationUserInterfaceDropDownListItemDefaultTestOption {
        
        /// <remarks/>
        NO,
        
        /// <remarks/>
        YES,
    }
}
