namespace QSEQ_TimeProfile_Schema {
    using System.Xml.Serialization;

    /// <remarks/>
    /// Segment durations per technology: the first enabled attribute set that a segment's algorithms match gives the duration
    /// of its MEASURE algorithm (per techType: FDD, TDD, "<n>ULCA,<n>DLCA" or the test mode).
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class QSEQTimeProfile {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Configuration", IsNullable=false)]
        public QSEQTimeProfileConfiguration[] Configurations;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTimeProfileConfiguration {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tech")]
        public QSEQTimeProfileConfigurationTech[] Tech;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTimeProfileConfigurationTech {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MatchAttributeSet", IsNullable=false)]
        public QSEQTimeProfileConfigurationTechMatchAttributeSet[] MatchAttributeSets;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
    }

    /// <remarks/>
    /// Inclusive attributes: every entry must name an attribute of the algorithm ("A|B": either); exclusive: none may.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTimeProfileConfigurationTechMatchAttributeSet {

        public QSEQTimeProfileConfigurationTechMatchAttributeSet() {
            this.enabled = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Attribute", IsNullable=false)]
        public string[] InclusiveAttributes;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Attribute", IsNullable=false)]
        public string[] ExclusiveAttributes;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SegmentDuration_ms", IsNullable=false)]
        public QSEQTimeProfileConfigurationTechMatchAttributeSetSegmentDuration_ms[] ReplaceSegmentDuration;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enabled;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTimeProfileConfigurationTechMatchAttributeSetSegmentDuration_ms {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string techType;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
}
