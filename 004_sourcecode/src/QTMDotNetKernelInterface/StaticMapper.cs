/*
 * Keeps process-wide maps from a scheduler ID to the DebugMessage, GlobalVariable and QTMInfo
 * objects of a QSPREnvironment, so static code can reach them without holding that environment.
 * SetupStaticEnv must run before any getter. The first call fixes the default key, passes it to
 * GlobalInformation and calls each type's static SetupEvents; later calls only register more IDs.
 * Getters fall back to the default key when given none and return null for an unknown ID.
 */
using System.Collections.Generic;
using RALNOZA.QTMDotNetKernelInterface.Environment;

namespace RALNOZA.QTMDotNetKernelInterface
{
    internal class StaticMapper
    {
        private static string defaultKey = null; //QTM will not execute any of the Setup step more than once. Hence SetDotNetEnvironment method will get called only once. Yet, add this safe check to this key is populated only for the first time

        //Debug Message
        private static Dictionary<string, Environment.DebugMessage> DebugMessageMap = new Dictionary<string, Environment.DebugMessage>();

        //Gobal Variable
        private static Dictionary<string, Environment.GlobalVariable> GlobalVariableMap = new Dictionary<string, Environment.GlobalVariable>();

        //QTM Info
        private static Dictionary<string, Environment.QTMInfo> QTMInfoMap = new Dictionary<string, Environment.QTMInfo>();

        internal static void SetupStaticEnv(QSPREnvironment qsprEnv)
        {
            if (defaultKey == null)
            {
                defaultKey = qsprEnv.SchedulerID;
                RALNOZA.QTMInterface.GlobalInformation.SetDefaultKey(defaultKey);

                AddDebugMessageObject(defaultKey, qsprEnv.DebugMessage);
                DebugMessage.SetupEvents();

                AddGlobalVariableObject(defaultKey, qsprEnv.GlobalVariable);
                GlobalVariable.SetupGvEvents();

                AddQTMInfoObject(defaultKey, qsprEnv.QTMInfo);
                QTMInfo.SetupEvents();
            }
            else
            {               
                // Later environments get their own entries, but SetupEvents is not called again
                // and the default key stays with the first environment's SchedulerID.
                AddDebugMessageObject(qsprEnv.SchedulerID, qsprEnv.DebugMessage);

                AddGlobalVariableObject(qsprEnv.SchedulerID, qsprEnv.GlobalVariable);

                AddQTMInfoObject(qsprEnv.SchedulerID, qsprEnv.QTMInfo);
            }
        }

        #region DebugMessage static accessors

        private static void AddDebugMessageObject(string key, Environment.DebugMessage debugMsgObj)
        {
            // A key that is already present keeps its first object, so a second registration under
            // the same SchedulerID is ignored without error.
            if (!DebugMessageMap.ContainsKey(key))
            {
                DebugMessageMap.Add(key, debugMsgObj);
            }
        }

        internal static Environment.DebugMessage GetDebugMessageObject(string key=null)
        {
            Environment.DebugMessage dMsgObj = null;

            // For example, after setups for S1 and then S2, GetDebugMessageObject() returns S1's
            // object, ("S2") returns S2's, and ("S3") returns null.
            if (key==null)
            {
                key = defaultKey; //use defaultKey if no key is passed
            }

            // If no setup has run, defaultKey is still null and ContainsKey throws
            // ArgumentNullException, so SetupStaticEnv has to run first.
            if (DebugMessageMap.ContainsKey(key))                               
            {
                dMsgObj=DebugMessageMap[key];  
            }

            return dMsgObj;
        }
        #endregion DebugMessage static accessors

        #region GlobalVariable static accessors

        /// <summary>
        /// Applies the same first-registration-wins rule as AddDebugMessageObject.
        /// </summary>
        private static void AddGlobalVariableObject(string key, Environment.GlobalVariable gvObj)
        {
            if (!GlobalVariableMap.ContainsKey(key))
            {
                GlobalVariableMap.Add(key, gvObj);
            }
        }

        internal static Environment.GlobalVariable GetGlobalVariableObject(string key = null)
        {
            Environment.GlobalVariable gVObj = null;

            if (key == null)
            {
                key = defaultKey; //use defaultKey if no key is passed
            }

            if (GlobalVariableMap.ContainsKey(key))
            {
                gVObj = GlobalVariableMap[key];
            }

            return gVObj;
        }       
        #endregion GlobalVariable static accessors

        #region QTMInfo static accessors

        private static void AddQTMInfoObject(string key, Environment.QTMInfo qtmInfoObj)
        {
            if (!QTMInfoMap.ContainsKey(key))
            {
                QTMInfoMap.Add(key, qtmInfoObj);
            }
        }

        /// <summary>
        /// As with the other getters, a miss returns null instead of throwing, so callers must
        /// check the result.
        /// </summary>
        internal static Environment.QTMInfo GetQTMInfoObject(string key = null)
        {
            Environment.QTMInfo qtmInfoObj = null;
            
            if (key == null)
            {                
                key = defaultKey; //use defaultKey if no key is passed
            }

            if (QTMInfoMap.ContainsKey(key))
            {
                qtmInfoObj = QTMInfoMap[key];
            }

            return qtmInfoObj;
        }
        #endregion QTMInfo static accessors
    }
}
