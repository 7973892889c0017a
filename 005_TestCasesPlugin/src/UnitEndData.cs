/*
 * End-of-unit data for a serial number. Both Hashtables are marked XmlIgnore, so XmlSerializer
 * writes only SerialNumber and the two List<TesterConfigurationInfo> fields.
 */
using System.Collections;
using System.Collections.Generic;

namespace RALNOZA.QTMInterface
{
    public struct UnitEndData
    {
        public string SerialNumber;

        [System.Xml.Serialization.XmlIgnore]
        public Hashtable TesterConfiguration;

        public List<TesterConfigurationInfo> TesterConfigurationList;

        [System.Xml.Serialization.XmlIgnore] 
        public Hashtable TesterConfigForEachSN;  //Dict(SN,TesterConfig)

        public List<TesterConfigurationInfo> TesterConfigForEachSNList;
    }
}
