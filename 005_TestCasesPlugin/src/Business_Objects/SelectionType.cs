using System;

namespace RALNOZA.QTMInterface.Business_Objects
{
    /// <summary>
    /// Used to Set Single/MultiSelect for Data bound Controls.
    /// </summary>
    public enum SelectionType
    {
        MultiSelect,
        SingleSelect
    }
}
