/*
 * Abstract base for tests that keeps the environment passed at construction and exposes it through
 * a property marked with QSPREnvInfo.
 */
using System;
using RALNOZA.QTMDotNetKernelInterface.Environment;

namespace RALNOZA.QTMDotNetKernelInterface.Environment
{
    public abstract class QSPRTest
    {
        QSPREnvironment env;
        public QSPRTest(QSPREnvironment qsprEnv)
        {
            this.env = qsprEnv;
        }

        [QSPREnvInfo]
        public QSPREnvironment Env 
        { 
            get 
            { 
                return env; 
            } 
        }
    }
}
