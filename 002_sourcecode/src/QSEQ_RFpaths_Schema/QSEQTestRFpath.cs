namespace QSEQ_RFpaths_Schema {
    using System.Xml.Serialization;

    /// <remarks/>
    /// An RF path (.xpath) file: per technology and band the filtered Tx/Rx calibration paths that the all-path sequences test.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class QSEQTestRFpath {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RFPathConfiguration")]
        public QSEQTestRFpathRFPathConfiguration[] RFPathConfiguration;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTestRFpathRFPathConfiguration {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tech")]
        public QSEQTestRFpathRFPathConfigurationTech[] Tech;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTestRFpathRFPathConfigurationTech {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Band")]
        public QSEQTestRFpathRFPathConfigurationTechBand[] Band;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numberofbands;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTestRFpathRFPathConfigurationTechBand {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Path")]
        public QSEQTestRFpathRFPathConfigurationTechBandPath[] Path;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string number;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string band_subband;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string num_of_filtered_paths;
    }

    /// <remarks/>
    /// One path: its measure type and the Tx and Rx0..Rx3 path index, RFM device, signal path, antenna switch path, PLL and antenna.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class QSEQTestRFpathRFPathConfigurationTechBandPath {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MeasureTypeEnum MeasureType;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TxPath_Index;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tx_rfmDevice;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tx_sigPath;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tx_antennaSwitchPath;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tx_pllId;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tx_antennaNumber;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx0Path_Index;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx0_rfmDevice;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx0_sigPath;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx0_antennaSwitchPath;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx0_pllId;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx0_antennaNumber;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx1Path_Index;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx1_rfmDevice;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx1_sigPath;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx1_antennaSwitchPath;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx1_pllId;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx1_antennaNumber;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx2Path_Index;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx2_rfmDevice;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx2_sigPath;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx2_antennaSwitchPath;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx2_pllId;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx2_antennaNumber;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx3Path_Index;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx3_rfmDevice;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx3_sigPath;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx3_antennaSwitchPath;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx3_pllId;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Rx3_antennaNumber;
    }
}
