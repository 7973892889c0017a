/*
 * Flattens nested objects read through reflection into a list of per-index rows, where each field
 * holds a value plus an enabled flag, and maps enum members to and from their XML names.
 * PopulateAbstractValues walks two property levels of a container. GetObjectList turns recognized
 * arrays and decimals into object lists, and GetStringListFromObjectList and GetStringFromXmlEnum
 * render them as strings. The results fill same-named EnabledValue, EnabledValueList or bool
 * fields of one TOut per index. The instance flag bComparePrevious decides whether a value
 * repeated from the previous index is marked disabled. OverwriteAbstractValues copies non-null
 * properties from one object onto another by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using QSEQ_TestRecord_Schema;

namespace QSEQ_TestRecord_Schema
{
    /// <summary>
    /// Every accessor calls Initialize first, so a default instance, whose fields are all zero,
    /// reads as enabled with an empty value rather than disabled with a null value.
    /// </summary>
    public struct EnabledValue
    {
        /// <summary>
        /// False only in a fresh or default instance. The first access through either property sets
        /// both other fields at once, so setting value first also turns enabled on.
        /// </summary>
        private bool m_initialized;
        private bool m_enabled;
        private string m_value;
		private void Initialize()
		{
			if (!m_initialized)
			{
				m_initialized = true;
				m_enabled = true;
				m_value = "";
			}
		}

        public string value
		{
			get
			{
				Initialize();
				return m_value;
			}
			set
			{
				Initialize();
				m_value = value;
			}
		}
		public bool enabled
		{
			get
			{
				Initialize();
				return m_enabled;
			}
			set
			{
				Initialize();
				m_enabled = value;
			}
		}

        /// <summary>
        /// Writes the upper-case TRUE or FALSE form, which is the only text GetBoolValue reads back
        /// as true. It also enables the value.
        /// </summary>
        public void SetBoolString(bool setValue)
        {
            enabled = true;
            value = setValue ? "TRUE" : "FALSE";
        }

        /// <summary>
        /// Exact, case-sensitive match: "true", "True" or the empty default all give false.
        /// </summary>
        public bool GetBoolValue()
        {
            return value == "TRUE";
        }

        /// <summary>
        /// Formats with the current culture and enables the value.
        /// </summary>
        public void SetIntString(int setValue)
        {
            enabled = true;
            value = setValue.ToString();
        }

        public void SetString(string setValue)
        {
            enabled = true;
            value = setValue;
        }
    }

    /// <summary>
    /// List counterpart of EnabledValue, holding parallel value and enabled lists that
    /// PopulateAbstractValues grows by one entry each per array element. The lists are created on
    /// first access. After that, copies of the struct share the same list objects, while copies
    /// made before first access each create their own.
    /// </summary>
    public struct EnabledValueList
    {
        private bool m_initialized;
        private List<bool> m_enabled;
        private List<string> m_value;
        private void Initialize()
        {
            if (!m_initialized)
            {
                m_initialized = true;
                m_enabled = new List<Boolean>();
                m_value = new List<string>();
            }
        }

        public List<string> value
        {
            get
            {
                Initialize();
                return m_value;
            }
            set
            {
                Initialize();
                m_value = value;
            }
        }
        public List<bool> enabled
        {
            get
            {
                Initialize();
                return m_enabled;
            }
            set
            {
                Initialize();
                m_enabled = value;
            }
        }
    }

    public class HelperFunctions
    {
        /// <summary>
        /// Get xml exported string from enum
        /// </summary>
        /// <typeparam name="T">Only Enums are allowed</typeparam>
        /// <param name="enumValue">Enum value</param>
        public static string GetStringFromXmlEnum<T>(T enumValue) where T : struct, IConvertible
        {
            // A non-enum T gives null rather than an exception.
            Type type = typeof(T);
            if (!type.IsEnum)
            {
                return null;
            }
            else
            {
                // ToString gives the member name for a defined value. An undefined value or a
                // flags combination yields text with no matching member, such as a number, so null
                // is returned.
                var memInfo = type.GetMember(enumValue.ToString()).FirstOrDefault();
                if (memInfo == null)
                {
                    return null;
                }
                else
                {
                    // Prefers the XmlEnum name and falls back to the C# member name, which
                    // GetEnumFromXmlString's Enum.Parse fallback can read back.
                    var xmlAtt = memInfo.GetCustomAttributes(false).OfType<XmlEnumAttribute>().FirstOrDefault();
                    if (xmlAtt == null)
                    {
                        return memInfo.Name;
                    }
                    else
                    {
                        return xmlAtt.Name;
                    }
                }
            }

        }

        public static T GetEnumFromXmlString<T>(string stringValue) where T : struct, IConvertible
        {
            // Enum members are static fields, so GetValue below ignores this instance argument.
            T result = new T();
            Type type = typeof(T);

            // Only members carrying XmlEnumAttribute are candidates, which keeps FirstOrDefault in
            // the search below from returning null.
            List<FieldInfo> FieldInfoList = type.GetFields().ToList<FieldInfo>().Where(item => item.GetCustomAttributes(typeof(XmlEnumAttribute), false).Length > 0).ToList<FieldInfo>();

            FieldInfo fieldInfo = FieldInfoList.Find(
                    delegate(FieldInfo item)
                    {
                        return item.GetCustomAttributes(false).OfType<XmlEnumAttribute>().FirstOrDefault().Name == stringValue;
                    });

            // With no XML-name match it falls back to Enum.Parse on the member name. That call is
            // case-sensitive and throws ArgumentException for an unknown string or a non-enum T.
            return fieldInfo == null ? (T)Enum.Parse(type, stringValue) : (T)fieldInfo.GetValue(result);
        }

        /// <summary>
        /// Determines whether record previous value compare is needed
        /// </summary>
        public bool bComparePrevious = true;

        /// <summary>
        /// Treats index 0 and any index outside the list as changed. Example: for ["A","A","B"],
        /// indexes 1, 2 and 5 give false, true and true.
        /// </summary>
        private bool IsPreviousValueNotEqual(int index, List<string> stringList)
        {
            if (index > 0 && index < stringList.Count)
            {
                return stringList[index] != stringList[index - 1];
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Overwrite abstract containter properties where each of array value is abstract class element
        /// if the value is null, will not overwrite
        /// </summary>
        /// <typeparam name="T">abstract container class</typeparam>
        /// <param name="newAbstract">abstracts after query from dut</param>
        /// <param name="referenceAbstract">abstracts element</param>
        public void OverwriteAbstractValues<T>(T newAbstract, ref T referenceAbstract)
		{
            // Reads from the runtime type of newAbstract, and a null newAbstract throws here. Only
            // names that also match T's public instance properties are written below.
            Dictionary<string, object> nonNullDic = new Dictionary<string, object>();

            foreach (var property in newAbstract.GetType().GetProperties())
            {
                var value = property.GetValue(newAbstract, null);
                if (value != null)
                {
                    nonNullDic.Add(property.Name, value);
                }
            }


            object nonNullValue;
            for (int i = 0; i < nonNullDic.Count; i++)
            {
                foreach (var property in typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (nonNullDic.TryGetValue(property.Name, out nonNullValue))
                    {
                        // Null values were left out above, so a null in newAbstract never clears
                        // the matching value in referenceAbstract.
                        property.SetValue(referenceAbstract, nonNullValue, null);
                    }
                }
            }

		}

		/// <summary>
		/// Always pass an abstract container which contains another Abstract classes
        /// The fundamental types will be ignored
		/// </summary>
		/// <typeparam name="TOut">element type of the result list</typeparam>
		/// <typeparam name="TIn">abstract container type</typeparam>
		/// <param name="abstractContainer">abstract container to read from</param>
		/// <returns>one element per index of the gathered values</returns>
        public List<TOut> PopulateAbstractValues<TOut, TIn>(TIn abstractContainer)
        {
			// Stays empty when no second-level value was recognized, so the caller gets an empty
			// list.
			List<TOut> resultList = new List<TOut>();

            //objectList<object,objectList<object>> in this case objectList<object> contains same type of object
            Dictionary<string, List<object>> propObjListDic = new Dictionary<string, List<object>>();

            //array element may contain class type value
            Dictionary<string, List<List<object>>> arrayOfpropObjListDic = new Dictionary<string, List<List<object>>>();

            object propGatherObj, propObj;
            List<object> objList;
            List<List<object>> arrayOflistOfObj;

            // Level one: each non-null property of the container forms a group. Level two: that
            // group's own properties supply the data. Every list is keyed by the level-one
            // property name, which TOut field names must match.
            foreach (var property in abstractContainer.GetType().GetProperties().ToList())
            {
                propGatherObj = property.GetValue(abstractContainer, null);
                if (propGatherObj != null)
                {
                    foreach (var subProperty in propGatherObj.GetType().GetProperties().ToList())
                    {
                        propObj = subProperty.GetValue(propGatherObj, null);
                        if (propObj != null)
                        {
                            objList = new List<object>();
                            // A decimal or an array of a listed type goes into propObjListDic. A
                            // second such sub-property in the same group would reuse the key, and
                            // Dictionary.Add would throw.
                            if (GetObjectList(propObj, ref objList))
                            {
                                propObjListDic.Add(property.Name, objList);
                            }
                            else if (propObj.GetType().IsArray)//if it is array, find out if elements type is class
                            {
                                // Any other array is read element by element, and each element
                                // becomes one inner list built from its own properties.
                                arrayOflistOfObj = new List<List<object>>();
                                Array arr = (Array)propObj;
                                foreach (var arrValue in arr)
                                {
                                    objList = new List<object>();

                                    foreach (var arrSubProperty in arrValue.GetType().GetProperties().ToList())
                                    {
                                        var arrSubValue = arrSubProperty.GetValue(arrValue, null);
                                        if (arrSubValue != null)
                                        {
                                            // GetObjectList replaces objList rather than
                                            // appending, so each element's list keeps only its
                                            // last recognized non-null property.
                                            GetObjectList(arrSubValue, ref objList);
                                        }
                                    }
                                    arrayOflistOfObj.Add(objList);
                                }
                                arrayOfpropObjListDic.Add(property.Name, arrayOflistOfObj);
                            }
                        }
                    }
                }
            }

            if (propObjListDic.Count != 0 || arrayOfpropObjListDic.Count != 0)
            {
                int propCounts = 0, arrCounts = 0;
                if (propObjListDic.Count > 0)
                {
                    // The row count is the longest gathered list. Example: lists of 3 and 1 values
                    // give 3 rows, and the single value is reused by the rules below.
                    propCounts = propObjListDic.Max(c => c.Value.Count);
                }


                if (arrayOfpropObjListDic.Count > 0)
                {
                    // For array groups, the longest inner list counts. DefaultIfEmpty lets an
                    // empty array count as 0 instead of making Max throw.
                    arrCounts = arrayOfpropObjListDic.Max(c => c.Value.Select(d => d.Count).DefaultIfEmpty().Max());
                }

                int ElementCount = Math.Max(propCounts, arrCounts);

                for (int i = 0; i < ElementCount; i++)
                {

                    List<object> listObjects;
                    List<List<object>> listListObjects;
                    List<string> listString;
                    // default(TOut) is boxed into object so FieldInfo.SetValue edits the box, and
                    // the cast at the end unboxes the filled row. This works when TOut is a value
                    // type.
                    object newOutObj = default(TOut);
                    List<bool> listBool;
                    bool bValue;
                    EnabledValueList newEnabledValueList;
                    List<string> listNestedString;


                    // Only public instance fields named after a group are filled. Other fields
                    // keep their default.
                    foreach (var field in typeof(TOut).GetFields(BindingFlags.Instance | BindingFlags.Public))
                    {
                        if (propObjListDic.TryGetValue(field.Name, out listObjects))
                        {
                            if (field.FieldType == typeof(EnabledValue))
                            {
                                listString = GetStringListFromObjectList(listObjects);

                                EnabledValue eV = new EnabledValue();

                                // No strings gives an empty, disabled value.
                                if (listString.Count == 0)
                                {
                                    eV.value = "";
                                    eV.enabled = false;
                                }
                                else if (listString.Count == 1)
                                {
                                    // A single value is copied into every row. With
                                    // bComparePrevious, only row 0 is enabled, so a constant is
                                    // reported once.
                                    eV.value = listString[0];
                                    if (bComparePrevious)
                                    {
                                        eV.enabled = i == 0;
                                    }
                                    else
                                    {
                                        eV.enabled = true;
                                    }
                                }
                                else
                                {
                                    // Rows past the end reuse the last value and count as changed
                                    // because i is out of range. Example with ["10","10","20"]:
                                    // rows 0 to 3 give 10 enabled, 10 disabled, 20 enabled, 20
                                    // enabled.
                                    eV.value = listString[Math.Min(i, listString.Count - 1)];
                                    if (bComparePrevious)
                                    {
                                        eV.enabled = IsPreviousValueNotEqual(i, listString);
                                    }
                                    else
                                    {
                                        eV.enabled = true;
                                    }
                                }

                                field.SetValue(newOutObj, eV);

                            }
                            else if (field.FieldType == typeof(bool))
                            {
                                // Non-bool items are dropped, so a decimal or string group gives
                                // false for a bool field.
                                listBool = listObjects.OfType<Boolean>().ToList();
                                if (listBool.Count == 0)
                                {
                                    bValue = false;
                                }
                                else if (listBool.Count == 1)
                                {
                                    bValue = listBool[0];
                                }
                                else
                                {
                                    // With two or more values the index is used directly, so the
                                    // list needs at least ElementCount entries or this throws
                                    // ArgumentOutOfRangeException.
                                    bValue = listBool[i];
                                }
                                field.SetValue(newOutObj, bValue);
                            }
                        }
                        else if (arrayOfpropObjListDic.TryGetValue(field.Name, out listListObjects))
                        {
                            // Reached only when the name is missing from propObjListDic. It adds
                            // one value and one enabled entry per array element, applying the
                            // EnabledValue rules to that element's list at row i.
                            if (field.FieldType == typeof(EnabledValueList))
                            {
                                newEnabledValueList = new EnabledValueList();
                                foreach (var listObj in listListObjects)//this is unit of element ,we judge whether value change between elements, if yes,enable it
                                {
                                    listNestedString = GetStringListFromObjectList(listObj);
                                    if (listNestedString.Count == 0)
                                    {
                                        newEnabledValueList.value.Add("");
                                        newEnabledValueList.enabled.Add(false);
                                    }
                                    else if (listNestedString.Count == 1)
                                    {
                                        newEnabledValueList.value.Add(listNestedString[0]);
                                        if (bComparePrevious)
                                        {
                                            newEnabledValueList.enabled.Add(i == 0);
                                        }
                                        else
                                        {
                                            newEnabledValueList.enabled.Add(true);
                                        }
                                    }
                                    else
                                    {
                                        newEnabledValueList.value.Add(listNestedString[Math.Min(i, listNestedString.Count - 1)]);
                                        if (bComparePrevious)
                                        {
                                            newEnabledValueList.enabled.Add(IsPreviousValueNotEqual(i, listNestedString));
                                        }
                                        else
                                        {
                                            newEnabledValueList.enabled.Add(true);
                                        }
                                    }
                                    // The first value access above created the lists before this
                                    // store, so the stored copy shares them and sees the later
                                    // additions too.
                                    field.SetValue(newOutObj, newEnabledValueList);
                                }

                            }
                        }
                    }

                    // A TOut with no matching fields still yields a default row.
                    resultList.Add((TOut)(newOutObj));
                }

            }
            return resultList;
        }

        private bool GetObjectList(object propValue, ref List<object> objectList)
        {

            // A single decimal becomes string text through Convert.ToString, which uses the
            // current culture, and is then split on spaces.
            if (propValue.GetType() == typeof(decimal))
            {
                objectList = Convert.ToString(propValue).Split(' ').ToList().OfType<object>().ToList();
            }
            else if (propValue.GetType() == typeof(decimal[]))
            {
                // Array items are boxed one by one, and the caller's list is replaced, not
                // appended to.
                objectList = (propValue as decimal[]).ToList().OfType<object>().ToList();
            }
            else if (propValue.GetType() == typeof(bool[]))
            {
                objectList = (propValue as bool[]).ToList().OfType<object>().ToList();
            }
            else if (propValue.GetType() == typeof(string[]))
            {
                objectList = (propValue as string[]).ToList().OfType<object>().ToList();
            }
            else if (propValue.GetType() == typeof(SubBand[]))
            {
                objectList = (propValue as SubBand[]).ToList().OfType<object>().ToList();
            }
            else if (propValue.GetType() == typeof(RxChains[]))
            {
                objectList = (propValue as RxChains[]).ToList().OfType<object>().ToList();
            }
            else if (propValue.GetType() == typeof(ChBW[]))
            {
                objectList = (propValue as ChBW[]).ToList().OfType<object>().ToList();
            }
            else if (propValue.GetType() == typeof(Mod[]))
            {
                objectList = (propValue as Mod[]).ToList().OfType<object>().ToList();
            }
            else if (propValue.GetType() == typeof(RmcType[]))
            {
                objectList = (propValue as RmcType[]).ToList().OfType<object>().ToList();
            }
            else if (propValue.GetType() == typeof(RBAlloc[]))
            {
                objectList = (propValue as RBAlloc[]).ToList().OfType<object>().ToList();
            }
            else if (propValue.GetType() == typeof(OFDM[]))
            {
                objectList = (propValue as OFDM[]).ToList().OfType<object>().ToList();
            }
            else if (propValue.GetType() == typeof(SCS[]))
            {
                objectList = (propValue as SCS[]).ToList().OfType<object>().ToList();
            }
            else
            {
                // Any other type leaves objectList untouched and reports false, so the caller can
                // try the array-of-objects path.
                return false;
            }

            return true;

        }

        private List<string> GetStringListFromObjectList(List<object> objectList)
        {
            List<string> lisStr;
            // The first item decides the conversion for the whole list. OfType then drops items of
            // other types, so a mixed list can come back shorter.
            if (objectList.Count == 0)
            {
                lisStr = new List<string>();
            }
            else if (objectList.FirstOrDefault().GetType() == typeof(string))
            {
                lisStr = objectList.OfType<string>().ToList();
            }
            else if (objectList.FirstOrDefault().GetType() == typeof(RxChains))
            {
                // Listed enums are written with their XML names, and a value with no member gives
                // null.
                lisStr = objectList.OfType<RxChains>().ToList().ConvertAll(x => HelperFunctions.GetStringFromXmlEnum<RxChains>(x));
            }
            else if (objectList.FirstOrDefault().GetType() == typeof(Mod))
            {
                lisStr = objectList.OfType<Mod>().ToList().ConvertAll(x => HelperFunctions.GetStringFromXmlEnum<Mod>(x));
            }
            else if (objectList.FirstOrDefault().GetType() == typeof(RmcType))
            {
                lisStr = objectList.OfType<RmcType>().ToList().ConvertAll(x => HelperFunctions.GetStringFromXmlEnum<RmcType>(x));
            }
            else if (objectList.FirstOrDefault().GetType() == typeof(ChBW))
            {
                lisStr = objectList.OfType<ChBW>().ToList().ConvertAll(x => HelperFunctions.GetStringFromXmlEnum<ChBW>(x));
            }
            else if (objectList.FirstOrDefault().GetType() == typeof(SCS))
            {
                lisStr = objectList.OfType<SCS>().ToList().ConvertAll(x => HelperFunctions.GetStringFromXmlEnum<SCS>(x));
            }
            else
            {
                // Decimals and unlisted types use ToString, which follows the current culture for
                // decimals.
                lisStr = objectList.ConvertAll(x => x.ToString());
            }
            return lisStr;
        }
	}
}
