using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents the data type of the variable.
    /// </summary>
    public enum DataType
    {
        Int=0,
        Double=1,
        String=2,
        Word=3,
        Byte=4,
        Boolean=5,
        Hex=6,
        UInt32=7,
        UInt16=8,
        UInt64=9,
        Int16=10,
        Int64=11,
        Char=12,
        Decimal=13,
        SByte=14,
        Single=15,        
        DataTable = 16,
        NULLABLE = 17,//Used for misc types, specificly dotNet's global variables that are Dictionaries        
        Unknown = 18

    }
}
