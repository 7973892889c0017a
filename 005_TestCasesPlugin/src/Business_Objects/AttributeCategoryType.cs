using System;

namespace RALNOZA.QTMInterface.Business_Objects
{
    /// <summary>
    /// Used to set the Input Type of Test Case Attributes
    /// </summary>
    public enum AttributeCategoryType
    {
        Combobox,
        Textbox
    }
}
