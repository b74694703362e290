/*
 * Holds the settings of a missing-data processing node as public fields with no behaviour of its
 * own. Every array starts null, every flag false and OutputVariables empty. The input list is kept
 * only as an array, while the output list has both a string and an array.
 */
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ProcessMissingDataObject
    {
        public string[] InputVariablesArray = null;
        //processing parameters
        public bool NonNumericAsMD = false;
        public bool WhiteSpaceAsMD = false;
        public bool UseCaseWeights = false;
        /// <summary>
        /// The global:: qualifier resolves STATISTICA from the root namespace, so an enclosing
        /// namespace cannot shadow it.
        /// </summary>
        public global::STATISTICA.MDRecodeAction[] RecodeAction = null;
        public string[] MDValue = null;
        public string[] RecodeValue = null;
        public double[] Frequency = null;
        public int[] MDCount = null;
        public bool RemoveFlaggedVariable = false;
        //output parameters
        public string[] OutputVariablesArray = null;
        public SelectionCondition SelectionConditions = new SelectionCondition();
        public bool CreateNewSpreadsheet = false;
        public bool CopyFormatting = false;
        public string OutputVariables = "";
    }
}
