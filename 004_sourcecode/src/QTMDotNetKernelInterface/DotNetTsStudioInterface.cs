using RALNOZA.QTMInterface;

namespace RALNOZA.QTMDotNetKernelInterface
{
    /// <summary>
    /// Specify QTM message identifiers.
    /// </summary>
    public enum QTMMessages
    {
        /// <summary>
        /// TreeID takes the value 1 implicitly, so inserting a member above it would shift its
        /// number.
        /// </summary>
        CurrentGoNoGOStatus = 0,
        TreeID,
    }

    /// <summary>
    /// Specify types of parameters. Used in the QTMParameter attribute class.
    /// </summary>
    public enum ParameterIOType
    {
        Input = 0,
        Output
    }

    /// <summary>
    /// Specify the Display types of the parameters. Used in the QTMParameter attribute class.
    /// </summary>
    public enum DisplayHints
    {
        /// <summary>
        /// These are bit values. TRUEFALSE (0x3000) equals YESNO | ONOFF, so a bitwise test for
        /// either YESNO or ONOFF also matches TRUEFALSE.
        /// </summary>
        NORMAL = 0x0000,
        FILE = 0x0001,
        CHECK = 0x0002,
        FILENAME_ONLY = 0x0004,
        ENUM_LIST = 0x0008,
        CONSTRAINTS = 0x0100,
        YESNO = 0x1000,
        ONOFF = 0x2000,
        TRUEFALSE = 0x3000
    }
}
