/*
 * Implements a COM-visible DataMiner analysis node that compares models. The node accepts any
 * number of inputs, needs none, and reports an output dataset. Edit lets the user change a copy of
 * the node's parameter view model in a modal dialog and keeps that copy only if the dialog returns
 * true. CanAddConnection decides whether a prospective parent may attach. It rejects model
 * providers outright. It wraps data sources and dataset-producing nodes as
 * IModelComparisonFunctionBase, then compares their dependent variable with the one found for this
 * node. Execution is handed entirely to ModelsSupport.ExecuteModelComparisonNode.
 */
using System;
using System.Windows;

using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.Model.Nodes.Deployment;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules
{
    /// <summary>
    /// The Guid here must stay identical to the string returned by CLSID, since both identify the
    /// same COM class.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a524-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ModelComparison :
        RapidDeploymentBase, 
        IModelUnitTesting,
        STATISTICADataMiner.IDMNode, STATISTICADataMiner.IConsumeModel
    {
        /// <summary>
        /// Hides the base property with a typed view: the getter casts base._Parameters, so a null
        /// store yields null, while a store of another view model type throws InvalidCastException.
        /// </summary>
        private new AlreRen.DataMinerNodes.ViewModel.Nodes.ModelComparison Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.ModelComparison)base._Parameters; }
            set { _Parameters = value; }
        }

        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
        }
        public string CLSID
        {
            get { return "{c9e2a524-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Each read builds a fresh default view model rather than returning the stored parameters.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.ModelComparison(); }
        }
        public override bool HasOutputDataset
        {
            get { return true; }
        }

        /// <summary>
        /// No upper limit on inputs; CanAddConnection also passes this value as the search limit to
        /// GetDataSourceParent.
        /// </summary>
        public override int GetMaxNumberOfInputs(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            return int.MaxValue;
        }
        protected override bool CheckForInputDescriptorOnEdit
        {
            get { return false; }
        }

        public override bool RequiresInput(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            return false;
        }
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bOutputDatasetChanged = false;
            bChangesMade = false;

            // Edits go to a copy so that cancelling the dialog leaves the stored parameters
            // untouched; when none are stored yet, the defaults built here are edited instead.
            var ParametersCopy = new AlreRen.DataMinerNodes.ViewModel.Nodes.ModelComparison();
            if (this.Parameters != null)
            {
                ParametersCopy = (AlreRen.DataMinerNodes.ViewModel.Nodes.ModelComparison)this.Parameters.CreateCopy();
            }
            // Commands are wired to this node before the view is shown so that dialog actions can
            // reach it.
            ParametersCopy.WireCommands(this);

            var view = new AlreRen.DataMinerNodes.View.Nodes.Modules.ModelComparison();
            view.DataContext = ParametersCopy;
            bool? r = view.ShowDialog(this.HWNDParent, this);
            // ShowDialog returns a nullable bool; only an explicit true commits, and null or false
            // leaves both out flags false.
            if (r.HasValue && r.Value)
            {
                // The DataContext is the edited copy assigned above, which now replaces the node's
                // parameters.
                this.Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.ModelComparison)view.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }

            return;
        }

        //////////////////////////////////////////////////////////////////////////////////////////////////////

        #region Processing of connection

        /// <summary>
        /// Returns Yes/No/MaybeLater to indicate whether pOther can connect to this node.
        /// </summary>
        public override STATISTICADataMiner.DMNodeCanConnectResult CanAddConnection(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, STATISTICADataMiner.DMNodeAddConnectionType Type, STATISTICADataMiner.DataMinerNode pOther)
        {
            // scDMDoDefault leaves the decision to the host; it is returned unchanged for any
            // connection type other than adding a parent, and for a null pOther.
            STATISTICADataMiner.DMNodeCanConnectResult Result = STATISTICADataMiner.DMNodeCanConnectResult.scDMDoDefault;

            if ((Type == STATISTICADataMiner.DMNodeAddConnectionType.scDMAddParent) && (pOther != null))
            {
                STATISTICADataMiner.IDMNode DMN_Other = null;
                try
                {
                    // A COMException is read as pOther not being a custom DMNode, which sends it
                    // to the built-in node type switch below.
                    DMN_Other = DataMiner.GetDMNode(pOther);
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    DMN_Other = null;
                }
                STATISTICADataMiner.IProvideModel PM_Other = null;
                if (DMN_Other != null)
                {
                    try
                    {
                        if (DMN_Other is STATISTICADataMiner.IProvideModel)
                        {
                            PM_Other = (STATISTICADataMiner.IProvideModel)DMN_Other;
                        }
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                        PM_Other = null;
                    }
                }

                STATISTICADataMiner.DataMinerNode pParent = null;
                try
                {
                    // A null pParent means this node is not yet fed by a data source; if a parent
                    // exists, no branch below sets a wrapper and the default result stands.
                    pParent = DataMiner.GetDataSourceParent(pThisNode, GetMaxNumberOfInputs(DataMiner, pThisNode));
                }
                catch (Exception)
                {
                    pParent = null;
                }

                IModelComparisonFunctionBase otherModelComparisonNodeInterface = null;
                if (PM_Other != null)
                {
                    // A node that provides a model is refused as a parent, which also skips the
                    // dependent variable check.
                    Result = STATISTICADataMiner.DMNodeCanConnectResult.scDMNo;
                }
                else if (DMN_Other != null && pParent == null)
                {
                    // Not yet connected and other node is a DMNode (so could be a modelviewer or other?)
                    if (DMN_Other.HasOutputDataset)
                    {
                        // Only nodes that output a dataset are considered; those not already
                        // implementing the comparison interface are wrapped, and a failing wrapper
                        // constructor leaves the default result.
                        if (!(DMN_Other is IModelComparisonFunctionBase))
                        {
                            try
                            {
                                otherModelComparisonNodeInterface = new DataSourceDeploymentModelComparison(pOther);
                            }
                            catch
                            {
                                otherModelComparisonNodeInterface = null;
                            }
                        }
                        else
                        {
                            otherModelComparisonNodeInterface = DMN_Other as IModelComparisonFunctionBase;
                        }
                    }
                }
                else if (DMN_Other == null && pParent == null)
                {
                    // Built-in nodes of the listed spreadsheet and in-place database types are
                    // wrapped for the dependent variable check; any other built-in type is
                    // accepted outright.
                    switch (pOther.Type)
                    {
                        case STATISTICADataMiner.DMNodeType.scDMInputSpreadsheetNode:
                        case STATISTICADataMiner.DMNodeType.scDMExcelInputNode:
                        case STATISTICADataMiner.DMNodeType.scDMResultSpreadsheetNode:
                        case STATISTICADataMiner.DMNodeType.scDMResultInputSpreadsheetNode:
                        case STATISTICADataMiner.DMNodeType.scDMInPlaceDBNode:
                            try
                            {
                                otherModelComparisonNodeInterface = new DataSourceDeploymentModelComparison(pOther);
                            }
                            catch
                            {
                                otherModelComparisonNodeInterface = null;
                            }
                            break;
                        default:
                            Result = STATISTICADataMiner.DMNodeCanConnectResult.scDMYes;
                            break;
                    }
                }

                // Decision table for a wrapped candidate: other variable null gives Yes; otherwise
                // this node not connected to a model provider gives No, this variable null gives
                // No, equal names give No, and different names give Yes.
                if (Result != STATISTICADataMiner.DMNodeCanConnectResult.scDMNo &&
                    otherModelComparisonNodeInterface != null)
                {
                    bool IsThisNodeConnectedToOtherNodes = false;
                    string ThisNodeDependentVariable = DependentVariableName(DataMiner, pThisNode, out IsThisNodeConnectedToOtherNodes);

                    bool IsOtherNodeConnectedToOtherNodes = false;
                    string OtherNodeDependentVariable = otherModelComparisonNodeInterface.DependentVariableName(DataMiner, pOther, out IsOtherNodeConnectedToOtherNodes);

                    if (OtherNodeDependentVariable != null)
                    {
                        if (!IsThisNodeConnectedToOtherNodes)
                        {
                            Result = STATISTICADataMiner.DMNodeCanConnectResult.scDMNo;
                        }
                        else if (ThisNodeDependentVariable != null)
                        {
                            // string.Equals is ordinal and case-sensitive, so "Y" against "Y"
                            // gives scDMNo while "Y" against "y" gives scDMYes.
                            if (ThisNodeDependentVariable.Equals(OtherNodeDependentVariable))
                            {
                                Result = STATISTICADataMiner.DMNodeCanConnectResult.scDMNo;
                            }
                            else
                            {
                                Result = STATISTICADataMiner.DMNodeCanConnectResult.scDMYes;
                            }
                        }
                        else
                        {
                            Result = STATISTICADataMiner.DMNodeCanConnectResult.scDMNo;
                        }
                    }
                    else
                    {
                        // Nothing is connected to the other node!
                        Result = STATISTICADataMiner.DMNodeCanConnectResult.scDMYes;
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Returns the dependent variable shared by the models reachable from pThisNode, or null if
        /// none is found or any exception occurs.
        /// </summary>
        private string DependentVariableName(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, out bool IsNodeConnectedToOtherNodes)
        {
            // The flag starts true and turns false only when the lookup reports that no model
            // provider is connected; an exception leaves it at whatever value it had reached.
            IsNodeConnectedToOtherNodes = true;
            try
            {
                AnalysisModelsSupport.ErrorCodes ErrCode = AnalysisModelsSupport.ErrorCodes.None;
                IModelComparisonFunctionBase[] aMCNDs = ModelsSupport.ModelNamesDependentPair(DataMiner, pThisNode, out ErrCode);
                if (ErrCode == AnalysisModelsSupport.ErrorCodes.NoModelProviderConnected)
                {
                    IsNodeConnectedToOtherNodes = false;
                }

                // The name is derived from the collected model and dependent variable pairs, so an
                // empty pair array can still produce null here.
                return ModelsSupport.DependentVariableName(aMCNDs);
            }
            catch (Exception)
            {
            }
            return null;
        }

        #endregion

        //////////////////////////////////////////////////////////////////////////////////////////////////////

        #region Processing

        public override void ExecuteModelBase(
            STATISTICADataMiner.IDMNodeHelper DataMiner,
            STATISTICADataMiner.DataMinerNode pThisNode,
            object inputDescriptorArray, // System.Object ByRef
            StaDocCollection pResultsDocs,
            out InputDescriptor ppOutputData)
        {
            // All processing, including the output dataset and result documents, is performed by
            // the shared support routine, which receives this node as the caller.
            ModelsSupport.ExecuteModelComparisonNode(this, DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out ppOutputData);

            return;
        }

        #endregion
    }
}
