namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents the type of the test.
    /// </summary>
    public enum QTMTestTypes
    {
        // - Empty container.
        Empty = 0,
        // - Indicates a compiled CTST test.
        CTSTest = 1,
        // - Indicates an assembler based test.
        HiveTest = 2,
        // - Indicates a scrip based test.
        ScriptTest = 3,
        // - Indicates a LabVIEW test.
        LabVIEWTest = 4,
        DotNetTest = 5
    }
}
