namespace QSEQ_Sequence_Schema {
    using System.Xml.Serialization;

    /// <remarks/>
    /// A QSEQ sequence, as the sequencer engine runs it: algorithm segments of device groups of algorithms with their attributes.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Sequence {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AlgorithmSegment")]
        public SequenceAlgorithmSegment[] AlgorithmSegment;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SequenceAlgorithmSegment {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DeviceGroup")]
        public SequenceAlgorithmSegmentDeviceGroup[] DeviceGroup;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SequenceAlgorithmSegmentDeviceGroup {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Algorithm")]
        public SequenceAlgorithmSegmentDeviceGroupAlgorithm[] Algorithm;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SequenceAlgorithmSegmentDeviceGroupAlgorithm {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Attribute")]
        public SequenceAlgorithmSegmentDeviceGroupAlgorithmAttribute[] Attribute;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SequenceAlgorithmSegmentDeviceGroupAlgorithmAttribute {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
}
