/*
 * Flag values for the kind of test case; Automated and Manual can be combined as 3.
 */
using System;

namespace RALNOZA.QTMInterface
{
    [Flags()]
    public enum TestCaseTypes
    {
        Automated = 0x0001,
        Manual = 0x0002
    }
}
