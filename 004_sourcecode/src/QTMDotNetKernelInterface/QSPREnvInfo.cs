/*
 * Marker attribute with no data, allowed only on properties, such as QSPRTest.Env.
 */
using System;

namespace RALNOZA.QTMDotNetKernelInterface
{
    [AttributeUsage(AttributeTargets.Property)]
    public class QSPREnvInfo:Attribute
    {
        public QSPREnvInfo() { }
    }
}
