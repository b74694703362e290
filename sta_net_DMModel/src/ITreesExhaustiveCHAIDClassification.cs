/*
 * COM-registered exhaustive CHAID classification node whose execution checks that its input is an
 * array, takes the descriptor only when exactly one is present, and passes it to the shared
 * classification routine with fixed prediction method and tree analysis codes.
 */
using System;
using System.Windows;

using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using STATISTICA;
using STATISTICADataMiner;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// iTrees exhaustive CHAID classification node
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a34f-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ITreesExhaustiveCHAIDClassification : ITreesCHAIDClassificationBase, IModelUnitTesting, IDMNode, ViewModel.ITreeModel
    {
        #region Properties

        /// <summary>
        /// Model Id
        /// </summary>
        public string CLSID
        {
            // Must match the Guid attribute on the class, braces added, for COM lookups to agree.
            get { return "{c9e2a34f-3d45-11d4-9ff4-00c04fa0d540}"; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Executes the model
        /// </summary>
        /// <param name="DataMiner">The IDMNodeHelper interface</param>
        /// <param name="pThisNode">The DataMinerNode</param>
        /// <param name="inputDescriptorArray">The InputDescriptor array</param>
        /// <param name="pResultsDocs">The StaDocCollection</param>
        /// <param name="ppOutputData">The Output data</param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // Assigned first so the out parameter is set on the early-return path as well.
            ppOutputData = null;

            // Validate our input
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
                return;

            // get an InputDescriptor
            var descriptors = (Array)inputDescriptorArray;
            InputDescriptor inputDescriptor = null;
            // Only a one-element array yields a descriptor; empty or multi-element arrays leave it
            // null, and null is still passed on.
            if (descriptors.Length == 1)
            {
                // Reads the element at the array's lower bound, so arrays that are not zero-based
                // are handled too.
                inputDescriptor = (InputDescriptor)descriptors.GetValue(descriptors.GetLowerBound(0));
            }

            // 2 and 0 are passed through as the predictionMethod and treeAnalysis arguments of the
            // shared routine.
            ExecuteModelBaseCHAIDClassification(DataMiner, pThisNode, pResultsDocs, out ppOutputData, inputDescriptor, 2, 0);
        }
        #endregion
    }
}
