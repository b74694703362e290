/*
 * Returns the class codes of the dependent variable so that the classification node's view model
 * can offer them. DependentVariableCodes does this only when classification analysis is selected:
 * it reads the structure of input dataset 1, maps the dependent variable names to indexes, and
 * fetches the codes of the first index found. Otherwise it returns null.
 */
namespace AlreRen.DataMinerNodes.Model.CNTK
{
    using System;
    using System.Runtime.InteropServices;

    using AlreRen.DataMinerNodes.ViewModel;
    using AlreRen.DataMinerNodes.ViewModel.CNTK;

    using STATISTICADataMiner;
    using STATISTICA;

    /// <summary>
    /// CNTK Classification Node
    /// </summary>
    [Guid("c9e2a294-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class CNTKClassification : CNTKBase, IModelUnitTesting, IDMNode, ICNTKCallsIntoCNTKModel
    {
        /// <summary>
        ///  CLSID (GUID) of node
        /// </summary>
        public string CLSID => "{c9e2a294-3d45-11d4-9ff4-00c04fa0d540}";

        /// <summary>
        /// Gets new specifications
        /// </summary>
        public override ViewModelMainBase NewParameters => new AlreRen.DataMinerNodes.ViewModel.CNTK.CNTKClassification();

        /// <summary>
        /// Gets view model
        /// </summary>
        public override DataMiningViewModelMainBase ViewModelForCNTK => (AlreRen.DataMinerNodes.ViewModel.CNTK.CNTKClassification)this.Parameters;

        /// <summary>
        /// Groups values by code
        /// </summary>
        /// <param name="val">Values</param>
        /// <param name="viewModelEventArgs">
        /// View model
        /// </param>
        /// <returns>Returns array of codes</returns>
        public string[] DependentVariableCodes(object val, ViewModelEventArgs viewModelEventArgs)
        {
            var parameters = viewModelEventArgs.Parameters as AlreRen.DataMinerNodes.ViewModel.CNTK.CNTKClassification;
            // Stays null, and is returned as null, when the analysis is not classification.
            string[] res = null;
            if (parameters.QuickSpecifications.IsClassificationAnalysis)
            {
                // Only filled because the call needs an out argument; its value is not used
                // afterwards.
                bool categoryOfVariableCanBeChanged = false;
                var inputDatasetStructure = this.DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out categoryOfVariableCanBeChanged);

                // An empty or null FirstVariableCode is passed as "*".
                var val2 = AlreRen.DataMinerNodes.Model.ModelBase.VariableCodesToArray(
                         this.DataMinerHelper,
                         this.ThisNodePtr,
                         1,
                         this.VariableNamesToVariableIndexes(parameters.DependentVariables, inputDatasetStructure, false)[0],
                         string.IsNullOrEmpty(parameters.QuickSpecifications.FirstVariableCode) ? "*" : parameters.QuickSpecifications.FirstVariableCode);

                if (val2 == null)
                {
                    throw new Exception("Unable to find codes for the variable.");
                }

                // A direct cast, so a result that is not a string array throws
                // InvalidCastException.
                res = (string[])val2;

                // A classification target needs at least two classes. For example, a variable with
                // a single code gives a one-element array and throws here.
                if (res == null || res.Length < 2)
                {
                    throw new Exception("Not enough codes selected.");
                }
            }

            return res;
        }
    }
}
