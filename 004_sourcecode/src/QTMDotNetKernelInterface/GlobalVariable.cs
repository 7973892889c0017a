using System;
using System.Collections.Generic;
using System.Collections;
using RALNOZA.QTMInterface;

namespace RALNOZA.QTMDotNetKernelInterface
{
    /// <summary>
    /// A class for having and manipulating global variables
    /// </summary>
    [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
    public class GlobalVariable : MarshalByRefObject
    {
        /// <summary>
        /// Dictionary which can be used to store global system string variables
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static Hashtable gVariables = new Hashtable();

        /// <summary>
        /// Dictionary which can be used to store global system string variables for individual serial numbers
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static Hashtable gVariablesForSn = new Hashtable();

        /// <summary>
        /// Dictionary which can be used to store global system object variables
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static Hashtable gVariableObject = new Hashtable();

        /// <summary>
        /// These backing fields hold the static subscribers. They are invoked only from the
        /// forwarders below, and always with a null sender.
        /// </summary>
        private static GlobalVariablesChangedDelegate OnGlobalVariableChangeEvent = null;
        private static TesterConfigChangedDelegate OnTesterConfigChangeEvent = null;

        /// <summary>
        /// Event to tell other processes (like QTA) when the global variables have changed
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static event GlobalVariablesChangedDelegate OnGlobalVariableChange
		{
			// This compare-exchange loop adds the handler without a lock. If another thread swaps
			// the field between the read and the exchange, current differs from original and the
			// combine is retried on the new list, so no concurrent subscription is lost.
			add
			{
                GlobalVariablesChangedDelegate current;
                GlobalVariablesChangedDelegate original;
                do
                {
                    original = OnGlobalVariableChangeEvent;
                    GlobalVariablesChangedDelegate next = (GlobalVariablesChangedDelegate)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref OnGlobalVariableChangeEvent, next, original);
                } while (current != original);
			}
			// Delegate.Remove takes off the last matching occurrence. If the handler was never
			// added, next equals original, the exchange succeeds at once and the list is
			// unchanged.
			remove
			{
                GlobalVariablesChangedDelegate current;
                GlobalVariablesChangedDelegate original;
                do
                {
                    original = OnGlobalVariableChangeEvent;
                    GlobalVariablesChangedDelegate next = (GlobalVariablesChangedDelegate)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref OnGlobalVariableChangeEvent, next, original);
                } while (current != original);
			}
        }

