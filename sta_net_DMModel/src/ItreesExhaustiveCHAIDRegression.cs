using System.Runtime.InteropServices;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// This section Implements an exhaustive CHAID regression data mining model.
    /// ItreesExhaustiveCHAIDRegression is a data mining model derived from ITreesCHAIDRegressionBase.
    /// ItreesExhaustiveCHAIDRegression implements the interface IDMNode.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    [ComVisible(true)]
    [Guid("c9e2a350-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class ItreesExhaustiveCHAIDRegression : ITreesCHAIDRegressionBase, IModelUnitTesting, IDMNode, ITreeModel
    {
        /// <summary>
        /// Must match the Guid attribute on this class.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a350-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        #region ExecuteAnalysis or ExecuteSynthesis
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            #region Diagnostics
            /*The inputDescriptorArray is a VARIANT that is passed to ExecuteModelBase.  
            * Here we check its type.  Once this is done, we create an InputDescriptor
            * object, which gives us the data the user wants to build a
            * decision tree regression model on.  We call ExecuteModelBaseCHAIDRegression 
            * to do this.*/
            #endregion
            ppOutputData = null;

            // Anything other than an array, including null, ends the run with no output and no
            // error.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                return;
            }

            global::STATISTICA.InputDescriptor inputDescriptor = null;
            // Only a single input is used; with zero or several inputs the descriptor stays null
            // and is still passed on.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                inputDescriptor = (global::STATISTICA.InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));
            }

            // The 2 and 1 are the prediction method and tree analysis sent to the startup dialog
            // for this node.
            ExecuteModelBaseCHAIDRegression(DataMiner, pThisNode, pResultsDocs, out ppOutputData, inputDescriptor, 2, 1);

        }
        #endregion
    }
}
