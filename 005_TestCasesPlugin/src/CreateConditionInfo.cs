using System;


namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Represents the parameters to create a condition in the test tree.
    /// </summary>
    public struct CreateConditionInfo
    {
        // - Name of the condition that you would like to create
        public string conditionName;
        // - Enum  Indicates how the condition is created (based on an  parameter value or test result)
        public ConditionBasedOn conditionBasedOn;
        // -Enum Indicates if the condition is to be created as precondition or post condition
        public TestConditionType conditionType;
        // - Test index for which the condition needs to be created.
        /// <remarks>
        /// This is valid for ConditionBasedOn as TestParameterValue or TestResult
        /// </remarks>
        public string testIndex;
        // - Test name for which the condition needs to be created.
        /// <remarks>
        /// This is valid for ConditionBasedOn as TestParameterValue or TestResult
        /// </remarks>
        public string testName;
        // - Parameter Name for which the condition needs to be created.
        /// <remarks>
        /// This is valid for ConditionBasedOn as TestParameterValue only.
        /// </remarks>
        public string paramName;
        // - Name of the global variable for which the condition needs to be created.
        /// <remarks>
        /// This is valid for ConditionBasedOn as GlobalVariable only.
        /// </remarks>
        public string globalVarName;
        // - Sign used to compare the test values. Example: '=', '<', '>'
        public ConditionSign conditionSign;
        // - Indicates the value type to which the condition will be checked.
        public ConditionValueType valueType;
        // - This is either a constant or name of the Global variable or test result  (Passed/Failed).
        public string value;
        // - Indicates the test result type (passed or failed) for a condition based on test result.
        public TestResultCondition testResult;
    }
}
