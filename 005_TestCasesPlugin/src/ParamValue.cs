using System.Collections;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents a test parameter with its limits.
    /// </summary>
    public class ParamValue
    {
        // - Name of the parameter.
        public string ParamName;
        // - Lower limits of the parameter, one string per array index.
        public ArrayList LL;
        // - Upper limits of the parameter, one string per array index.
        public ArrayList UL;
        // - Units of the parameter.
        public string Unit;
        // - Constraint of the parameter.
        public string Constraint;
        // - IO type of the parameter.
        public IOType IOType;
    }
}
