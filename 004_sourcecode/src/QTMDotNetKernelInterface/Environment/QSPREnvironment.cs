/*
 * Holds per-scheduler state: the constructor stores the scheduler ID, then builds the debug
 * message, global variable and QTMInfo helpers, each given this environment, and finally passes
 * itself to StaticMapper. The properties only return these objects.
 */
using System;

namespace RALNOZA.QTMDotNetKernelInterface.Environment
{
    public class QSPREnvironment
    {
        DebugMessage debugMessage;
        GlobalVariable globalVariable;
        QTMInfo qtmInfo;
        string schedulerID;
        public QSPREnvironment(string id)
        {
            this.schedulerID = id;
            debugMessage = new DebugMessage(this);
            globalVariable = new GlobalVariable(this);
            qtmInfo = new QTMInfo(this);
            // Runs last, once the ID and all three helpers are assigned, so the mapper receives a
            // fully built environment.
            StaticMapper.SetupStaticEnv(this);
        }

        public DebugMessage DebugMessage
        {
            get
            {
                return debugMessage;
            }
        }
        
        public GlobalVariable GlobalVariable
        {
            get
            {
                return globalVariable;
            }
        }
        
        public QTMInfo QTMInfo
        {
            get { return qtmInfo; }
        }
        
        public string SchedulerID
        {
            get
            {
                return schedulerID;
            }
        }
    }
}
