namespace QSEQ_TestRecord_Schema
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum TechName {
        CDMA,
        WCDMA,
        EDGE,
        LTE,
        TDSCDMA,
        NRFR1,
        NRFR2,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum SubBand {
        A,
        B,
        C,
        FULL,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum RxChains {
        [XmlEnumAttribute("0")]
        Item0,
        [XmlEnumAttribute("1")]
        Item1,
        [XmlEnumAttribute("2")]
        Item2,
        [XmlEnumAttribute("4")]
        Item4,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum ULBWClass {
        A,
        B,
        C,
        D,
        E,
        F,
        I,
        x,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum PowerClassNumberString {
        [XmlEnumAttribute("1")]
        Item1 = 1,
        [XmlEnumAttribute("2")]
        Item2 = 2,
        [XmlEnumAttribute("3")]
        Item3 = 3,
        [XmlEnumAttribute("5")]
        Item5 = 5,
        [XmlEnumAttribute("6")]
        Item6 = 6,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum TxSelfTest {
        [XmlEnumAttribute("OFF")]
        Off,
        [XmlEnumAttribute("ON")]
        On,
        [XmlEnumAttribute("DUAL")]
        Dual,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum RxSelfTest {
        [XmlEnumAttribute("OFF")]
        Off,
        [XmlEnumAttribute("ON")]
        On,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum TriggerType {
        Tx,
        Rx,
        SRS,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum TestModeType {
        FTM,
        Coex,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum RepeatForEach {
        dlCarriers,
        ulCarriers,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum Mod {
        [XmlEnumAttribute("PI/2BPSK")]
        PI2BPSK,
        QPSK,
        [XmlEnumAttribute("16QAM")]
        Item16QAM,
        [XmlEnumAttribute("64QAM")]
        Item64QAM,
        [XmlEnumAttribute("256QAM")]
        Item256QAM,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum RmcType {
        RMC,
        USER_DEFINED,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum RBAlloc {
        FULL,
        PARTIAL,
        INNER,
        EDGE_LOW,
        EDGE_HIGH,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum OFDM {
        CP,
        DFTS,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum SCS {
        [XmlEnumAttribute("15")]
        Item15,
        [XmlEnumAttribute("30")]
        Item30,
        [XmlEnumAttribute("60")]
        Item60,
        [XmlEnumAttribute("120")]
        Item120,
    }
}
