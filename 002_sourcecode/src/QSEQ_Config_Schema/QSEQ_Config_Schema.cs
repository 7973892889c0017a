namespace QSEQ_Config_Schema {
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <remarks/>
    /// A product configuration: the technologies and bands (single carrier) and the LTE band combinations that the product has.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class QSEQConfig {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Product", IsNullable=false)]
        public QSEQConfigProduct[] Products;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQConfigProduct {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Tech", IsNullable=false)]
        public QSEQConfigProductTech[] SingleCarrier;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Aggregation", IsNullable=false)]
        public QSEQConfigProductAggregation[] LTECarrierAggregation;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQConfigProductTech {

        public QSEQConfigProductTech() {
            this.enabled = true;
            this.antPortBitmask = "";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Band")]
        public QSEQConfigProductTechBand[] Band;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool txSelfTestCapable;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool txSelfTestCapableSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool rxSelfTestCapable;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rxSelfTestCapableSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string antPortBitmask;
    }

    /// <remarks/>
    /// A band of the product; RX0, RX1 and HORXD give its receive chains, label the default band config of a band the plan lacks.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQConfigProductTechBand {

        public QSEQConfigProductTechBand() {
            this.enabled = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string number;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string label;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RX0;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RX1;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HORXD;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SubBand;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UlChannelRange;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PowerClass;
    }

    /// <remarks/>
    /// The LTE band combinations of one carrier aggregation type (dlCarriers, ulCarriers).
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQConfigProductAggregation {

        public QSEQConfigProductAggregation() {
            this.enabled = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Bands")]
        public QSEQConfigProductAggregationBands[] Bands;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int dlCarriers;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ulCarriers;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool txSelfTestCapable;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool txSelfTestCapableSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool rxSelfTestCapable;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rxSelfTestCapableSpecified;
    }

    /// <remarks/>
    /// One band combination; the lists are filled from its bands after loading (TestRecordInterface.SetLteCAConfigLists).
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQConfigProductAggregationBands {

        public QSEQConfigProductAggregationBands() {
            this.enabled = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Band")]
        public QSEQConfigProductAggregationBandsBand[] Band;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string label;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public List<string> BandList = new List<string>();

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public List<string> RxChainsList = new List<string>();

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public List<string> DLBWClassList = new List<string>();

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public List<string> ULBWClassList = new List<string>();
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQConfigProductAggregationBandsBand {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string number;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string dlbwClass;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ulbwClass;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ulActive;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int dlMaxAnt;
    }
}
