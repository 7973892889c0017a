using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Contains the name and the value of the property that needs to be set in the test.
    /// </summary>
    [Serializable()]
    public struct PropertyValue
    {
        // - Name of the property.
        public string PropertyName;
        // - Value of the property.
        public Object Value;
    }
}
