/*
 * A DataMiner analysis node, reachable through COM by a fixed class id, that accepts no inputs and
 * hands execution to CNTKSupport. Edit shows the CNTK dialog on a copy of the parameters and
 * adopts the copy only when the dialog returns true, so cancelling changes nothing.
 * ExecuteModelBase builds a fresh CNTKSupport from the node's application on each run. It then
 * passes that object this node, the parameters and the DataMiner arguments.
 */
using AlreRen.DataMinerNodes.ViewModel;
#pragma warning disable 0618

using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.CNTK;
using AlreRen.DataMinerNodes.Model.CNTK;
using STATISTICA;
using STATISTICADataMiner;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.CNTK
{
    /// <summary>
    /// This GUID must match the CLSID property; ClassInterfaceType.None exposes the class to COM
    /// only through the interfaces it implements.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a0bd-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]

    public class CNTKGeneric : DataMinerModelBase, IModelUnitTesting, IDMNode
    {
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new ViewModel.CNTK.CNTKGeneric();
            }
        }

        public string CLSID
        {
            get
            {
                return "{c9e2a0bd-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 0; // No input accepted
        }

		protected override void Edit( out bool bChangesMade, out bool bOutputDatasetChanged )
		{
			bChangesMade = false;
			bOutputDatasetChanged = false;

			ViewModel.CNTK.CNTKGeneric vm = Parameters as ViewModel.CNTK.CNTKGeneric;
			// vm must not be null here, since CreateCopy is called on it without a check.
			ViewModel.CNTK.CNTKGeneric clonedVm = vm.CreateCopy() as ViewModel.CNTK.CNTKGeneric;

			clonedVm.WireCommands( this );

			View.CNTK.CNTKGeneric Dialog = new View.CNTK.CNTKGeneric();
			Dialog.DataContext = clonedVm;
			bool? returnCode = Dialog.ShowDialog( HWNDParent, this );

			if ( returnCode.HasValue && returnCode.Value )
			{
				Parameters = (ViewModel.CNTK.CNTKGeneric)Dialog.DataContext;
				bChangesMade = true;
				bOutputDatasetChanged = true;
			}
			else
			{
				bOutputDatasetChanged = false;
			}
		}

        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            CNTKSupport CNTK = new CNTKSupport(pThisNode.Application);
			// The as-cast hands ExecuteModel null when Parameters does not implement
			// ICNTKDefinitionGeneric.
			CNTK.ExecuteModel(this, Parameters as ViewModel.CNTK.ICNTKDefinitionGeneric , DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out ppOutputData);
        }
    }
}