        /// <summary>
        /// Event to tell other processes (like QTA) when the tester configuration has changed
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static event TesterConfigChangedDelegate OnTesterConfigChange
        {
            // This uses the same lock-free retry loop as OnGlobalVariableChange, applied to the
            // tester configuration list.
            add
            {
                TesterConfigChangedDelegate current;
                TesterConfigChangedDelegate original;
                do
                {
                    original = OnTesterConfigChangeEvent;
                    TesterConfigChangedDelegate next = (TesterConfigChangedDelegate)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref OnTesterConfigChangeEvent, next, original);
                } while (current != original);
            }
            remove
            {
                TesterConfigChangedDelegate current;
                TesterConfigChangedDelegate original;
                do
                {
                    original = OnTesterConfigChangeEvent;
                    TesterConfigChangedDelegate next = (TesterConfigChangedDelegate)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref OnTesterConfigChangeEvent, next, original);
                } while (current != original);
            }
        }

        /// <summary>
        /// The three tables are assigned to the default (null id) object. The instance this is
        /// called on plays no part, and nothing here raises a change event.
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public void valueSetup(Hashtable GVariables, Hashtable GVariablesForSn, Hashtable GVariableObject)
        {
            // The object is fetched again for each assignment, so all three tables land on the
            // same object only if the null-id lookup keeps returning it.
            StaticMapper.GetGlobalVariableObject(null).GVariables = GVariables;
            StaticMapper.GetGlobalVariableObject(null).gVariablesForSn = GVariablesForSn;
            StaticMapper.GetGlobalVariableObject(null).gVariableObject = GVariableObject;
        }

        /// <summary>
        /// Static method to get QTM Variables corresponding to the id
        /// </summary>
        /// <param name="id">QTM Id</param>
        /// <returns></returns>
        public static Hashtable GetGVariablesById(string id)
        {
            // The id picks which object's table is returned, unlike the obsolete members that
            // always use the null-id default.
            return StaticMapper.GetGlobalVariableObject(id).GVariables;
        }

        /// <summary>
        /// the GVariables object
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static Hashtable GVariables
        {
            get
            {
                return StaticMapper.GetGlobalVariableObject(null).GVariables;
            }
            // Only replacing the whole table raises OnGVChange. Adding or changing entries in the
            // table returned by the getter raises nothing here.
            set
            {
                StaticMapper.GetGlobalVariableObject(null).GVariables = value;                
                OnGVChange(new GlobalVariableEventArgs());
            }
        }

        /// <summary>
        /// Static method for clearing the list of global variables
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void Clear()
        {
            // No change event is raised here, unlike the GVariables setter.
            StaticMapper.GetGlobalVariableObject(null).Clear();
        }

        /// <summary>
        /// Static method to read the names of the global variable list (in alphabetical order)
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static ArrayList SortedGVNames
        {
            get
            {
                return StaticMapper.GetGlobalVariableObject(null).SortedGVNames;
            }
        }

        /// <summary>
        /// Static method to set the value of a specified global variable object
        /// </summary>
        /// <param name="gvName">Name of the global variable object</param>
        /// <param name="gvValue">Value of the global variable object</param>
        /// <returns>true if operation is successful, false otherwise</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool SetGlobalVariableObject(string gvName, Object gvValue)
        {
            StaticMapper.GetGlobalVariableObject(null).SetGlobalVariableObject(gvName, gvValue);
            // The result is always true, whatever the forwarded call reports; only an exception
            // signals failure.
            return true;               
        }

        /// <summary>
        /// Static method to get the value of a specified global variable object
        /// </summary>
        /// <param name="gvName">Name of the global variable object</param>
        /// <param name="gvValue">value of the global variable object</param>
        /// <returns>true if operation is successful, false otherwise</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool GetGlobalVariableObject(string gvName, out Object gvValue)
        {
            return StaticMapper.GetGlobalVariableObject(null).GetGlobalVariableObject(gvName, out gvValue);
        }

        /// <summary>
        /// Static method to setup the global variables to a specified value.
        /// If the variable previously existed, the value is over-written.
        /// </summary>
        /// <param name="name">String name of the variable</param>
        /// <param name="value">New value of the variable</param>
        /// <param name="addToSessionData">Indicates whether the param and value are to be included in session data</param>
        /// <returns>true if operation is successful, false otherwise</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool SetTesterConfigValue(string name, string value, bool addToSessionData)
        {            
            return StaticMapper.GetGlobalVariableObject(null).SetTesterConfigValue(name, value, addToSessionData);
        }

        /// <summary>
        /// Static method to setup the global variables to a specified value.
        /// If the variable previously existed, the value is over-written.
        /// </summary>
        /// <param name="configValue">TesterConfigurationInfo object to store</param>
        /// <returns></returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool SetTesterConfigValue(TesterConfigurationInfo configValue)
        {
            return StaticMapper.GetGlobalVariableObject(null).SetTesterConfigValue(configValue);
        }

        /// <summary>
        /// Static method to set multiple testerconfigvalues at a time.
        /// If the variable previously existed, the value is over-written.
        /// </summary>
        /// <param name="configValues"></param>
        /// <returns></returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool SetTesterConfigValues(List<TesterConfigurationInfo> configValues)
        {
            return StaticMapper.GetGlobalVariableObject(null).SetTesterConfigValues(configValues);
        }

        /// <summary>
        /// Static method to setup the global variables to a specified value.
        /// If the variable previously existed, the value is over-written.
        /// </summary>
        /// <param name="gvName">String name of the variable</param>
        /// <param name="gvValue">New value of the variable</param>
        /// <returns>true if operation is successful, false otherwise</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool SetGlobalVariable(string gvName, string gvValue)
        {
            return StaticMapper.GetGlobalVariableObject(null).SetGlobalVariable(gvName, gvValue);
        }

        /// <summary>
        /// This works like the two-argument overload, but writes to the object for the given id
        /// instead of the default.
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool SetGlobalVariable(string gvName, string gvValue, string id)
        {
            return StaticMapper.GetGlobalVariableObject(id).SetGlobalVariable(gvName, gvValue);
        }

        /// <summary>
        /// Static method to read the value of a global variable.
        /// </summary>
        /// <param name="gvName">String name of the variable</param>
        /// <param name="gvValue">Value of the variable returned</param>
        /// <returns>true if operation is successful, false otherwise</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool GetGlobalVariable(string gvName, out string gvValue)
        {
            return StaticMapper.GetGlobalVariableObject(null).GetGlobalVariable(gvName, out gvValue);
        }

        /// <summary>
        /// Static method to read the value of a global variable.
        /// </summary>
        /// <param name="gvName">String name of the variable</param>
        /// <param name="gvValue">Value of the variable returned</param>
        /// <returns>true if operation is successful, false otherwise</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool GetGlobalVariable(string gvName, out string gvValue, string id)
        {
            return StaticMapper.GetGlobalVariableObject(id).GetGlobalVariable(gvName, out gvValue);
        }

        /// <summary>
        /// Global variables which hold a different value in context of the current serial number
        /// </summary>
        /// <param name="SN">serial number for which the global variable information is required</param>
        /// <param name="gvName">String name of the variable</param>
        /// <param name="gvValue">Value of the variable returned</param>
        /// <returns>true if operation is successful, false otherwise</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool GetGlobalVariableForSN(string SN, string gvName, out string gvValue)
        {
            // The value is looked up per serial number on the default object, so the same gvName
            // can give different values for different SN values.
            return StaticMapper.GetGlobalVariableObject(null).GetGlobalVariableForSN(SN, gvName, out gvValue);
        }

        /// <summary>
        /// Global variables which hold a different value in context of the current serial number
        /// </summary>
        /// <param name="SN">serial number for which the global variable information is required</param>
        /// <param name="gvName">String name of the variable</param>
        /// <param name="gvValue">Value of the variable returned</param>
        /// <returns>true if operation is successful, false otherwise</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool GetGlobalVariableForSN(string SN, string gvName, out string gvValue, string id)
        {
            return StaticMapper.GetGlobalVariableObject(id).GetGlobalVariableForSN(SN, gvName, out gvValue);
        }

        /// <summary>
        /// To check whether a global variable exists
        /// </summary>
        /// <param name="gvName">must contain the global variable name, ignores the case</param>
        /// <returns>Returns true if the global variable exists</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool Contains(string gvName)
        {
            // Only the default object is searched; use the id overload to check another object.
            return StaticMapper.GetGlobalVariableObject(null).Contains(gvName);
        }

        /// <summary>
        /// To check whether a global variable exists
        /// </summary>
        /// <param name="gvName">must contain the global variable name, ignores the case</param>
        /// <returns>Returns true if the global variable exists</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool Contains(string gvName, string id)
        {
            return StaticMapper.GetGlobalVariableObject(id).Contains(gvName);
        }

        private static void OnGVChange(GlobalVariableEventArgs e)
        {
            StaticMapper.GetGlobalVariableObject(null).OnGVChange(e);
        }

        private static void OnConfigChange(TesterConfigEventArgs e)
        {
            StaticMapper.GetGlobalVariableObject(null).OnConfigChange(e);
        }

        private static bool ParseSerialNumber(string strSerialNumber, out Hashtable hashUUT_SN)
        {
            return StaticMapper.GetGlobalVariableObject(null).ParseSerialNumber(strSerialNumber, out hashUUT_SN);
        }

        /// <summary>
        /// Resets the error codes
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void ResetErrorCode()
        {
            StaticMapper.GetGlobalVariableObject(null).ResetErrorCode();
        }

        /// <summary>
        /// Sets an error code according to the hierarchy of error codes
        /// </summary>
        /// <param name="errorCode">the new error code value to be set</param>
        /// <returns>true if the operation is successful</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool SetErrorCode(string errorCode)
        {
            return StaticMapper.GetGlobalVariableObject(null).SetErrorCode(errorCode);
        }

        private static bool IsSubErrorSet(string errorCode)
        {
            return StaticMapper.GetGlobalVariableObject(null).IsSubErrorSet(errorCode);
        }

        private static bool IsSubErrorStrSet(string errorString)
        {
            return StaticMapper.GetGlobalVariableObject(null).IsSubErrorStrSet(errorString);
        }

        /// <summary>
        /// Gets the error code according to a specified test technology
        /// </summary>
        /// <returns>the error code</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static string GetErrorCode()
        {
            return StaticMapper.GetGlobalVariableObject(null).GetErrorCode();
        }

        /// <summary>
        /// Registers the current technology for error code usage
        /// </summary>
        /// <param name="Tech">The char value to set for the current technology</param>
        /// <returns>true if the operation is successful</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool RegisterTechnology(char Tech)
        {
            return StaticMapper.GetGlobalVariableObject(null).RegisterTechnology(Tech);
        }

        /// <summary>
        /// Gets the registered technology
        /// </summary>
        /// <returns>string list of technologies</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static string GetTechnologies()
        {
            return StaticMapper.GetGlobalVariableObject(null).GetTechnologies();
        }

        /// <summary>
        /// Sets the Dut Index value to specified value
        /// </summary>
        /// <param name="IndexValue">index value to set</param>
        /// <returns>return true if the operation is successful</returns>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static bool SetDutIndex(uint IndexValue)
        {
            return StaticMapper.GetGlobalVariableObject(null).SetDutIndex(IndexValue);
        }

        /// <summary>
        /// Reset the technologies registered
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void ResetTechnologies()
        {
            StaticMapper.GetGlobalVariableObject(null).ResetTechnologies();
        }

        /// <summary>
        /// Resets the Dut Index value
        /// </summary>
        [Obsolete("This static class/method is obsolete, use QSPREnvironment instance to access this instead.")]
        public static void ResetDutIndex()
        {
            StaticMapper.GetGlobalVariableObject(null).ResetDutIndex();
        }

        /// <summary>
        /// This flag guards SetupGvEvents so the forwarders are attached at most once. A second
        /// attachment would deliver every change twice to the static subscribers.
        /// </summary>
        private static bool eventsSetup = false;

        internal static void SetupGvEvents()
        {
            if (!eventsSetup)
            {
                eventsSetup = true;
                // Only the default (null id) object is subscribed, so changes made on objects
                // fetched by id never reach the static events.
                StaticMapper.GetGlobalVariableObject(null).OnGlobalVariableChange += new Environment.GlobalVariablesChangedDelegate(ENV_GlobalVariable_OnGlobalVariableChange);
                StaticMapper.GetGlobalVariableObject(null).OnTesterConfigChange += new Environment.TesterConfigChangedDelegate(ENV_GlobalVariable_OnTesterConfigChange);
            }
        }

        /// <summary>
        /// The static events have no owning instance, so the sender from the source object is
        /// dropped and null is passed on.
        /// </summary>
        private static void ENV_GlobalVariable_OnGlobalVariableChange(object sender, GlobalVariableEventArgs e)
        {
            if (OnGlobalVariableChangeEvent != null)
            {
                OnGlobalVariableChangeEvent(null, e);
            }
        }

        /// <summary>
        /// Like the global variable forwarder, this drops the source sender and passes null to the
        /// static configuration subscribers.
        /// </summary>
        private static void ENV_GlobalVariable_OnTesterConfigChange(object sender, TesterConfigEventArgs e)
        {
            if (OnTesterConfigChangeEvent != null)
            {
                OnTesterConfigChangeEvent(null, e);
            }
        }
    }
}
