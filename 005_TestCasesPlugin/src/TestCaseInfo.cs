using System;

namespace RALNOZA.QTMInterface
{
    public struct TestCaseInfo
    {
        public Int64 TestCaseRefID;
        /// <summary>
        /// TRUE => TestCases are from Approved TestPlan (Testplans are in Approved state for r20/r21)
        /// FALSE => TestCases are from Draft TestPlan
        /// </summary>
        public bool IsApprovedTestPlan;
        public string RealName;

        /// <summary>
        /// ExtendedDataType is used to extract TestCase information r20/r21
        /// This is returned only during Pass/Fail Results
        /// </summary>
        public Object ExtendedDataType;

        //Depricated 
        public Int64 TestCaseID; //Depricated - Value is not returned 
        public Int64 DisplayId;//Depricated - Value is not returned
        public string TestCaseName;//Depricated - Value is not returned
        public TestCaseTypes TestCaseType;//Depricated - Value is not returned
        public uint TestPlanVersion;//Depricated - Value is not returned
    }
}
