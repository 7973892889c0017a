namespace RALNOZA.QTMInterface
{
    public class LoopInfo
    {
        public int Count;

        /// <summary>
        /// None=Loop through the tests only once
        /// Forever=Tests will loop forever
        /// Countdown = Test will loop the number of times in count.
        /// ParameterValue=Test will loop until condition is met
        /// </summary>
        public LoopTypes LoopType;

        public bool IsTestIndex;
        public string FolderName = "";
        public string TestName = "";
        public string ParameterName = "";
        public string ParameterValue = "";

        /// <summary>
        /// Loop Name specified in LoopInfo
        /// </summary>
        public string LoopName = "";

        /// <summary>
        /// Loop Name specified for a Intree linked tree
        /// </summary>
        public string InFolderName = "";

        public LoopInfo() { }
        public LoopInfo(string folderName, int count,
                        string paramName, string paramValue, LoopTypes loopType)
        {
            FolderName = folderName;
            Count = count;
            ParameterName = paramName;
            ParameterValue = paramValue;
            LoopType = loopType;
        }

        public LoopInfo(string folderName, int count, string paramName, string paramValue, LoopTypes loopType, string loopName)
        {
            FolderName = folderName;
            Count = count;
            ParameterName = paramName;
            ParameterValue = paramValue;
            LoopType = loopType;
            LoopName = loopName;
        }

        public LoopInfo(string folderName, int count, string testName, string paramName, string paramValue, LoopTypes loopType, string loopName)
        {
            FolderName = folderName;
            TestName = testName;
            Count = count;
            ParameterName = paramName;
            ParameterValue = paramValue;
            LoopType = loopType;
            LoopName = loopName;
        }
    }
}
