/*
 * Defines an attribute that can be applied only to assemblies, holding one hide-tests flag set at
 * construction and read-only afterwards.
 */
using System;

namespace RALNOZA.QTMDotNetKernelInterface
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class QTMAssembly : System.Attribute
    {
        private bool hideTests;
        public bool HideTests
        {
            get
            {
                return hideTests;
            }
        }
        public QTMAssembly(bool hideTests)
            : base()
        {
            this.hideTests = hideTests;
        }
    }
}
