/*
 * Keeps named global variables for a run in Hashtables and reports changes through events. Text
 * values live in gVariables as GVData under trimmed upper-case keys. Except for control names,
 * they are also filed under the current serial number and forwarded to GlobalInformation with the
 * scheduler ID. Writing SN or CURRENT_UNIT_INDEX changes which serial number later writes are
 * filed under. The sub-error variables refuse to be overwritten once set until ResetErrorCode
 * lifts that guard, and SetErrorCode keeps only the first error code. Deriving from
 * MarshalByRefObject lets other application domains use an instance by reference.
 */
namespace RALNOZA.QTMDotNetKernelInterface.Environment
{
    using RALNOZA.QTMInterface;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class GlobalVariable : MarshalByRefObject
    {
        private object lockObject = new object();
        private QSPREnvironment env;
        /// <summary>
        /// Serial number that non-control writes are filed under. Writing SN sets it with trailing
        /// spaces removed; writing CURRENT_UNIT_INDEX can switch it to an entry of AllSerialNos.
        /// </summary>
        internal string CurrentSN;
        internal int CurrentIndex;
        /// <summary>
        /// Maps a 1-based unit index (boxed int) to a serial number; ParseSerialNumber rebuilds it
        /// on each SN write.
        /// </summary>
        internal Hashtable AllSerialNos = new Hashtable();
        /// <summary>
        /// Keys are trimmed, upper-case names and values are GVData holding the trimmed name in its
        /// original case. Lookups therefore ignore case, while SortedGVNames shows the spelling as
        /// written.
        /// </summary>
        internal Hashtable gVariables = new Hashtable();
        internal Hashtable gVariablesForSn = new Hashtable();
        /// <summary>
        /// Keys are trimmed but not case-folded, so "a" and "A" are separate entries.
        /// </summary>
        internal Hashtable gVariableObject = new Hashtable();
        /// <summary>
        /// While true, SetGlobalVariable skips the write-once guard on SUBERRORCODE and
        /// SUBERRORSTRING.
        /// </summary>
        internal bool resetSubError;

        public event GlobalVariablesChangedDelegate OnGlobalVariableChange;
        public event TesterConfigChangedDelegate OnTesterConfigChange;

        internal GlobalVariable(QSPREnvironment env)
        {
            this.env = env;
        }

        public void Clear()
        {
            // Only the text table is replaced. Per-SN values, objects and serial-number state
            // stay, and no change event is raised.
            this.gVariables = new Hashtable();
        }

        internal void OnConfigChange(TesterConfigEventArgs e)
        {
            if (this.OnTesterConfigChange != null)
            {
                this.OnTesterConfigChange(null, e);
            }
        }

        internal void OnGVChange(GlobalVariableEventArgs e)
        {
            // Exceptions from change subscribers are swallowed, so they cannot make
            // SetGlobalVariable return false. Config-change subscribers get no such catch.
            try
            {
                if (this.OnGlobalVariableChange != null)
                {
                    this.OnGlobalVariableChange(null, e);
                }
            }
            catch
            {
            }
        }

        public void valueSetup(Hashtable GVariables, Hashtable GVariablesForSn, Hashtable GVariableObject)
        {
            // The caller's tables are adopted by reference, so later changes on either side are
            // seen by both; no event fires.
            this.gVariables = GVariables;
            this.gVariablesForSn = GVariablesForSn;
            this.gVariableObject = GVariableObject;
        }

        public bool SetGlobalVariableObject(string gvName, object gvValue)
        {
            this.gVariableObject[gvName.Trim()] = gvValue;
            return true;
        }

        public bool GetGlobalVariableObject(string gvName, out object gvValue)
        {
            gvValue = null;
            try
            {
                string key = gvName.Trim();
                if (this.gVariableObject.Contains(key))
                {
                    gvValue = this.gVariableObject[key];
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        public bool SetTesterConfigValue(string name, string value, bool addToSessionData)
        {
            TesterConfigurationInfo configValue = new TesterConfigurationInfo();
            configValue.Name = name;
            configValue.Value = value;
            configValue.AddToSessionData = addToSessionData;
            configValue.IncludeInTestResults = addToSessionData;
            return this.SetTesterConfigValue(configValue);
        }

        public bool SetTesterConfigValue(TesterConfigurationInfo configValue)
        {
            List<TesterConfigurationInfo> configValues = new List<TesterConfigurationInfo>();
            configValues.Add(configValue);
            return this.SetTesterConfigValues(configValues);
        }

        public bool SetTesterConfigValues(List<TesterConfigurationInfo> configValues)
        {
            // A null or empty list returns false. Otherwise the result is true whether or not
            // anyone subscribes to the config event.
            if (configValues == null || configValues.Count == 0)
            {
                return false;
            }
            TesterConfigEventArgs args = new TesterConfigEventArgs();
            args.ChangedItems = configValues;
            this.OnConfigChange(args);
            return true;
        }

        public bool SetGlobalVariable(string gvName, string gvValue)
        {
            try
            {
                GVData data = new GVData();
                data.Name = gvName.Trim();
                data.Value = gvValue;
                string upperName = data.Name.ToUpper();

                // Once SUBERRORCODE holds anything other than blank text or an integer zero, later
                // writes are refused with false. For example, a current "0" lets "17" through, but
                // a current "17" blocks even "0".
                if (upperName == "SUBERRORCODE")
                {
                    string currentSubError;
                    this.GetGlobalVariable("SUBERRORCODE", out currentSubError);
                    if (this.IsSubErrorSet(currentSubError) && !this.resetSubError)
                    {
                        return false;
                    }
                }
                // Here blank text and the no-error text count as unset.
                if (upperName == "SUBERRORSTRING")
                {
                    string currentSubErrorString;
                    this.GetGlobalVariable("SUBERRORSTRING", out currentSubErrorString);
                    if (this.IsSubErrorStrSet(currentSubErrorString) && !this.resetSubError)
                    {
                        return false;
                    }
                }

                // The table key is upper-cased, but GlobalInformation receives the name untrimmed,
                // as passed.
                this.gVariables[gvName.Trim().ToUpper()] = data;
                GlobalInformation.SetGlobalVariable(gvName, gvValue, this.env.SchedulerID);

                // These names are stored but raise no change event, are never filed per serial
                // number and do not alter SN state.
                bool isControlVariable = upperName == "QSPR_ABORT" || upperName == "QSPR_STOP"
                    || upperName == "QTM_ABORT" || upperName == "QTM_STOP"
                    || upperName == "DATALOGGING_XMLFILE" || upperName == "DATALOGGING_CSVFILE";
                if (!isControlVariable)
                {
                    // The event fires before the SN bookkeeping below, so CurrentSN still holds
                    // the previous unit while handlers run.
                    this.OnGVChange(new GlobalVariableEventArgs(gvName, gvValue));
                    string trimmedName = gvName.Trim();
                    // SN and CURRENT_UNIT_INDEX are not copied into per-SN tables. Other names are
                    // copied, but only once CurrentSN is non-empty.
                    if (upperName != "SN" && upperName != "CURRENT_UNIT_INDEX")
                    {
                        if (this.CurrentSN != null && this.CurrentSN.Length > 0)
                        {
                            if (!this.gVariablesForSn.ContainsKey(this.CurrentSN))
                            {
                                this.gVariablesForSn[this.CurrentSN] = new Hashtable();
                            }
                            Hashtable snVariables = (Hashtable) this.gVariablesForSn[this.CurrentSN];
                            snVariables[trimmedName.ToUpper()] = data;
                        }
                    }
                    else if (upperName == "SN")
                    {
                        // Writing "A%^&B " gives CurrentSN "A%^&B" and AllSerialNos {1:"A",
                        // 2:"B"}. CurrentSN keeps the joined text until an index is written.
                        this.CurrentSN = gvValue.TrimEnd();
                        this.ParseSerialNumber(this.CurrentSN, out this.AllSerialNos);
                    }
                    else
                    {
                        // A non-numeric value leaves CurrentIndex at 0, which never matches
                        // because indexes start at 1. After the SN above, "2" selects "B".
                        int.TryParse(gvValue, out this.CurrentIndex);
                        if (this.AllSerialNos.ContainsKey(this.CurrentIndex))
                        {
                            this.CurrentSN = (string) this.AllSerialNos[this.CurrentIndex];
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool GetGlobalVariable(string gvName, out string gvValue)
        {
            // A missing name yields "" rather than null, so callers can read Length directly.
            gvValue = "";
            try
            {
                string key = gvName.ToUpper().Trim();
                if (this.gVariables.Contains(key))
                {
                    gvValue = ((GVData) this.gVariables[key]).Value;
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        public bool GetGlobalVariableForSN(string SN, string gvName, out string gvValue)
        {
            gvValue = "";
            try
            {
                if (SN != null && SN.Length > 0)
                {
                    // Asking about an unknown serial number creates an empty table for it, and the
                    // call still returns false.
                    if (!this.gVariablesForSn.ContainsKey(SN))
                    {
                        this.gVariablesForSn[SN] = new Hashtable();
                    }
                    Hashtable snVariables = (Hashtable) this.gVariablesForSn[SN];
                    string key = gvName.Trim().ToUpper();
                    if (!snVariables.ContainsKey(key))
                    {
                        return false;
                    }
                    gvValue = ((GVData) snVariables[key]).Value;
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        public bool Contains(string gvName)
        {
            try
            {
                if (this.gVariables.Contains(gvName.ToUpper().Trim()))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        internal bool ParseSerialNumber(string strSerialNumber, out Hashtable hashUUT_SN)
        {
            // Splits on "%^&" into 1-based indexes and drops empty pieces, so "A%^&%^&B" gives
            // {1:"A", 2:"B"}. Text without the separator becomes {1: whole text}. A null input
            // returns false with an empty table.
            hashUUT_SN = new Hashtable();
            try
            {
                if (strSerialNumber.Contains("%^&"))
                {
                    string[] serialNumbers = strSerialNumber.Split(new string[] { "%^&" }, StringSplitOptions.RemoveEmptyEntries);
                    for (int index = 1; index <= serialNumbers.Length; index++)
                    {
                        hashUUT_SN.Add(index, serialNumbers[index - 1]);
                    }
                }
                else
                {
                    hashUUT_SN.Add(1, strSerialNumber);
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        public void ResetErrorCode()
        {
            // ERRORCODE is unguarded and clears directly. The flag is raised only around the two
            // sub-error writes, which the guard would otherwise refuse.
            this.SetGlobalVariable("ERRORCODE", "");
            this.resetSubError = true;
            this.SetGlobalVariable("SUBERRORCODE", "");
            this.SetGlobalVariable("SUBERRORSTRING", "");
            this.resetSubError = false;
        }

        public bool SetErrorCode(string errorCode)
        {
            string currentErrorCode;
            this.GetGlobalVariable("ERRORCODE", out currentErrorCode);
            // A non-empty ERRORCODE makes this return false with no change until ResetErrorCode
            // clears it.
            if (currentErrorCode.Length == 0)
            {
                this.SetGlobalVariable("ERRORCODE", errorCode);
                return true;
            }
            return false;
        }

        internal bool IsSubErrorSet(string errorCode)
        {
            if (string.IsNullOrWhiteSpace(errorCode))
            {
                return false;
            }
            int code;
            // An integer zero in any form, such as "0" or "000", counts as unset; non-numeric text
            // such as "E1" counts as set.
            if (int.TryParse(errorCode, out code) && code == 0)
            {
                return false;
            }
            return true;
        }

        internal bool IsSubErrorStrSet(string errorString)
        {
            if (string.IsNullOrWhiteSpace(errorString))
            {
                return false;
            }
            return errorString != "SYSTEM__COMMON__NO_ERROR";
        }

        public string GetErrorCode()
        {
            string errorCode;
            this.GetGlobalVariable("ERRORCODE", out errorCode);
            return errorCode;
        }

        public bool RegisterTechnology(char Tech)
        {
            // Each character is appended once, so "AB" plus 'C' gives "ABC", and adding 'A' again
            // changes nothing but still returns true.
            if (Tech == '\0')
            {
                return false;
            }
            string technologies;
            this.GetGlobalVariable("TECHNOLOGIES", out technologies);
            if (string.IsNullOrWhiteSpace(technologies))
            {
                technologies = "";
            }
            if (!technologies.Contains(Tech.ToString()))
            {
                this.SetGlobalVariable("TECHNOLOGIES", technologies + Tech);
            }
            return true;
        }

        public string GetTechnologies()
        {
            string technologies;
            this.GetGlobalVariable("TECHNOLOGIES", out technologies);
            return technologies;
        }

        public bool SetDutIndex(uint IndexValue)
        {
            // Single digits are padded to two characters: 7 becomes "07", while 12 and 123 are
            // written as they are.
            if (IndexValue < 10)
            {
                this.SetGlobalVariable("DUT_INDEX", "0" + IndexValue.ToString());
            }
            else
            {
                this.SetGlobalVariable("DUT_INDEX", IndexValue.ToString());
            }
            return true;
        }

        public void ResetTechnologies()
        {
            this.SetGlobalVariable("TECHNOLOGIES", "");
        }

        public void ResetDutIndex()
        {
            this.SetGlobalVariable("DUT_INDEX", "");
        }

        public Hashtable GVariables
        {
            get
            {
                return this.gVariables;
            }
            set
            {
                // Unlike valueSetup and Clear, setting this raises a change event with default
                // arguments. The getter hands out the live table.
                this.gVariables = value;
                this.OnGVChange(new GlobalVariableEventArgs());
            }
        }

        public ArrayList SortedGVNames
        {
            get
            {
                // The upper-case keys are sorted, but each entry's stored Name is returned, so
                // callers see the written spelling in key order. If a cast fails, the catch
                // returns whatever names were gathered so far.
                ArrayList names = new ArrayList();
                try
                {
                    ArrayList sortedKeys = new ArrayList();
                    foreach (string key in this.gVariables.Keys)
                    {
                        sortedKeys.Add(key);
                    }
                    sortedKeys.Sort();
                    foreach (string name in sortedKeys)
                    {
                        names.Add(((GVData) this.gVariables[name]).Name);
                    }
                }
                catch
                {
                }
                return names;
            }
        }
    }
}
