/*
 * Serializable payload for a Tpl2 command, bundling context, test name, save file, time, a single
 * filter value, a filter list and message text.
 */
using System;
using System.Collections.Generic;

namespace RALNOZA.QTMInterface
{
    [Serializable()]
    public struct Tpl2Info
    {
        public string ContextName;
        public string ContextType;
        public string TestName;
        public string SaveFileName;
        public DateTime SystemTime;
        public string FilterValue;
        public List<string> FilterList;
        public string Message;
    }

}
