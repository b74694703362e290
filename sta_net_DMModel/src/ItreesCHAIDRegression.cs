using System;
using System.Runtime.InteropServices;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.Model
{
    [Guid("c9e2a0fc-3d45-11d4-9ff4-00c04fa0d540")] // corresponds to CLSID
    [ClassInterface(ClassInterfaceType.None)] // important for not to reorder methods, so that executable object won't reference to wrong member
    [ComVisible(true)]    // nécessaire pour l'exposition à COM
    public class ItreesCHAIDRegression : ITreesCHAIDRegressionBase, IModelUnitTesting, IDMNode, ITreeModel
    {

        /// <summary>
        /// Must stay identical to the Guid attribute above, with braces, so the node and its COM
        /// class match.
        /// </summary>
        public new string CLSID
        {
            get { return "{c9e2a0fc-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            //Check if the input dataset has any variables...if not warn user.
            bool is_auto = false;
            // Slot 1 is the single input dataset this node reads.
            InputSpreadsheet fieldsSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out is_auto);
            // A null structure means the input could not be read, which falls through to the
            // generic error below.
            if (fieldsSpreadsheet != null)
            {
                // An input with no variables would leave nothing to select, so the dialog is never
                // opened.
                if (fieldsSpreadsheet.NumberOfVariables == 0)
                {
                    ShowErrorMessage(ErrorMessages.WARNING_ADVANCEDCHAIDREGRESSION_EmptyInputVarList);
                    return;
                }
                base.event_SelectVariables(sender, e);
                return;
            }
            ShowErrorMessage(ErrorMessages.ERROR_UNABLETOPROCEED);
            return;
        }


        // Verify if data is compatible with model and execute it
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Null or non-array input produces no run and a null output descriptor.
            if ((inputDescriptorArray is Array) && ((Array)inputDescriptorArray).GetType().BaseType == typeof(Array))
            {
                InputDescriptor input_1 = null;
                // Any count other than one passes a null input_1 to the base routine.
                if (((Array)inputDescriptorArray).Length == 1) //1 input
                    input_1 = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
                // Differs from the classification node only in the last argument, 1 instead of 0.
                ExecuteModelBaseCHAIDRegression(DataMiner, pThisNode, pResultsDocs, out ppOutputData, input_1, 1, 1);
            }
        }



    }
}
