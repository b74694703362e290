/*
 * Decides which nodes may be linked to a rapid-deployment analysis node and which models it
 * accepts. CanAddConnection judges only child connections: a node that provides a model is
 * accepted, while other nodes are judged by their output dataset or, if they cannot be resolved,
 * by their spreadsheet-like type, but only while this node has no data-source parent yet.
 * CanReplaceConnection reuses that check for the new node, and CanConsumeModel accepts PMML models
 * that the deployment support matches to this node.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Xml.XPath;

using STATISTICADataMiner;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DICTIONARYLib;

using AlreRen.DataMinerNodes.View.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.Model.Support;

namespace AlreRen.DataMinerNodes.Model
{
    public abstract class RapidDeploymentBase : ModelBase
    {
        /// <summary>
        /// Builds a new support instance on every access, so no state is kept between calls.
        /// </summary>
        protected static AlreRen.DataMinerNodes.Model.Nodes.Deployment.AnalysisModelsSupport ModelsSupport => new Nodes.Deployment.AnalysisModelsSupport();

        public virtual bool HasOutputDataset => false;

        public override DMNodeCanConnectResult CanAddConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeAddConnectionType Type, DataMinerNode pOther)
        {
            // Any connection type other than adding a child, or a null other node, leaves the
            // host's default decision.
            DMNodeCanConnectResult result = DMNodeCanConnectResult.scDMDoDefault;
            if (Type == DMNodeAddConnectionType.scDMAddChild)
            {
                if (pOther != null)
                {
                    //STATISTICADataMiner SPSSIBMLibrary/EntryPointInfo may throw COMException
                    //when accessing DataMiner.GetDMNode which might be a STATWarpDrive node (e.g. OpenWarpDrive.PublishDataMiner).
                    IDMNode pOtherDM = null;
                    // A COM failure while resolving the other node is treated as an unresolved
                    // node, which sends it to the type-based check below.
                    try
                    {
                        pOtherDM = DataMiner.GetDMNode(pOther);
                    }
                    catch (COMException)
                    {
                        pOtherDM = null;
                    }
                    //STATISTICADataMiner SPSSIBMLibrary/EntryPointInfo may throw COMException
                    //casting STATWarpDrive pOtherDM to IProvideModel.
                    IProvideModel modelProvider = null;
                    if (pOtherDM != null)
                    {
                        // The type test itself can raise a COM error for some nodes, so it gets
                        // its own guard; a failure means the node is not treated as a model
                        // provider.
                        try
                        {
                            if (pOtherDM is IProvideModel)
                            {
                                modelProvider = pOtherDM as IProvideModel;
                            }
                        }
                        catch (COMException)
                        {
                            modelProvider = null;
                        }
                    }
                    //STATIOLib may throw ArguementException
                    //when accessing DataMiner.GetDataSourceParent before data source is connected.
                    DataMinerNode dataSrcPrnt = null;
                    // Any failure here is taken to mean no data source is connected yet, which
                    // keeps the two branches below that need a null parent reachable.
                    try
                    {
                        dataSrcPrnt = DataMiner.GetDataSourceParent(pThisNode, GetMaxNumberOfInputs(DataMiner, pThisNode));
                    }
                    catch (System.Exception)
                    {
                        dataSrcPrnt = null;
                    }
                    // Checked first, so a model provider is accepted even when this node already
                    // has a data-source parent; in that case any other node falls through and the
                    // default result stays.
                    if (modelProvider != null)
                    {
                        result = DMNodeCanConnectResult.scDMYes;
                    }
                    else if (pOtherDM != null && dataSrcPrnt == null)
                    {
                        result = pOtherDM.HasOutputDataset ? DMNodeCanConnectResult.scDMYes : DMNodeCanConnectResult.scDMNo;
                    }
                    else if (pOtherDM == null && dataSrcPrnt == null)
                    {
                        // Example: an Excel input node that the helper cannot resolve, with no
                        // data source connected yet, gives scDMYes; a node of any other type gives
                        // scDMNo.
                        switch (pOther.Type)
                        {
                            case DMNodeType.scDMInputSpreadsheetNode:
                            case DMNodeType.scDMResultSpreadsheetNode:
                            case DMNodeType.scDMResultInputSpreadsheetNode:
                            case DMNodeType.scDMSubsetNode:
                            case DMNodeType.scDMExcelInputNode:
                                result = DMNodeCanConnectResult.scDMYes;
                                break;
                            default:
                                result = DMNodeCanConnectResult.scDMNo;
                                break;
                        }
                    }
                }
            }

            return result;
        }

        public override DMNodeCanConnectResult CanReplaceConnection(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMNodeReplaceConnectionType Type, DataMinerNode pOld, DataMinerNode pNew)
        {
            // Only the new node is checked; a parent replacement maps to adding a parent, which
            // CanAddConnection answers with the default.
            return CanAddConnection(DataMiner, pThisNode, Type == DMNodeReplaceConnectionType.scDMReplaceParent ? DMNodeAddConnectionType.scDMAddParent : DMNodeAddConnectionType.scDMAddChild, pNew);
        }

        /// <summary>
        /// Only PMML models are accepted, and only when the deployment support matches the model to
        /// this node.
        /// </summary>
        public virtual bool CanConsumeModel(IDMNodeHelper DataMiner, DataMinerNode pThisNode, DMModelType type, object model)
        {
            return type == DMModelType.scDMModelTypePMML && ModelsSupport.IsNewNodeMatch(DataMiner, pThisNode, model);
        }

        /// <summary>
        /// Defaults to an analysis node; derived classes may override it.
        /// </summary>
        public virtual DMNodeType NodeType
        {
            get
            {
                return DMNodeType.scDMAnalysisNode;
            }
        }
    }
}
