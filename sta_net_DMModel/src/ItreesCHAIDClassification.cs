using System;
using System.Runtime.InteropServices;
using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.Model
{
    [Guid("c9e2a103-3d45-11d4-9ff4-00c04fa0d540")] // corresponds to CLSID
    [ClassInterface(ClassInterfaceType.None)] // important for not to reorder methods, so that executable object won't reference to wrong member
    [ComVisible(true)]    // nécessaire pour l'exposition à COM
    public class ItreesCHAIDClassification : ITreesCHAIDClassificationBase, IModelUnitTesting, IDMNode, ITreeModel
    {

        /// <summary>
        /// The string must match the Guid attribute on the class, braces added, or the node and its
        /// COM registration disagree.
        /// </summary>
        public new string CLSID
        {
            get { return "{c9e2a103-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        // Verify if data is compatible with model and execute it
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {

            ppOutputData = null;

            // Only a SAFEARRAY marshalled as a plain Array passes; a null or non-array input
            // leaves the output null and runs nothing.
            if ((inputDescriptorArray is Array) && ((Array)inputDescriptorArray).GetType().BaseType == typeof(Array))
            {
                InputDescriptor input_1 = null;
                // With zero or several inputs, input_1 stays null and the base routine still runs
                // with it.
                if (((Array)inputDescriptorArray).Length == 1) //1 input
                    input_1 = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
                ExecuteModelBaseCHAIDClassification(DataMiner, pThisNode, pResultsDocs, out ppOutputData, input_1, 1, 0);
            }

        }



    }
}
