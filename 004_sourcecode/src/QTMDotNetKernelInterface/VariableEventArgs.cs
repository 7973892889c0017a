/*
 * Carries a global variable's name and value as event data. Both strings can be set after
 * construction, and the parameterless constructor leaves them null until they are assigned.
 */
using System;

namespace RALNOZA.QTMDotNetKernelInterface
{
    public class GlobalVariableEventArgs : EventArgs
    {
        private string gvName;
        private string gvValue;

        public string GVName
        {
            get { return gvName; }
            set { gvName = value; }
        }

        public string GVValue
        {
            get { return gvValue; }
            set { gvValue = value; }
        }

        public GlobalVariableEventArgs()
        { }
        
        /// <summary>
        /// Stores both strings as given, with no check for null or empty values.
        /// </summary>
        public GlobalVariableEventArgs(string gvName, string gvValue)
        {
            this.gvName = gvName;
            this.gvValue = gvValue;
        }
    }
}
