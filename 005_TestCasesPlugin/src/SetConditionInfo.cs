namespace RALNOZA.QTMInterface
{
    /// <summary>
    /// - Contains the condition checking information to which a test needs to be attached.
    /// </summary>
    public struct SetConditionInfo
    {
        // - Indicates the test index to which the condition needs to attach to.
        public string testIndex;
        // - Indicates whether the condition will be checked before the test is run (Pre Condition) or after the test is run(Post Condition).
        public TestConditionType conditionType;
        // - Name of the condition that created earlier. This is obtained from the call to CreateCondition
        public string formula;
        // - Indicates whether the test will run "Run Only If the Condition is Met" or "Skip the Test If the Condition is Met".
        public bool RunWhenConditionMet;
        // - Indicates the action to be taken once the condition was verified. 
        public PostConditionAction action;
        // - Indicates whether the condition will be verified or not.
        public bool conditionActive;
        // - This will create a Goto for the test identified by index provided.
        public string branchToTestName;
    }

    public enum SkipRunSequence
    {
        Never=0,
        Always=1,
        Pass=2,
        Fail=3,
        Locked=4,
        LinkedToAnotherDocument=5

    }
}
