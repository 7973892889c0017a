namespace QSEQ_TestRecord_Schema {
    using System.Linq;
    using System.Xml.Serialization;

    /// <remarks/>
    /// The test record: its test plans, the section groups that the plans' bands name and the segment groups that the sections name.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class QSEQTestRecord {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TestPlan")]
        public QSEQTestRecordTestPlan[] TestPlan;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SectionGroup", IsNullable=false)]
        public QSEQTestRecordSectionGroup[] SectionGroups;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SegmentGroup", IsNullable=false)]
        public QSEQTestRecordSegmentGroup[] SegmentGroups;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTestRecordTestPlan {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tech")]
        public QSEQTestRecordTestPlanTech[] Tech;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DefaultBandConfig", IsNullable=false)]
        public QSEQTestRecordTestPlanDefaultBandConfig[] DefaultBandConfigs;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
    }

    /// <remarks/>
    /// The section groups that a band added by the product configuration gets.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTestRecordTestPlanDefaultBandConfig {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SectionGroupID")]
        public QSEQTestRecordTestPlanDefaultBandConfigSectionGroupID[] SectionGroupID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string label;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTestRecordTestPlanDefaultBandConfigSectionGroupID {

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    public partial class QSEQTestRecordTestPlanTechSequence {

        public QSEQTestRecordTestPlanTechSequence() {
            this.enabled = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Band", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QSEQTestRecordTestPlanTechSequenceBand[] Band;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enabled;
    }

    /// <remarks/>
    /// One band (several for carrier aggregation) of a sequence; one sequence is generated per enabled band.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
    public partial class QSEQTestRecordTestPlanTechSequenceBand {

        public QSEQTestRecordTestPlanTechSequenceBand() {
            this.number = new decimal[1];
            this.rxChains = new RxChains[1];
            this.enabled = true;
        }

        /// <remarks/>
        public AbstractConfig AbstractConfig { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SectionGroupID")]
        public QSEQTestRecordTestPlanTechSequenceBandSectionGroupID[] SectionGroupID { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal[] number { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enabled { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RxChains[] rxChains { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SubBand[] subBand { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ulchannelRange { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PowerClassNumberString[] powerClassOverride { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DLBWClass[] dlBWClass { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ULBWClass[] ulBWClass { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTestRecordTestPlanTechSequenceBandSectionGroupID {

        public QSEQTestRecordTestPlanTechSequenceBandSectionGroupID() {
            this.enabled = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTestRecordSectionGroup {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Section", IsNullable=false)]
        public SectionsSection[] Sections;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;
    }

    /// <remarks/>
    /// A section: an abstract loop, a loop, or segment groups (repeated per carrier when repeatForEach is set).
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SectionsSection {

        /// <remarks/>
        public SectionsSectionAbstractLoop AbstractLoop;

        /// <remarks/>
        public Loop Loop;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SegmentGroupID")]
        public SectionsSectionSegmentGroupID[] SegmentGroupID;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RepeatForEach repeatForEach;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool repeatForEachSpecified;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SectionsSectionSegmentGroupID {

        public SectionsSectionSegmentGroupID() {
            this.enabled = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TestModeType whenTestMode;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool whenTestModeSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    /// <remarks/>
    /// Runs the handover sections once per handover abstract value, each followed by the measure sections once per measure abstract value.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SectionsSectionAbstractLoop {

        /// <remarks/>
        public SectionsSectionAbstractLoopSection HandoverAbstractSection;

        /// <remarks/>
        public SectionsSectionAbstractLoopSection MeasureAbstractSection;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SectionsSectionAbstractLoopSection {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Section", IsNullable=false)]
        public SectionsSection[] Sections;
    }

    /// <remarks/>
    /// Runs its sections once per loop value, setting attributes or segment group IDs to the value of the iteration.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public partial class Loop {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LoopConditions")]
        public LoopLoopConditions[] LoopConditions;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Section", IsNullable=false)]
        public SectionsSection[] Sections;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LoopLoopConditions {

        /// <remarks/>
        public LoopLoopConditionsNestedLoopValues NestedLoopValues;

        /// <remarks/>
        public LoopLoopConditionsValues AttributeLoopValues;

        /// <remarks/>
        public LoopLoopConditionsValues SegmentGroupIDLoopValues;

        /// <remarks/>
        public LoopLoopConditionsName ApplyToSegmentGroupID;

        /// <remarks/>
        public LoopLoopConditionsName AttributeName;

        /// <remarks/>
        public LoopLoopConditionsName ReplaceSegmentGroupID;
    }

    /// <remarks/>
    /// Values of a loop nested in the loop iterateOverLoopID: one AttributeLoopValues per iteration of that loop.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LoopLoopConditionsNestedLoopValues {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AttributeLoopValues")]
        public LoopLoopConditionsValues[] AttributeLoopValues;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string iterateOverLoopID;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LoopLoopConditionsValues {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string[] values;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LoopLoopConditionsName {

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    public partial class QSEQTestRecordSegmentGroup {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QSEQTestRecordSegmentGroupSequenceXmlFileName SequenceXmlFileName;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public QSEQTestRecordSegmentGroupSegment[] Segments {
            get {
                return this.Segment;
            }
            set {
                this.Segment = value;
            }
        }
    }

    /// <remarks/>
    /// An absolute path to a sequence XML file whose segments the group takes instead of its own.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTestRecordSegmentGroupSequenceXmlFileName {

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    public partial class QSEQTestRecordSegmentGroupSegment {

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public QSEQTestRecordSegmentGroupSegmentAlgorithm[] Algorithms {
            get {
                return (this.Items ?? new object[0]).OfType<QSEQTestRecordSegmentGroupSegmentAlgorithm>().ToArray();
            }
        }
    }

    public partial class QSEQTestRecordSegmentGroupSegmentAlgorithm {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RepeatForEach repeatForEach;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool repeatForEachSpecified;
    }

    public partial class QSEQTestRecordSegmentGroupSegmentAlgorithmAttribute {

        public QSEQTestRecordSegmentGroupSegmentAlgorithmAttribute() {
            this.enabled = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType {

        /// <remarks/>
        False,

        /// <remarks/>
        True,
    }
}
