/*
 * Serializable Tpl2 commands; explicit values 0 through 8 fix each member's number regardless of
 * declaration order.
 */
using System;

namespace RALNOZA.QTMInterface
{
    [Serializable()]
    public enum Tpl2Command
    {
        PrintMessage = 0,
        SaveToTPL2 = 1,
        SetFilter = 2,
        SetFilters = 3,
        StartTest = 4,
        StartContext = 5,
        StopContext = 6,
        StopTest = 7,
        Clear = 8
    }
}
