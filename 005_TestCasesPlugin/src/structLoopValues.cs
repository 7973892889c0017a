namespace RALNOZA.QTMInterface
{
    public struct structLoopValues
    {
        /// <summary>
        /// Name of the loop for displaying in results.
        /// </summary>
        public string sLoopName;

        /// <summary>
        /// Value of the iteration in string format.
        /// </summary>
        public string sLoopValue;

        /// <summary>
        /// True if the loop should be treated as part of a permuation(i.e. Tests belonging to the loop should be repeated during each iteration of the loop)
        /// </summary>
        public bool bPartOfScenario;

        /// <summary>
        /// Index of the row used for obtaining loop iteration value from Permutation Table.
        /// </summary>
        public int iRowIndex;

        /// <summary>
        /// Description of the row used for obtaining loop iteration value from Permutation Table.
        /// </summary>
        public string sDesc;

        /// <summary>
        /// Id of the ScenarioID to which the row belongs.
        /// </summary>
        public int ScenarioID;

        /// <summary>
        /// This flag is used to indicate if a loop belongs to a linked tree.
        /// </summary>
        public bool isLinkedTree;

        /// <summary>
        /// Indicates if an ssf variable belonging to a regular non inTree linked tree loop is to be treated as an Input Parameter.
        /// </summary>
        public bool isInputParameter;

    }
}
