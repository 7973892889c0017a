using System.Collections;
using System.Collections.Generic;

namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Global variables of each scheduler, shared with the plug-ins.
    /// </summary>
    public class GlobalInformation
    {
        private GlobalInformation() { }

        private static string defaultKey = null;
        private static Dictionary<string, Hashtable> globalVariables = new Dictionary<string, Hashtable>();

        public static void SetDefaultKey(string key)
        {
            defaultKey = key;
        }

        public static void SetGlobalVariable(string name, string value, string schedulerID)
        {
            lock (globalVariables)
            {
                if (!globalVariables.ContainsKey(schedulerID))
                {
                    globalVariables[schedulerID] = new Hashtable();
                }
                globalVariables[schedulerID][name.Trim().ToUpper()] = value;
            }
        }

        /// <summary>
        /// - Value of a global variable of the scheduler (the default one when schedulerID is null); null when not set.
        /// </summary>
        public static string GetGlobalVariable(string name, string schedulerID = null)
        {
            lock (globalVariables)
            {
                Hashtable variables;
                if (globalVariables.TryGetValue(schedulerID ?? defaultKey ?? "", out variables))
                {
                    return (string)variables[name.Trim().ToUpper()];
                }
                return null;
            }
        }
    }
}
