/*
 * Turns weight-of-evidence project models from parent nodes into results for the node's input
 * data. GetModels gathers every parent's WoE model, along with the parent node's name, and feeds
 * both Edit and ExecuteModelBase. Edit first checks that input data and at least one model exist
 * before it opens the dialog. ExecuteModelBase runs one WoEAnalysis per model and routes each
 * resulting workbook out under a per-model name. The connection checks admit WoE model providers
 * and data sources as parents.
 */
using AlreRen.DataMinerNodes.View.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE;
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model
{
	/// <summary>
	/// This GUID must stay equal to the string returned by CLSID, which repeats it in braces.
	/// </summary>
	[Guid("c9e2a353-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class WoEDeployment : ModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, STATISTICADataMiner.IConsumeModel
	{
		#region ABSTRACT PROPERTIES
		public string CLSID
		{
			get { return "{c9e2a353-3d45-11d4-9ff4-00c04fa0d540}"; }
		}
		#endregion

		#region PROPERTIES
		/// <summary>
		/// The node offers no dataset to child nodes; its results leave as workbooks routed in
		/// ExecuteModelBase.
		/// </summary>
		public bool HasOutputDataset
		{
			get { return false; }
		}
		public STATISTICADataMiner.DMNodeType NodeType
		{
			get { return STATISTICADataMiner.DMNodeType.scDMAnalysisNode; }
		}
		public STATISTICADataMiner.DMNodePlacement Placement
		{
			get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
		}
		#endregion

		#region VARIABLES
		private new AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEDeployment Parameters
		{
			get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEDeployment)_Parameters; }
			set { _Parameters = value; }
		}
		public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
		{
			get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEDeployment(); }
		}
		protected override bool CheckForInputDescriptorOnEdit { get { return false; } }
		#endregion

		#region ADD/REPLACE CONNECTION
		/// <summary>
		/// Only new parents are judged; children get the default. A WoE model provider is always
		/// accepted. Otherwise, while no data-source parent exists yet, a DataMiner node is
		/// accepted if it has an output dataset, and a non-DataMiner node only if it is one of the
		/// listed data-source types. In all other cases the default result is returned.
		/// </summary>
		public override STATISTICADataMiner.DMNodeCanConnectResult CanAddConnection(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, STATISTICADataMiner.DMNodeAddConnectionType Type, STATISTICADataMiner.DataMinerNode pOther)
		{
			STATISTICADataMiner.DMNodeCanConnectResult LRes = STATISTICADataMiner.DMNodeCanConnectResult.scDMDoDefault;
			if (Type == STATISTICADataMiner.DMNodeAddConnectionType.scDMAddParent && pOther != null)
			{
				STATISTICADataMiner.IDMNode LOtherNode = null;
				try { LOtherNode = DataMiner.GetDMNode(pOther); }
				catch (COMException) { LOtherNode = null; }
				STATISTICADataMiner.IProvideModel LOtherModelProvider = null;
				// The type test and cast run inside a try, so a COM failure here just leaves the
				// other node counted as no model provider.
				if (LOtherNode != null) try { if (LOtherNode is STATISTICADataMiner.IProvideModel) LOtherModelProvider = (STATISTICADataMiner.IProvideModel)LOtherNode; } catch (COMException) { LOtherModelProvider = null; }
				STATISTICADataMiner.DataMinerNode LDNode = null;
				// Any exception is read as "no data-source parent yet", which is what lets data
				// nodes connect.
				try { LDNode = DataMiner.GetDataSourceParent(pThisNode, GetMaxNumberOfInputs(DataMiner, pThisNode)); }
				catch (Exception) { LDNode = null; }
				if (LOtherModelProvider != null && LOtherModelProvider.GetModelType() == STATISTICADataMiner.DMModelType.scDMModelTypeWoEProject)
					LRes = STATISTICADataMiner.DMNodeCanConnectResult.scDMYes;
				else if (LOtherNode != null && LDNode == null)
					LRes = LOtherNode.HasOutputDataset ? STATISTICADataMiner.DMNodeCanConnectResult.scDMYes : STATISTICADataMiner.DMNodeCanConnectResult.scDMNo;
				else if (LOtherNode == null && LDNode == null)
				{
					// The listed data-source types return scDMYes at once, so the fall-through to
					// scDMNo below is reached only by other types.
					switch (pOther.Type)
					{
						case STATISTICADataMiner.DMNodeType.scDMInputSpreadsheetNode:
						case STATISTICADataMiner.DMNodeType.scDMInPlaceDBNode:
						case STATISTICADataMiner.DMNodeType.scDMResultInputSpreadsheetNode:
						case STATISTICADataMiner.DMNodeType.scDMExcelInputNode:
						case STATISTICADataMiner.DMNodeType.scDMResultSpreadsheetNode:
							LRes = STATISTICADataMiner.DMNodeCanConnectResult.scDMYes;
							return LRes;
					}
					LRes = STATISTICADataMiner.DMNodeCanConnectResult.scDMNo;
				}
			}
			return LRes;
		}

		public override STATISTICADataMiner.DMNodeCanConnectResult CanReplaceConnection(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, STATISTICADataMiner.DMNodeReplaceConnectionType Type, STATISTICADataMiner.DataMinerNode pOld, STATISTICADataMiner.DataMinerNode pNew)
		{
			// A replacement is judged as if the new node were being added in the same direction.
			return CanAddConnection(DataMiner, pThisNode, Type == STATISTICADataMiner.DMNodeReplaceConnectionType.scDMReplaceParent ? STATISTICADataMiner.DMNodeAddConnectionType.scDMAddParent : STATISTICADataMiner.DMNodeAddConnectionType.scDMAddChild, pNew);
		}

		/// <summary>
		/// Returns the WoE models from the model providers and fills names with the matching node
		/// names; a provider with no matching node in the parent's node collection gets a null
		/// name. Returns null when the providers are not an array, are empty, or include no WoE
		/// model.
		/// </summary>
		protected System.Collections.ArrayList GetModels(STATISTICADataMiner.IDMNodeHelper pDataMiner, STATISTICADataMiner.DataMinerNode pThisNode, out System.Collections.ArrayList names)
		{
			names = null;
			object LModelProviders = pDataMiner.GetModelProviders(pThisNode);
			// The providers come back as an untyped object, so the code checks for an array before
			// casting it to object[].
			if (LModelProviders.GetType().BaseType == typeof(Array))
			{
				object[] Arr = (object[])LModelProviders;
				if (Arr == null || Arr.Length == 0) { return null; }
				System.Collections.ArrayList Models = new System.Collections.ArrayList();
				names = new System.Collections.ArrayList();
				for (int i = Arr.GetLowerBound(0); i <= Arr.GetUpperBound(0); i++)
				{
					STATISTICADataMiner.IProvideModel MyModel = (STATISTICADataMiner.IProvideModel)Arr.GetValue(i);
					if (MyModel.GetModelType() == STATISTICADataMiner.DMModelType.scDMModelTypeWoEProject)
					{
						Models.Add(MyModel.GetModel());
						bool found = false;
						foreach (STATISTICADataMiner.DataMinerNode c in pThisNode.Parent.get_Nodes(STATISTICADataMiner.DMNodeType.scDMAllNodeTypes))
						{
							if (c.IDMNode == MyModel)
							{
								names.Add(c.Name); found = true;
							}
						}
						if (!found)
							names.Add(null);
					}
				}
				if (Models.Count > 0)
					return Models;
			}
			return null;
		}

		public override bool SupportsByGroup()
		{
			return false;
		}
		#endregion

		#region EDIT
		protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			bOutputDatasetChanged = false;
			bChangesMade = false;
			ViewModel.Nodes.Modules.WoE.WoEDeployment viewModel = new ViewModel.Nodes.Modules.WoE.WoEDeployment();
			if (Parameters != null)
			{
				// Editing a copy means that cancelling the dialog leaves the stored Parameters
				// untouched.
				viewModel = (ViewModel.Nodes.Modules.WoE.WoEDeployment)Parameters.CreateCopy();
			}
			viewModel.WireCommands(this);

			bool bOutputChanged = false;
			// The dialog opens only when the input structure and at least one WoE model are
			// available; otherwise an exception is thrown first.
			if (DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bOutputChanged) == null)
			{
				throw new COMException(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
			}
			System.Collections.ArrayList names = null;
			if (GetModels(DataMinerHelper, ThisNodePtr, out names) == null)
			{
				throw new Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_WOE_NOMODELS);
			}

			View.Nodes.Modules.WoE.WoEDeployment LView = new View.Nodes.Modules.WoE.WoEDeployment
			{
				DataContext = viewModel
			};

			// ShowDialog returns a nullable bool, so only an explicit true stores the edited view
			// model and flags both changes.
			if (LView.ShowDialog(HWNDParent, this) == true)
			{
				Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEDeployment)LView.DataContext;
				bChangesMade = true;
				bOutputDatasetChanged = true;
			}
		}
		#endregion

		#region EXECUTE
		/// <summary>
		/// Each model gets a fresh WoEAnalysis built only from that model's Specifications.
		/// ppOutputData is overwritten on each pass, so it ends up holding the last model's value.
		/// </summary>
		public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
		{
			ppOutputData = null;
			System.Collections.ArrayList names = null;
			System.Collections.ArrayList Models = GetModels(DataMiner, pThisNode, out names);
			if (Models == null)
			{
				throw new Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_WOE_NOMODELS);
			}
			int idx = 0;
			// Every item in Models is cast to WoEModel when it is taken from the list.
			foreach (AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.WoE.WoEModel m in Models)
			{
				WoEAnalysis LWoE = new WoEAnalysis();
				ViewModel.Nodes.Modules.WoE.DMWoEViewModel LParameters = new ViewModel.Nodes.Modules.WoE.DMWoEViewModel();
				LParameters.Specifications = m.Specifications;
				LWoE.SetParameters(LParameters);
				global::STATISTICA._Workbook book = null;
				LWoE.ExecuteModel(DataMiner, pThisNode, inputDescriptorArray, out ppOutputData, this, out book);
				idx++;
				if (book != null)
				{
					// idx moves forward for every model, so each model reads its own entry in
					// names.
					string name = (string)names[idx - 1];
					// A model that implements IModel is named by its own NodeName, which replaces
					// the parent node's name.
					if (m is ViewModel.IModel)
					{
						name = (m as AlreRen.DataMinerNodes.ViewModel.IModel).NodeName;
					}
					pThisNode.RouteOutput2(book, name, true);
				}
			}
		}
		#endregion

		#region CAN CONSUME MODEL
		/// <summary>
		/// Accepts only a non-null model of the WoE project type.
		/// </summary>
		public bool CanConsumeModel(STATISTICADataMiner.IDMNodeHelper pDataMiner, STATISTICADataMiner.DataMinerNode pThisNode, STATISTICADataMiner.DMModelType ModelType, object model)
		{
			if (model != null)
			{
				if (ModelType == STATISTICADataMiner.DMModelType.scDMModelTypeWoEProject)
				{
					return true;
				}
			}
			return false;
		}
		#endregion
	}
}
