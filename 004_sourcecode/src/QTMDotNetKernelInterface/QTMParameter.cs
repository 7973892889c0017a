using System;

namespace RALNOZA.QTMDotNetKernelInterface
{
    /// <summary>
    /// AllowMultiple = true lets one method or property carry several of these, one per described
    /// argument or result. Only methods and properties accept it.
    /// </summary>
    [System.AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
    public class QTMParameter : Attribute
    {
        //Fields        
        private DisplayHints    displayHint;
        /// <summary>
        /// Left unset, IOType is Input (0) and DisplayHint is NORMAL (0). No constructor whose
        /// first argument is a string sets the IO type.
        /// </summary>
        private ParameterIOType parameterType;
        /// <summary>
        /// Stays false unless it is assigned through the property, because no constructor takes it.
        /// </summary>
        private bool isEditableInTestPlan;
        /// <summary>
        /// Only the string-first constructors set this. The ParameterIOType-first ones leave it ""
        /// unless it is assigned as a named property.
        /// </summary>
        public string ArgumentName
        {
            get
            {
                return argumentName;
            }
            set
            {
                argumentName = value;
            }
        }

        /// <summary>
        /// Only the ParameterIOType-first constructors set this, and every one of them defaults it
        /// to "".
        /// </summary>
        public string DisplayName
        {
            get
            {
                return displayName;
            }
            set
            {
                displayName = value;
            }
        }
        /// <summary>
        /// Text fields start as "", so omitted values read back empty rather than null. Passing
        /// null to a constructor or setter still stores null.
        /// </summary>
        private string unit = "";
        private string description = "";
        private string constraints = "";
        private string defaultValue = "";
        private string lowerLimit = "";
        private string upperLimit = "";
        private string testList = "";
        /// <summary>
        /// -1 is what NumberOfElements returns whenever the property is never assigned, because no
        /// constructor sets it.
        /// </summary>
        private int numberOfElements = -1;

        private string argumentName = "";
        private string displayName = "";
        private string parentName = "";

        //Constructor        
        public QTMParameter(string argumentName, string defaultValue, string lowerLimit, string upperLimit, string unit, string description, string constraints, DisplayHints displayHint)
        {
            // The string-first constructors take the first string as argumentName. After it,
            // positionally, come defaultValue, lowerLimit, upperLimit, unit and description.
            this.argumentName = argumentName;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;
            this.description = description;
            this.unit = unit;
            this.constraints = constraints;
            this.displayHint = displayHint;
        }

        public QTMParameter(string argumentName, string defaultValue, string lowerLimit, string upperLimit, string unit, string description)
        {
            this.argumentName = argumentName;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;
            this.unit = unit;
            this.description = description;
        }

        public QTMParameter(string argumentName, string defaultValue, string lowerLimit, string upperLimit, string unit)
        {
            this.argumentName = argumentName;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;
            this.unit = unit;
        }

        public QTMParameter(string argumentName, string defaultValue, string lowerLimit, string upperLimit)
        {
            this.argumentName = argumentName;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;
        }

        public QTMParameter(string argumentName, string defaultValue)
        {
            // With only two strings, the limits, unit and description all stay "".
            this.argumentName = argumentName;
            this.defaultValue = defaultValue;
        }

        public QTMParameter(string argumentName, string defaultValue, string lowerLimit, string upperLimit, string unit, string description, string constraints, DisplayHints displayHint, string parentName)
        {
            this.argumentName = argumentName;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;
            this.description = description;
            this.unit = unit;
            this.constraints = constraints;
            this.displayHint = displayHint;
            this.parentName = parentName;
        }

        public QTMParameter(string argumentName, string defaultValue, string lowerLimit, string upperLimit, string unit, string description, string parentName)
        {
            // Seven strings select this overload, so the seventh string is parentName. Constraints
            // and displayHint need the overload that takes a DisplayHints value.
            this.argumentName = argumentName;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;
            this.unit = unit;
            this.description = description;
            this.parentName = parentName;          
        }

        public QTMParameter(string argumentName, string defaultValue, string parentName)
        {
            // Three strings select this overload, so the third string is parentName, not
            // lowerLimit. A lower limit needs four strings.
            this.argumentName = argumentName;
            this.defaultValue = defaultValue;
            this.parentName = parentName;            
        }

        //TEST PLAN PARAMETER CONSTRUCTORS

        /// <summary>
        /// Testplan Parameter Constructor
        /// </summary>
        /// <param name="parameterType">I/O type</param>
        /// <param name="defaultValue">Default value</param>
        /// <param name="lowerLimit">Lower Limit value</param>
        /// <param name="upperLimit">Upper Limit value</param>
        /// <param name="testList">Applicable test list for this parameter</param>
        /// <param name="unit">Units of measure of the optional variable</param>
        /// <param name="description">Description of the variable</param>
        /// <param name="constraints">Constraints of the variable(RegExp)</param>
        /// <param name="displayHint"> </param>
        /// <param name="displayName">Displayed text in the teststand gui for this optional variable </param>
        public QTMParameter(ParameterIOType parameterType, string defaultValue, string lowerLimit, string upperLimit, string testList, string unit, string description, string constraints, DisplayHints displayHint, string displayName = "")
        {
            // Among the ParameterIOType-first overloads, C# prefers a candidate that needs no
            // default over one that would fill displayName = "". So the last positional string
            // usually lands in displayName. Example: (Output, "1", "0", "5") runs the (type,
            // defaultValue, parentName, displayName) overload, giving parentName "0" and
            // displayName "5". The limits stay "".
            this.parameterType = parameterType;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;
            this.testList = testList;
            this.unit = unit;
            this.description = description;
            this.constraints = constraints;
            // The DisplayHints argument makes this ten-argument form distinct from the all-string
            // overloads.
            this.displayHint = displayHint;
            this.displayName = displayName;
        }

        /// <summary>
        /// Testplan Parameter Constructor
        /// </summary>
        /// <param name="parameterType">I/O type</param>
        /// <param name="defaultValue">Default value</param>
        /// <param name="lowerLimit">Lower Limit value</param>
        /// <param name="upperLimit">Upper Limit value</param>
        /// <param name="testList">Applicable test list for this parameter</param>
        /// <param name="unit">Units of measure of the optional variable</param>
        /// <param name="description">Description of the variable</param> 
        /// <param name="displayName">Displayed text in the teststand gui for this optional variable </param>
        public QTMParameter(ParameterIOType parameterType, string defaultValue, string lowerLimit, string upperLimit, string testList, string unit, string description, string displayName = "")
        {
            // Eight arguments select this overload, so the eighth string is displayName rather
            // than parentName. Setting parentName this way takes nine.
            this.parameterType = parameterType;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;
            this.testList = testList;
            this.unit = unit;
            this.description = description;
            this.displayName = displayName;
        }

        /// <summary>
        /// Testplan Parameter Constructor
        /// </summary>
        /// <param name="parameterType">I/O type</param>
        /// <param name="defaultValue">Default value</param>
        /// <param name="lowerLimit">Lower Limit value</param>
        /// <param name="upperLimit">Upper Limit value</param>
        /// <param name="testList">Applicable test list for this parameter</param>
        /// <param name="unit">Units of measure of the optional variable</param>
        /// <param name="displayName">Displayed text in the teststand gui for this optional variable </param>        
        public QTMParameter(ParameterIOType parameterType, string defaultValue, string lowerLimit, string upperLimit, string testList, string unit, string displayName = "")
        {
            // Seven arguments select this overload, so the seventh string is displayName.
            // Description needs eight.
            this.parameterType = parameterType;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;
            this.testList = testList;
            this.unit = unit;
            this.displayName = displayName;
        }

        /// <summary>
        /// Testplan Parameter Constructor
        /// </summary>
        /// <param name="parameterType">I/O type</param>
        /// <param name="defaultValue">Default value</param>
        /// <param name="lowerLimit">Lower Limit value</param>
        /// <param name="upperLimit">Upper Limit value</param>
        /// <param name="testList">Applicable test list for this parameter</param>
        /// <param name="displayName">Displayed text in the teststand gui for this optional variable </param>        
        public QTMParameter(ParameterIOType parameterType, string defaultValue, string lowerLimit, string upperLimit, string testList, string displayName = "")
        {
            // Six arguments select this overload, so the sixth string is displayName, not unit.
            // Unit needs seven.
            this.parameterType = parameterType;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;
            this.testList = testList;            
            this.displayName = displayName;
        }

        /// <summary>
        /// Testplan Parameter Constructor
        /// </summary>
        /// <param name="parameterType">I/O type</param>
        /// <param name="defaultValue">Default value</param>
        /// <param name="lowerLimit">Lower Limit value</param>
        /// <param name="upperLimit">Upper Limit value</param>       
        /// <param name="displayName">Displayed text in the teststand gui for this optional variable </param>        
        public QTMParameter(ParameterIOType parameterType, string defaultValue, string lowerLimit, string upperLimit, string displayName = "")
        {
            // This overload is reached only with five arguments. A four-argument call resolves to
            // the parentName overload instead.
            this.parameterType = parameterType;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;            
            this.displayName = displayName;
        }

        /// <summary>
        /// Testplan Parameter Constructor
        /// </summary>
        /// <param name="parameterType">I/O type</param>
        /// <param name="defaultValue">Default value</param>        
        /// <param name="displayName">Displayed text in the teststand gui for this optional variable </param>        
        public QTMParameter(ParameterIOType parameterType, string defaultValue, string displayName = "")
        {
            // Three arguments select this overload, so the third string is displayName. Four
            // arguments go to the parentName overload instead.
            this.parameterType = parameterType;
            this.defaultValue = defaultValue;            
            this.displayName = displayName;
        }

        /// <summary>
        /// Testplan Parameter Constructor
        /// </summary>
        /// <param name="parameterType">I/O type</param>       
        public QTMParameter(ParameterIOType parameterType)
        {
            // Only the IO type is set here. Every text field stays "" and DisplayHint stays
            // NORMAL.
            this.parameterType = parameterType;           
        }

        /// <summary>
        /// Testplan Parameter Constructor
        /// </summary>
        /// <param name="parameterType">I/O type</param>
        /// <param name="defaultValue">Default value</param>
        /// <param name="lowerLimit">Lower Limit value</param>
        /// <param name="upperLimit">Upper Limit value</param>
        /// <param name="testList">Applicable test list for this parameter</param>
        /// <param name="unit">Units of measure of the optional variable</param>
        /// <param name="description">Description of the variable</param>
        /// <param name="constraints">Constraints of the variable(RegExp)</param>
        /// <param name="displayHint"> </param>
        /// <param name="parentName"> </param>
        /// <param name="displayName">Displayed text in the teststand gui for this optional variable </param>
        public QTMParameter(ParameterIOType parameterType, string defaultValue, string lowerLimit, string upperLimit, string testList, string unit, string description, string constraints, DisplayHints displayHint, string parentName, string displayName = "")
        {
            // This is the only ParameterIOType-first overload that sets constraints, displayHint
            // and parentName together.
            this.parameterType = parameterType;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;
            this.testList = testList;
            this.unit = unit;
            this.description = description;
            this.constraints = constraints;
            this.displayHint = displayHint;
            this.parentName = parentName;
            this.displayName = displayName;
        }

        /// <summary>
        /// Testplan Parameter Constructor
        /// </summary>
        /// <param name="parameterType">I/O type</param>
        /// <param name="defaultValue">Default value</param>
        /// <param name="lowerLimit">Lower Limit value</param>
        /// <param name="upperLimit">Upper Limit value</param>
        /// <param name="testList">Applicable test list for this parameter</param>
        /// <param name="unit">Units of measure of the optional variable</param>
        /// <param name="description">Description of the variable</param> 
        /// <param name="parentName"> </param>
        /// <param name="displayName">Displayed text in the teststand gui for this optional variable </param>
        public QTMParameter(ParameterIOType parameterType, string defaultValue, string lowerLimit, string upperLimit, string testList, string unit, string description, string parentName, string displayName = "")
        {
            // Nine arguments select this overload: testList, unit, description, parentName and
            // displayName.
            this.parameterType = parameterType;
            this.defaultValue = defaultValue;
            this.lowerLimit = lowerLimit;
            this.upperLimit = upperLimit;
            this.testList = testList;
            this.unit = unit;
            this.description = description;            
            this.parentName = parentName;
            this.displayName = displayName;
        }
        
        /// <summary>
        /// Testplan Parameter Constructor
        /// </summary>
        /// <param name="parameterType">I/O type</param>
        /// <param name="defaultValue">Default value</param>    
        /// <param name="parentName"> </param>
        /// <param name="displayName">Displayed text in the teststand gui for this optional variable </param>        
        public QTMParameter(ParameterIOType parameterType, string defaultValue, string parentName, string displayName = "")
        {
            // Any call with the type plus three strings lands here, read as defaultValue,
            // parentName and displayName.
            this.parameterType = parameterType;
            this.defaultValue = defaultValue;
            this.parentName = parentName;
            this.displayName = displayName;
        }

        /// <summary>
        /// Testplan Parameter Constructor
        /// </summary>
        public QTMParameter()
        {           
        }
           
        //Properties        
        public string UnitOfMeasure
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// This is stored as text. Nothing here compiles it or checks it as a regular expression.
        /// </summary>
        public string Constraints
        {
            get
            {
                return constraints;
            }
            set
            {
                constraints = value;
            }
        }

        /// <summary>
        /// Whatever bits are assigned are kept unchecked, for example FILE | FILENAME_ONLY =
        /// 0x0005.
        /// </summary>
        public DisplayHints DisplayHint
        {
            get
            {
                return displayHint;
            }
            set
            {
                displayHint = value;
            }
        }

        public string DefaultValue
        {
            get
            {
                return defaultValue;
            }
            set
            {
                defaultValue = value;
            }
        }

        public ParameterIOType IOType
        {
            get
            {
                return parameterType;
            }
            set
            {
                parameterType = value;
            }
        }

        /// <summary>
        /// The limits and the default value are kept as strings. Nothing here parses them or checks
        /// that LowerLimit does not exceed UpperLimit.
        /// </summary>
        public string LowerLimit
        {
            get
            {
                return lowerLimit;
            }
            set
            {
                lowerLimit = value;
            }
        }

        public string UpperLimit
        {
            get
            {
                return upperLimit;
            }
            set
            {
                upperLimit = value;
            }
        }

        public string TestList
        {
            get
            {
                return testList;
            }
            set
            {
                testList = value;
            }
        }

        public int NumberOfElements
        {
            get
            {
                return numberOfElements;
            }
            set
            {
                numberOfElements = value;
            }
        }

        /// <summary>
        /// Parent Name
        /// </summary>
        public string ParentName
        {
            get
            {
                return parentName;
            }
            set
            {
                parentName = value;
            }
        }

        public bool IsEditableInTestPlan
        {
            get
            {
                return isEditableInTestPlan;
            }
            set
            {
                isEditableInTestPlan = value;
            }
        }

        /// <summary>
        /// This is false by default. No constructor sets it, so only a named property assignment
        /// changes it.
        /// </summary>
        public bool CanEditResultValue { get; set; }

    }
}
