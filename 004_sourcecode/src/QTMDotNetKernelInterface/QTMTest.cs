/*
 * Defines the attributes that mark test methods and the classes that hold them. QTMTest may appear
 * at most once on a method. It records whether the method counts as a test, its description and
 * error code, and whether it is a setup, teardown, manual or test-plan-addable step. QTMTestClass
 * carries no data and only tags a class. The constructors fill growing subsets of these fields,
 * and every property has a public setter, so any field can also be set by name where the attribute
 * is applied.
 */
using System;

namespace RALNOZA.QTMDotNetKernelInterface
{
    [System.AttributeUsage(AttributeTargets.Method)]
    public class QTMTest : Attribute
    {
        private bool isSetupTest;
        private bool isTearDownTest;
        private bool canAddToTestPlan;
        /// <summary>
        /// Text fields default to empty strings, so an attribute built without them reports ""
        /// rather than null.
        /// </summary>
        private string description = "";
        private string errorCode = "";
        private bool isManual;
        /// <summary>
        /// This starts true, so a bare [QTMTest] marks the method as a test; only an explicit
        /// false, passed to a constructor or set through IsQTMTest, opts it out.
        /// </summary>
        private bool isQTMTest = true;

        public QTMTest()
        {
        }
        public QTMTest(bool isQTMTest)
        {
            this.isQTMTest = isQTMTest;
        }
        /// <summary>
        /// A single string argument binds to this overload, not to the bool one, so [QTMTest("x")]
        /// leaves IsQTMTest true.
        /// </summary>
        public QTMTest(string description)
        {
            this.description = description;
        }
        public QTMTest(string description, string errorCode)
        {
            this.description = description;
            this.errorCode = errorCode;
        }
        public QTMTest(bool isQTMTest, string description)
        {
            this.isQTMTest = isQTMTest;
            this.description = description;
        }
        public QTMTest(bool isQTMTest, string description, string errorCode)
        {
            this.isQTMTest = isQTMTest;
            this.description = description;            
            this.errorCode = errorCode;
        }

        /// <summary>
        /// Flags not passed here, such as isManual, keep their default of false.
        /// </summary>
        public QTMTest(bool isQTMTest, string description, string errorCode, bool isSetupTest, bool isTearDownTest, bool canAddToTestPlan)
        {
            this.isQTMTest = isQTMTest;
            this.description = description;
            this.errorCode = errorCode;
            this.isSetupTest = isSetupTest;
            this.isTearDownTest = isTearDownTest;
            this.canAddToTestPlan = canAddToTestPlan;
        }

        public QTMTest(bool isQTMTest, string description, string errorCode, bool isSetupTest, bool isTearDownTest, bool canAddToTestPlan, bool isManual)
        {
            this.isQTMTest = isQTMTest;
            this.description = description;
            this.errorCode = errorCode;
            this.isSetupTest = isSetupTest;
            this.isTearDownTest = isTearDownTest;
            this.canAddToTestPlan = canAddToTestPlan;
            this.isManual = isManual;
        }    

        //Properties
        /// <summary>
        /// Specify if a Method is a qtm test.
        /// </summary>
        public bool IsQTMTest
        {
            get
            {
                return isQTMTest;
            }
            set
            {
                isQTMTest = value;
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

        public string ErrorCode
        {
            get
            {
                return errorCode;
            }
            set
            {
                errorCode = value;
            }
        }

        public bool IsSetupTest
        {
            get
            {
                return isSetupTest;
            }
            set
            {
                isSetupTest = value;
            }

        }

        public bool IsTearDownTest
        {
            get
            {
                return isTearDownTest;
            }
            set
            {
                isTearDownTest = value;
            }
        }

        public bool CanAddToTestPlan
        {
            get
            {
                return canAddToTestPlan;
            }
            set
            {
                canAddToTestPlan = value;
            }
        }

        public bool IsManual
        {
            get
            {
                return isManual;
            }
            set
            {
                isManual = value;
            }
        }
    }

    /// <summary>
    /// Identify classes which hold QTM tests
    /// </summary>
    [System.AttributeUsage(AttributeTargets.Class)]
    public class QTMTestClass : Attribute
    {
        /// <summary>
        /// Has no state; whether it is present on a class is the only information it gives.
        /// </summary>
        public QTMTestClass()
        {
        }
    }
}
