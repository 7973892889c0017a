using System;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Contains information to skip the Run of a test.
    /// </summary>
    public struct SkipRunSequenceInfo
    {
        // - Index of the test for which the Skip Run sequence needs to be Skip/Not Skip.
        public string TestName;
        // - Skip Run sequence of the test.
        public SkipRunSequence SkipRunNewValue;
    }
}
