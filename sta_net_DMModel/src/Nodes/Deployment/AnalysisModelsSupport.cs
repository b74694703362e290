/*
 * Collects the models and data sources wired into a model-comparison node, scores each one and
 * picks the best model. NodesConnected reads the parent nodes. NodesWithModelDeployment groups and
 * filters them with a bit flag, and its array overload puts them back in discovery order for
 * ExecuteModelComparisonNode. That method gets quality statistics for each entry, tags every
 * result row with its source and merges the rows into one spreadsheet. It then scans a chosen
 * criterion column and passes the winning model's PMML to CreatePMMLNode. Smaller public helpers
 * answer connection questions for the view models; the lookup methods report failures through
 * ErrorCodes out values, while the execution path throws exceptions.
 */
using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Nodes.Modules;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using System;
using System.Collections.Generic;
using System.Reflection;
using ModelComparisonParameters = AlreRen.DataMinerNodes.ViewModel.Nodes.ModelComparison;

namespace AlreRen.DataMinerNodes.Model.Nodes.Deployment
{
    /// <summary>
    /// Support class that exposes the <see cref="IModelForModelComparison"/> methods to the
    /// .NET view models, creation and execution nodes. 
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public class AnalysisModelsSupport
    {
        /// <summary>
        /// Get the ErrorCode error message. 
        /// </summary>
        /// <param name="code"> The error code</param>
        /// <returns>The error message corresponding to the error code.</returns>
        public static string ErrorMessage(ErrorCodes code)
        {
            // Maps an error code to a localized message. NoModelConsumerConnected and
            // NoNodeConnected share one message, and ErrorFromPMMLContainerGetPMMLCall gets the
            // generic comparison message. None and any unlisted value fall through to the null at
            // the end, so an exception built from the result carries no text for them.
            switch (code)
            {
                case ErrorCodes.NoModelProviderConnected:
                    {
                        return Support.ErrorMessages.ERROR_RAPIDDEPLOYMENT_NoModelProvider;
                    }
                case ErrorCodes.NoPMMLFound:
                    {
                        return Support.ErrorMessages.ERROR_PMMLCONTAINER_NoPmmlFound;
                    }
                case ErrorCodes.DifferentModelTypesFound:
                    {
                        return Support.ErrorMessages.ERROR_ModelComparison_DifferentModelTypesFound;
                    }
                case ErrorCodes.NoModelConsumerConnected:
                case ErrorCodes.NoNodeConnected:
                    {
                        return Support.ErrorMessages.ERROR_ModelComparison_NoNodeConnected;
                    }
                case ErrorCodes.ErrorFromPMMLContainerGetPMMLCall:
                    {
                        return Support.ErrorMessages.ERROR_ModelComparison_GenericError;
                    }
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Internal class to hold mapping between a object of <see cref="IModelComparisonFunctionBase"/>
        /// and the workspace node from which it is obtained. 
        /// </summary>
        private class NodeAndInterface
        {
            public NodeAndInterface(IModelComparisonFunctionBase model,  DataMinerNode node, int seq)
            {
                ModelComparisonFunctionBase = model;
                Node = node;
                Sequence = seq;
            }
            public IModelComparisonFunctionBase ModelComparisonFunctionBase { get; set; }
            public DataMinerNode Node { get; set; }
            /// <summary>
            /// Discovery index assigned by NodesWithModelDeployment. Entries found in one run get
            /// 0, 1, 2 and so on with no gaps, and the array overload uses the value as the slot
            /// that restores the order the nodes were found in.
            /// </summary>
            public int Sequence { get; set; }
        }

        #region implementation of IModelForModelComparison

        /// <summary>
        /// Error codes Enumeration
        /// </summary>
        public enum ErrorCodes : int
        {
            /// <summary>
            /// No error
            /// </summary>
            None = 0,

            /// <summary>
            /// When parent node do not exists
            /// </summary>
            NoModelProviderConnected = 2,

            /// <summary>
            /// When PMML in the parent node does not exists
            /// </summary>
            NoPMMLFound = 3,

            /// <summary>
            /// When PMMLContainer.get_PMML is  called and if 
            /// Data file specified on P MML Container Node was not found.
            /// </summary>
            ErrorFromPMMLContainerGetPMMLCall = 4,

            /// <summary>
            /// No Consumer models Link.
            /// </summary>
            NoModelConsumerConnected = 5,

            /// <summary>
            /// No models linked
            /// </summary>
            NoNodeConnected = 6,

            /// <summary>
            /// Error stating found different model types
            /// </summary>
            DifferentModelTypesFound = 7,
        }

        /// <summary>
        /// Bit flags that choose which parent nodes NodesWithModelDeployment keeps; they combine
        /// with OR, so Consumer | Provider is 3. All is zero and is tested by equality rather than
        /// by a bit, and it keeps every kind. Data keeps spreadsheet inputs and analysis nodes that
        /// are not comparison functions.
        /// </summary>
        private enum NodesWithModelDeploymentFlag: int
        {
            /// <summary>
            /// Return all the nodes
            /// </summary>
            All =  0,
            /// <summary>
            /// Return only the Consumer nodes
            /// </summary>
            Consumer = 0x01,
            /// <summary>
            /// Return only the Provider Nodes
            /// </summary>
            Provider = 0x02,
            /// <summary>
            /// Return only the Data Nodes
            /// </summary>
            Data = 0x04
        }


        /// <summary>
        /// Turns a provider object into a comparable model. A string is taken as PMML text and
        /// wrapped, an object that already implements IModelForModelComparison is returned as it
        /// is, and a PMMLContainer view model is wrapped through a container wrapper. Null gives
        /// NoPMMLFound. Any other type returns null while error stays None, so callers must check
        /// the result as well as the code.
        /// </summary>
        private IModelForModelComparison ModelPMML(int flag, IDMNodeHelper pDataMiner, DataMinerNode pThisNode, Object pModelProvider, out ErrorCodes error)
        {
            error = ErrorCodes.None;
            if (pModelProvider == null)
            {
                error = ErrorCodes.NoPMMLFound;
                return null;
            }

            IModelForModelComparison returnobj = null;
            if (pModelProvider is string)
            {
                ModelPMMLNameDetail nameDetail = new ModelPMMLNameDetail();
                ((ModelPMMLNameDetailBase)nameDetail).PMML = pModelProvider as string;
                returnobj = new ModelForModelComparison(nameDetail);
            }
            else if (pModelProvider is IModelForModelComparison)
            {
                returnobj = pModelProvider as IModelForModelComparison;
            }
            else if (pModelProvider is ViewModel.Nodes.PMMLContainer)
            {
                returnobj = new ModelForModelComparison(new ModelPMMLContainerWrapper() { PMMLContainer = pModelProvider as ViewModel.Nodes.PMMLContainer });
            }
            return returnobj;
        }

        /// <summary>
        /// Get all the models from models connected to <see cref="AlreRen.DataMinerNodes.ViewModel.Nodes.ModelComparison"/> node. 
        /// </summary>
        /// <param name="pDataMiner"> The IDMNodeHelper class object.</param>
        /// <param name="pThisNode"> The node class object.</param>
        /// <param name="flag"> Path suggestion </param>
        /// <param name="error"> The error code.</param>
        /// <returns> The list of <see cref="IModelForModelComparison"></see> object.</returns>
        public IModelForModelComparison[] ModelsWithProviderNode(IDMNodeHelper pDataMiner, DataMinerNode pThisNode, int flag, out ErrorCodes error)
        {
            IModelForModelComparison[] modelObjects = null;
            Object models = pDataMiner.GetModelProviders(pThisNode);
            // Failure is the default here; only finding at least one comparable provider below
            // resets the code to None.
            error = ErrorCodes.NoModelProviderConnected;           

            // Every array type has Array as its direct base type, and the cast to object[] then
            // relies on the elements being reference types. A null or non-array result skips
            // everything and returns null with the default error.
            if (models != null && models.GetType().BaseType == typeof(Array))
            {
                object[] modelArr = (object[])models;
                if (modelArr == null || modelArr.Length == 0)
                {
                    error = ErrorCodes.NoModelProviderConnected;
                    return null;
                }
                List<IModelForModelComparison> pmmlArray = new List<IModelForModelComparison>();

                // Walks the array by its own bounds. Each element must implement IProvideModel or
                // the cast throws. Providers that do not also implement IModelForModelComparison
                // are skipped without error, so three providers of which one is comparable give a
                // one-element result.
                for (int valuesIdx = modelArr.GetLowerBound(0); valuesIdx <= modelArr.GetUpperBound(0); valuesIdx++)
                {
                    IProvideModel provideModel = (IProvideModel)modelArr.GetValue(valuesIdx);

                    if (provideModel is IModelForModelComparison)
                    {
                        pmmlArray.Add(provideModel as IModelForModelComparison);
                    }
                }
                // Providers that are connected but not comparable still end as null with
                // NoModelProviderConnected, the same outcome as having no providers at all.
                if (pmmlArray.Count > 0)
                {
                    modelObjects = pmmlArray.ToArray();
                    error = ErrorCodes.None;
                }
            }
            return modelObjects;
        }

        /// <summary>
        /// Check if the model is a new node no match
        /// </summary>
        /// <param name="pDMHelper"> Node helper instance.</param>
        /// <param name="pThisNode">This node instance.</param>
        /// <param name="model"> Node details instance </param>
        /// <returns> Returns true if check the condition else returns false</returns>
        public bool IsNewNodeMatch(IDMNodeHelper pDMHelper, DataMinerNode pThisNode, Object model)
        {
            IModelForModelComparison newmodel=null;           
            // Discards the resolved model, because these callers only need the yes-or-no answer.
            return IsNewNodeMatch(pDMHelper, pThisNode, model, out newmodel);
        }

        /// <summary>
        /// Check if the model is a new node no match
        /// </summary>
        /// <param name="pDMHelper"> Node helper instance.</param>
        /// <param name="pThisNode">This node instance.</param>
        /// <param name="model"> Node details instance </param>
        /// <param name="newmodel"> New Model details</param>
        /// <returns> Returns true if check the condition else returns false</returns>
        private bool IsNewNodeMatch(IDMNodeHelper pDMHelper, DataMinerNode pThisNode, Object model, out IModelForModelComparison newmodel)
        {
            ErrorCodes error = ErrorCodes.None;
            // Resolves the candidate provider first. When it cannot be turned into a comparable
            // model, the method answers false without looking at the existing links.
            newmodel = ModelPMML(2, pDMHelper, pThisNode, model, out error);
            if (error == ErrorCodes.None && newmodel != null)
            {
                ErrorCodes newerror = ErrorCodes.None;
                IModelForModelComparison[] models = ModelsWithProviderNode(pDMHelper, pThisNode, 2, out newerror);
                // With no comparable provider linked yet, any candidate that resolved is accepted,
                // so the first model connected always matches.
                if (newerror == ErrorCodes.NoModelProviderConnected)
                {
                    if(models == null || models.Length == 0)
                    {
                        return true;
                    }
                }
                if (models != null && models.Length != 0)
                {
                    bool isconnected = false;
                    // Compares the candidate's dependent variable with the one reported by the
                    // first linked provider only. The match is an ordinal, case-sensitive string
                    // comparison, so "Y" and "y" differ, and a missing name on either side gives
                    // false.
                    string actual = newmodel.ModelData.DependentVariableName;
                    string linked = models[0].DependentVariableName(pDMHelper, pThisNode, out isconnected);
                    if (actual == null || linked == null)
                    {
                        return false;
                    }
                    return actual.Equals(linked);
                }
            }
            return false;
        }
        /// <summary>
        /// Get the Model Names for the model
        /// </summary>
        /// <param name="pDataMiner"> Node helper instance.</param>
        /// <param name="pThisNode">This node instance.</param>
        /// <returns> Returns the Model names</returns>
        public string[] GetModelNames(IDMNodeHelper pDataMiner, DataMinerNode pThisNode)
        {
            // Lists the names of the directly connected comparable providers in the order the
            // helper returned them. The result is null when none are found.
            ErrorCodes errors = ErrorCodes.None;
            IModelForModelComparison[] IModel = ModelsWithProviderNode(pDataMiner, pThisNode, 0, out errors);
            if (errors ==ErrorCodes.None && IModel != null && IModel.Length>0)
            {
                String[] ModelNames = new String[IModel.Length];
                for (int i = 0; i < IModel.Length; i++)
                {
                    ModelNames[i] = IModel[i].ModelData.Name;
                }
                return ModelNames;
            }
            return null;
        }

        /// <summary>
        /// Get the list of nodes connected to the node instance
        /// </summary>
        /// <param name="pDMHelper">Node helper instance.</param>
        /// <param name="pThisNode">This nonde instance</param>
        /// <param name="error">The error</param>
        /// <returns>List of nodes</returns>
        public DataMinerNode[] ConsumerNodes(IDMNodeHelper pDMHelper, DataMinerNode pThisNode, out ErrorCodes error)
        {
            Dictionary<DMNodeType, List<NodeAndInterface>> modelnodes = null;
            // Asks for consumers only. Spreadsheet inputs and non-comparison analysis nodes are
            // filtered out, so every kept entry is an analysis node that implements both the
            // comparison interface and IConsumeModel.
            NodesWithModelDeployment(pDMHelper, pThisNode, out modelnodes, out error,(int)NodesWithModelDeploymentFlag.Consumer);
            if (error != ErrorCodes.None)
            {
                return null;
            }
            // A null or empty dictionary here means parents exist but none is a consumer, which is
            // reported apart from having no parents at all.
            if (modelnodes == null || modelnodes.Count <= 0)
            {
                error = ErrorCodes.NoModelConsumerConnected;
                return null;
            }
            List<DataMinerNode> returnvalue = new List<DataMinerNode>();
            // Every consumer entry is filed under the analysis-node key, so this one list holds
            // all of them in discovery order.
            foreach (NodeAndInterface q in modelnodes[DMNodeType.scDMAnalysisNode])
            {
                returnvalue.Add(q.Node);
            }
            return returnvalue.ToArray();
        }

        /// <summary>
        /// Add Model node.
        /// </summary>
        /// <param name="type">Type of the node</param>
        /// <param name="toadd">'NodeAndInterface' instance</param>
        /// <param name="oModelNodes">Model nodes list</param>
        private void AddModelNode(DMNodeType type, NodeAndInterface toadd, ref Dictionary<DMNodeType, List<NodeAndInterface>> oModelNodes)
        {
            // Creates the dictionary on first use, which is why it is passed by reference. Each
            // node type gets its own list, and entries keep the order they were added in.
            if (oModelNodes == null)
            {
                oModelNodes = new Dictionary<DMNodeType, List<NodeAndInterface>>();
            }
            if (!oModelNodes.ContainsKey(type))
            {
                oModelNodes.Add(type, new List<NodeAndInterface>());
            }
            oModelNodes[type].Add(toadd);
        }
        /// <summary>
        /// Check if the node has model deployment
        /// </summary>
        /// <param name="pDMHelper">Node helper instance.</param>
        /// <param name="pThisNode">This node instance.</param>
        /// <param name="oModels">Out 'NodeAndInterface' instance.</param>
        /// <param name="error">Error codes.</param>
        private void NodesWithModelDeployment(IDMNodeHelper pDMHelper, DataMinerNode pThisNode, out NodeAndInterface[] oModels, out ErrorCodes error, int iNodesWithModelDeploymentFlag = (int)NodesWithModelDeploymentFlag.All)
        {
            error = ErrorCodes.None;
            oModels = null;
            Dictionary<DMNodeType, List<NodeAndInterface>> modelnodes = null;
            // Wraps the dictionary overload and flattens its per-type lists back into one array
            // ordered by sequence. For example, a spreadsheet found as 0 and two analysis nodes
            // found as 1 and 2 give an array of length 3 in that order, whatever order the
            // dictionary lists its keys in.
            NodesWithModelDeployment(pDMHelper, pThisNode, out modelnodes, out error, iNodesWithModelDeploymentFlag);
            if (error != ErrorCodes.None) { return; }
            int sequence = 0;
            // Sums the list sizes to size the array, counting a null list as zero. Because
            // sequence numbers run from zero without gaps, every index fits.
            foreach (KeyValuePair<DMNodeType, List<NodeAndInterface>> kvp in modelnodes)
            {
                sequence += kvp.Value != null ? kvp.Value.Count : 0;
            }
            oModels = new NodeAndInterface[sequence];
            foreach (KeyValuePair<DMNodeType, List<NodeAndInterface>> kvp in modelnodes)
            {
                foreach (NodeAndInterface ni in kvp.Value)
                {
                    oModels[ni.Sequence] = ni;
                }
            }
        }


        /// <summary>
        /// Get the list of nodes which has model deployment.
        /// </summary>
        /// <param name="pDMHelper">Node helper instance.</param>
        /// <param name="pThisNode">This node instance.</param>
        /// <param name="oModelNodes">'NodeAndInterface' instance out variable.</param>
        /// <param name="error">Error codes.</param>
        /// <param name="iNodesWithModelDeploymentFlag">Defualt value of 0.</param>
        private void NodesWithModelDeployment(IDMNodeHelper pDMHelper, DataMinerNode pThisNode, out Dictionary<DMNodeType, List<NodeAndInterface>> oModelNodes, out ErrorCodes error, int iNodesWithModelDeploymentFlag = (int)NodesWithModelDeploymentFlag.All)
        {
            // Builds the typed lists from the parent nodes. The sequence counter runs across all
            // types and advances only when an entry is actually added.
            error = ErrorCodes.None;
            oModelNodes = null;
            Dictionary<DMNodeType, List<DataMinerNode>> conectedNodeDict = null;
            NodesConnected(pDMHelper, pThisNode, out conectedNodeDict, out error);
            if (error != ErrorCodes.None) { return; }

            if (conectedNodeDict == null)
            {
                error = ErrorCodes.NoNodeConnected;
                return;
            }
            int sequence = 0;
            #region Getting list of connected nodes
            foreach (KeyValuePair<DMNodeType, List<DataMinerNode>> kvp in conectedNodeDict)
            {
                // Only spreadsheet inputs and analysis nodes are considered; parents of any other
                // type fall through the switch and are dropped.
                switch (kvp.Key)
                {
                    #region Type: Data
                    // Spreadsheet inputs count as data sources and are kept only for All or when
                    // the Data bit is set. With Consumer alone (1), the test 1 & 4 gives 0 and
                    // they are skipped.
                    case DMNodeType.scDMInputSpreadsheetNode:
                        {
                            if (iNodesWithModelDeploymentFlag == (int)NodesWithModelDeploymentFlag.All || ((iNodesWithModelDeploymentFlag & (int)NodesWithModelDeploymentFlag.Data) == (int)NodesWithModelDeploymentFlag.Data))
                            {
                                foreach (DataMinerNode node in kvp.Value)
                                {
                                    // A data source is built only for nodes that hold a document.
                                    // If its constructor throws, the exception is swallowed and
                                    // the node is left out. The counter does not advance, because
                                    // the increment on the next line runs only after construction
                                    // succeeds.
                                    if (node.Document != null)
                                    {
                                        try
                                        {
                                            DataSourceDeploymentModelComparison oDSDSModelComp = new DataSourceDeploymentModelComparison(node);
                                            AddModelNode(kvp.Key, new NodeAndInterface(oDSDSModelComp, node, sequence++), ref oModelNodes);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                break;
                            }
                            break;
                        }
                    #endregion
                    #region Type: Model Comparison

                    case DMNodeType.scDMAnalysisNode:
                        {
                            foreach (DataMinerNode node in kvp.Value)
                            {
                                // Analysis nodes are judged by the object behind IDMNode; nodes
                                // without one are ignored.
                                object comparisonObject = node.IDMNode;
                                if (comparisonObject != null)
                                {
                                    if (comparisonObject is IModelComparisonFunctionBase)
                                    {
                                        // Comparison functions are kept for All, or when a
                                        // requested role bit matches an interface they implement:
                                        // Consumer needs IConsumeModel and Provider needs
                                        // IProvideModel. A node implementing both is kept by
                                        // either flag.
                                        if (iNodesWithModelDeploymentFlag == (int)NodesWithModelDeploymentFlag.All || ((iNodesWithModelDeploymentFlag & (int)NodesWithModelDeploymentFlag.Consumer) == (int)NodesWithModelDeploymentFlag.Consumer && comparisonObject is IConsumeModel)
                                            || ((iNodesWithModelDeploymentFlag & (int)NodesWithModelDeploymentFlag.Provider) == (int)NodesWithModelDeploymentFlag.Provider && comparisonObject is IProvideModel))
                                        {
                                            AddModelNode(kvp.Key, new NodeAndInterface(comparisonObject as IModelComparisonFunctionBase, node, sequence++), ref oModelNodes);
                                        }
                                    }
                                    else if (iNodesWithModelDeploymentFlag == (int)NodesWithModelDeploymentFlag.All || (iNodesWithModelDeploymentFlag & (int)NodesWithModelDeploymentFlag.Data) == (int)NodesWithModelDeploymentFlag.Data)
                                    {
                                        // An analysis node that is not a comparison function is
                                        // handled like a spreadsheet input. With All or the Data
                                        // bit, it becomes a data source if it has a document, and
                                        // construction failures are swallowed the same way.
                                        if (node.Document != null)
                                        {
                                            try
                                            {
                                                DataSourceDeploymentModelComparison oDSDSModelComp = new DataSourceDeploymentModelComparison(node);
                                                AddModelNode(kvp.Key, new NodeAndInterface(oDSDSModelComp, node, sequence++), ref oModelNodes);
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    #endregion
                }
                #endregion
            }
        }

        /// <summary>
        /// Add a node to list of connected nodes
        /// </summary>
        /// <param name="type">Type of the node.</param>
        /// <param name="node">Node instance.</param>
        /// <param name="arrNodes">'type' and 'node' key-value pair held by 'Dictionary'.</param>
        private void AddNode(DMNodeType type, DataMinerNode node, ref Dictionary<DMNodeType, List<DataMinerNode>> arrNodes)
        {
            // Same lazy grouping as AddModelNode, here for raw parent nodes keyed by the type each
            // node reports.
            if (arrNodes == null)
            {
                arrNodes = new Dictionary<DMNodeType, List<DataMinerNode>>();
            }
            if (!arrNodes.ContainsKey(type))
            {
                arrNodes.Add(type, new List<DataMinerNode>());
            }
            arrNodes[type].Add(node);
        }

        /// <summary>
        /// Get the list of parent node.
        /// </summary>
        /// <param name="pDMHelper">Node helper instance.</param>
        /// <param name="pThisNode">This node instance.</param>
        /// <param name="arrNodes">'type' and 'node' key-value pair held by 'Dictionary'.</param>
        /// <param name="error">Error codes.</param>
        private void NodesConnected(IDMNodeHelper pDMHelper, DataMinerNode pThisNode, out Dictionary<DMNodeType, List<DataMinerNode>> arrNodes, out ErrorCodes error)
        {
            arrNodes = null;
            error = ErrorCodes.None;
            // Get all nodes is ParentNodes
            STATISTICADataMiner.DataMinerNodes connectedNodes = pThisNode.get_ParentNodes(DMNodeType.scDMAllNodeTypes);

            // Only direct parents are read, across every node type. No parents yields
            // NoNodeConnected with a null dictionary; otherwise each parent is filed under its own
            // type.
            if (connectedNodes == null || connectedNodes.Count <= 0)
            {
                error = ErrorCodes.NoNodeConnected;
                return;
            }

            foreach (DataMinerNode node in connectedNodes)
            {
                AddNode(node.Type, node, ref arrNodes);
            }
        }
        #region ModelComparison, ModelData and ModelUsedForScoring IModelProvider


        /// <summary>
        /// Get the route where Model Comparison provides data to Deployment Pmml node
        /// </summary>
        /// <param name="pDMHelper">Node helper instance.</param>
        /// <param name="pThisNode">This node instance.</param>
        /// <param name="error">error code</param>
        private IModelForModelComparison[] ModelsWithConsumerNodes(IDMNodeHelper pDMHelper, DataMinerNode pThisNode, out ErrorCodes error)
        {
            // Follows the two-hop route: first the consumer nodes attached to this node, then the
            // comparable providers attached to each consumer. The out error starts with the result
            // of the consumer lookup.
            DataMinerNode[] consumerNodes = ConsumerNodes(pDMHelper, pThisNode, out error);
            if (error == ErrorCodes.NoModelConsumerConnected)
            {
                return null;
            }
            // Any other failure from the consumer lookup also leaves the array null, and its error
            // code is passed through unchanged.
            if (consumerNodes == null)
            {
                return null;
            }
            List<IModelForModelComparison> modelsList = null;
            foreach (DataMinerNode consumerNode in consumerNodes)
            {
                ErrorCodes newerror;
                // Each consumer is queried as the node itself, so only that consumer's providers
                // are collected. A consumer without comparable providers is skipped and does not
                // stop the others.
                IModelForModelComparison[] model = ModelsWithProviderNode(pDMHelper, consumerNode, (int)NodesWithModelDeploymentFlag.Provider, out newerror);
                if (newerror != ErrorCodes.None) { continue; }
                if (modelsList == null) { modelsList = new List<IModelForModelComparison>(); }
                if (model != null && model.Length > 0)
                {
                    error = newerror;
                    modelsList.AddRange(model);
                }
            }
            // One consumer with providers is enough for a non-null result. Models of all consumers
            // are joined in consumer order, so consumers with two and one providers give three
            // entries. If none had any, NoPMMLFound is reported.
            if (modelsList != null)
            {
                return modelsList.ToArray();
            }
            error = ErrorCodes.NoPMMLFound;
            return null;
        }

        /// <summary>
        /// Get the model names and dependant.
        /// </summary>
        /// <param name="pDMHelper">Node helper instance.</param>
        /// <param name="pThisNode">This node instance.</param>
        /// <param name="error">Error code</param>
        /// <returns> List of <see cref="IModelComparisonFunctionBase"/></returns>
        public IModelComparisonFunctionBase[] ModelNamesDependentPair(IDMNodeHelper pDMHelper, DataMinerNode pThisNode, out ErrorCodes error)
        {
            // Combines two sources: models reached through consumer nodes come first, then models
            // from providers linked directly to this node.
            var newerror = ErrorCodes.None;
            List<IModelComparisonFunctionBase> modelset = new List<IModelComparisonFunctionBase>();

            IModelComparisonFunctionBase[] models = ModelsWithConsumerNodes(pDMHelper, pThisNode, out newerror);
            if (newerror == ErrorCodes.None && models != null && models.Length > 0)
            {
                modelset.AddRange(models);
            }

            IModelComparisonFunctionBase[] providernodemodel = null;
            var providererror = ErrorCodes.None;
            providernodemodel = ModelsWithProviderNode(pDMHelper, pThisNode, (int)NodesWithModelDeploymentFlag.Provider, out providererror);
            if (providererror == ErrorCodes.None && providernodemodel.Length > 0)
            {
                modelset.AddRange(providernodemodel);
            }

            // Succeeds if either route found models, even when the other failed. For example, no
            // consumers but two direct providers returns those two models with None.
            if (newerror == ErrorCodes.None || providererror == ErrorCodes.None)
            {
                error = ErrorCodes.None;
                return modelset.ToArray();
            }
            // When both routes fail, the direct-provider lookup has reported
            // NoModelProviderConnected, so the combined failure comes back as NoNodeConnected with
            // a null array.
            if (newerror == ErrorCodes.NoModelConsumerConnected || providererror == ErrorCodes.NoModelProviderConnected)
            {
                error = ErrorCodes.NoNodeConnected;
            }
            else
            {
                error = newerror != ErrorCodes.None ? newerror : providererror != ErrorCodes.None ? providererror : ErrorCodes.NoPMMLFound;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Get the dependant variable name.
        /// </summary>
        /// <param name="values">Instance of <see cref="IModelComparisonFunctionBase"/></param>
        /// <returns> The dependant variable name</returns>
        public string DependentVariableName(IModelComparisonFunctionBase[] values)
        {
            try
            {
                // Only the first element is read. A null or empty array, a first element of
                // another type, or any exception while reading gives null.
                if (values != null && values.Length > 0 && values[0] is IModelForModelComparison)
                {
                    return (values[0] as IModelForModelComparison).ModelData.DependentVariableName;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }


        /// <summary>
        /// Get dataset input descriptor
        /// </summary>
        /// <param name="dhelper">Node helper instance</param>
        /// <param name="pNode">Node instance</param>
        /// <returns>Input descriptor</returns>
        public object InputDescriptorArray(IDMNodeHelper dhelper, DataMinerNode pNode)
        {
            bool isconnected = false;
            // Returns a one-element object array holding the dataset descriptor only when the
            // helper reports the input as connected; otherwise it returns null.
            InputDescriptor dataset = dhelper.GetInputDatasetStructure(pNode,(int)DataSourceDeploymentModelComparison.InputType.Dataset, out isconnected);
            if (isconnected)
            {
                return new object[] { dataset};
            }
            return null;
        }

        /// <summary>
        /// Get the Classification or Regression statistics node data and write into array of 'output'
        /// </summary>
        /// <param name="DataMiner">Node helper instance</param>
        /// <param name="pNode">Node instance</param>
        /// <param name="predictionSpreadsheet">Spreadsheet instance</param>
        /// <param name="observerdcolname">Column name of the Classification or Regression statisitcs data</param>
        /// <param name="predictioncols">Column names of the Classification or Regression statisitcs data</param>
        /// <param name="models">'IModelComparisonFunctionBase' array class object</param>
        /// <param name="type">Model type</param>
        /// <param name="modelQuality">Output Spreadsheet instance</param>
        /// <param name="outcolnamesnonlocalized">Column names of the 'modelQuality' spreadsheet</param>
        /// <returns>Success 0 or Error.</returns>
        public int QualityStats(IDMNodeHelper DataMiner, DataMinerNode pNode, InputSpreadsheet predictionSpreadsheet, string observerdcolname, string[] predictioncols, IModelComparisonFunctionBase[] models, EnumModelType type, out Spreadsheet modelQuality, out object outcolnamesnonlocalized)
        {
            modelQuality = null;
            // Both the prediction spreadsheet and a non-empty model list are required; otherwise
            // an exception with no message is thrown.
            if (predictionSpreadsheet == null)
            {
                throw new Exception();
            }
            if (models == null || models.Length == 0)
            {
                throw new Exception();
            }

            // The support call takes every argument by reference as object, so each value is first
            // boxed into a local.
            object spreadsheet = predictionSpreadsheet;
            object modelnamenode = "";
            object modelnamecols = predictioncols;
            object podinputcolname = Resource.ModelComparison_OutputStats_Header;

            object dependednColName = observerdcolname;
            object predictednColName = "";
            object additionalArguments = "";
            // The calculation flag is 2 for classification and 1 otherwise, so Auto is computed as
            // regression here. The PMML-based QualityStats overload treats Auto the other way, as
            // classification.
            int calcflag = (type == EnumModelType.Classification) ? 2 : 1;
            outcolnamesnonlocalized = null;
            object errorDesc = null;
            bool isfirst = true;
            // The foreach casts each element to IModelForModelComparison, and each must have model
            // data. Names are joined with " | ", so models A, B and C give "A | B | C". The
            // dependent column starts as the observed column passed in and is replaced by each
            // model's dependent variable in turn, so the last readable one decides; read failures
            // are ignored.
            foreach (IModelForModelComparison oneModel in models)
            {
                if (oneModel.ModelData == null)
                {
                    throw new Exception(Support.ErrorMessages.ERROR_ModelComparison_ModelNotHaveData);
                }
                modelnamenode += string.Format("{0}{1}", isfirst == true ? "" : " | ", oneModel.ModelData.Name);
                try
                {
                    dependednColName = oneModel.ModelData.DependentVariableName;
                }
                catch { }
                isfirst = false;
            }
            object resultObj = null;
            int rc = SupportFunctions.ModelQualityFromPredictions(
                ref spreadsheet,
                ref resultObj,
                ref modelnamenode,
                ref podinputcolname,
                ref dependednColName,
                ref modelnamecols,
                ref predictednColName,
                ref additionalArguments,
                ref calcflag,
                ref outcolnamesnonlocalized,
                ref errorDesc);

            // Zero means success and yields the result spreadsheet. A nonzero code with a
            // description throws that text, while a nonzero code with no description is returned
            // with modelQuality left null.
            if (rc == 0)
            {
                modelQuality = resultObj as Spreadsheet;
                return rc;
            }
            else if (!string.IsNullOrEmpty((String)errorDesc))
            {
                throw new Exception((String)errorDesc);
            }
            return rc;
        }

        /// <summary>
        /// Get the dependent variable name.
        /// </summary>
        /// <param name="DataMiner">Node helper insatnce</param>
        /// <param name="pThisNode">Node instance</param>
        /// <param name="IsNodeConnectedToOtherNodes">Out if the node is connected to other node instance</param>
        /// <returns>The dependent variable name</returns>
        public string DependentVariableName(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool IsNodeConnectedToOtherNodes)
        {
            // Assumes the node is connected unless the provider lookup finds nothing comparable.
            // The flag is therefore false also when providers exist but none implements
            // IModelForModelComparison. The name returned is that of the first provider model, and
            // any exception gives null.
            IsNodeConnectedToOtherNodes = true;
            try
            {
                ErrorCodes error = ErrorCodes.None;
                IModelForModelComparison[] models = ModelsWithProviderNode(DataMiner, pThisNode, (int)NodesWithModelDeploymentFlag.Provider, out error);
                if (error == ErrorCodes.NoModelProviderConnected)
                {
                    IsNodeConnectedToOtherNodes = false;
                }
                IModelComparisonFunctionBase[] values = models;
                return DependentVariableName(values);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Check if all its connected nodes are compatible
        /// </summary>
        /// <param name="models">Instance of class <see cref="IModelComparisonFunctionBase"/></param>
        /// <param name="type">Model type</param>
        /// <param name="userdefiend">User desired model type</param>
        /// <param name="error">Error code</param>
        private void CheckModelTypeCompatibility(IModelComparisonFunctionBase[] models, ref EnumModelType type, EnumModelType userdefiend, out ErrorCodes error)
        {
            // Establishes the common type of the given models; mixed types or an empty list throw
            // here with the mapped message.
            EnumModelType findtypeformodels = FindModelType(models, out error);
            if (error != ErrorCodes.None)
            {
                throw new Exception(ErrorMessage(error));
            }

            // Callers in this file pass Auto, so type simply takes the found value and the
            // equality test below cannot fail for them.
            if (type == EnumModelType.Auto)
            {
                // if the users has not specified the user selected model type to compared then take the same as the found
                type = findtypeformodels;
            }

            // found the type of the model. expected the  type of model to 
            if (findtypeformodels != EnumModelType.Auto)
            {
                // Both checks are skipped when the found type is Auto, which happens only when
                // every model reports Auto.
                if (type != findtypeformodels)
                {
                    error = ErrorCodes.DifferentModelTypesFound;
                    throw new Exception(AnalysisModelsSupport.ErrorMessage(error));
                }

                // if the user choice is different from the found model type then throw the error
                if (userdefiend != EnumModelType.Auto && userdefiend != type)
                {
                    // The user's choice must agree with the models. For example, regression models
                    // with the node set to Classification throw DifferentModelTypesFound, while a
                    // node left on Auto accepts either type.
                    error = ErrorCodes.DifferentModelTypesFound;
                    throw new Exception(AnalysisModelsSupport.ErrorMessage(error));
                }
            }
        }

        /// <summary>
        /// Execute Model Comparison Node, scores.
        /// </summary>
        /// <param name="model">Node details.</param>
        /// <param name="pDMHelper">Node helper instance</param>
        /// <param name="pThisNode">Node instance</param>
        /// <param name="inputDescriptorArray">Input Descriptor instance</param>
        /// <param name="pResultsDocs">'StaDocCollection' instance</param>
        /// <param name="ppOutputData">out parameter 'InputDescriptor'</param>
        public void ExecuteModelComparisonNode(Nodes.Modules.ModelComparison model, IDMNodeHelper pDMHelper, DataMinerNode pThisNode, Object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            ErrorCodes error = ErrorCodes.None;

            // Check if the parent node has model scoring
            NodeAndInterface[] oModelNodes = null;
            // Gathers every parent of every kind in discovery order. A missing parent connection
            // throws with the mapped message before any work is done.
            NodesWithModelDeployment(pDMHelper, pThisNode, out oModelNodes, out error, (int)NodesWithModelDeploymentFlag.All);
            if (error != ErrorCodes.None)
            {
                throw new Exception(ErrorMessage(error));
            }

            // Reads the user's settings from the node model. The model type chosen there
            // constrains every compared model, and the Results options decide what is reported and
            // published.
            ModelComparisonParameters parameters = ((ModelBase)model).Parameters as ModelComparisonParameters;

            // get the user defined model type.
            EnumModelType type = EnumModelType.Auto;
            // if the user defined model type is not "Any" then got to check if the connected provider is compactible with the defined type described by the user.
            EnumModelType userdefiend = parameters.Specifications.TypeOfModel;
            // Two name tables let the selection loop map a row's model name back to its object.
            // interalmodels holds models reached through data-source entries and models holds
            // directly connected ones. A duplicate within one table throws, but neither table
            // checks names in the other.
            SortedList<string, IModelForModelComparison> interalmodels = new SortedList<string, IModelForModelComparison>();
            SortedList<string, IModelForModelComparison> models = new SortedList<string, IModelForModelComparison>();
            #region Main logic
            Spreadsheet modelOutput = null;
            object colnamesnonlocalized = null;

            // Entries are handled in discovery order. An entry that is neither a deployment
            // comparison nor a comparable model is skipped without a message.
            foreach (NodeAndInterface oModel in oModelNodes)
            {
                if (oModel.ModelComparisonFunctionBase is IDeploymentModelComparion)
                {
                    InputSpreadsheet predictionOutput = null;
                    IModelComparisonFunctionBase[] models1;
                    String dependentName;
                    String[] predictionsNames;

                    // A data-source entry supplies its own prediction spreadsheet, dependent
                    // column and prediction columns, plus the models behind them. A nonzero code
                    // or an empty model list skips the entry without error.
                    if ((oModel.ModelComparisonFunctionBase as IDeploymentModelComparion).DependentPredictorSpreadsheet(pDMHelper, oModel.Node, out models1, out predictionOutput, out dependentName, out predictionsNames) != 0 || models1 == null || models1.Length == 0)
                    {
                        continue;
                    }
                    foreach (IModelForModelComparison oneModel in models1)
                    {
                        if (interalmodels.ContainsKey(oneModel.ModelData.Name))
                        {
                            throw new Exception(Support.ErrorMessages.ERROR_ModelComparison_DuplicateModelNames);
                        }
                        interalmodels.Add(oneModel.ModelData.Name, oneModel);
                    }

                    // check if the type of the model given is compactible with the connected  
                    type = EnumModelType.Auto;
                    // Type is reset for each entry, so one entry's models cannot constrain the
                    // next through the ref argument; an explicit user choice then overrides the
                    // found type.
                    CheckModelTypeCompatibility(models1, ref type, userdefiend, out error);

                    // deployment nodes dont have any type assigned so it will first goiven the type of the user else it will 
                    // get the type from the model.
                    if (userdefiend != EnumModelType.Auto)
                    {
                        type = userdefiend;
                    }
                    Spreadsheet modelQuality = null;
                    object newcolnamesnonlocalized = null;
                    // Only a zero code contributes rows. They are tagged with their source and
                    // merged into the running output, and the first merged result fixes the
                    // unlocalized column names that later results must match.
                    if ((oModel.ModelComparisonFunctionBase as IDeploymentModelComparion).QualityStats(pDMHelper, oModel.Node, predictionOutput, dependentName, predictionsNames, models1, type, out modelQuality, out newcolnamesnonlocalized) == 0)
                    {
                        AddSourceTypeColumn(ref modelQuality, oModel.ModelComparisonFunctionBase, ref newcolnamesnonlocalized);
                        modelOutput = mergeOutput(modelQuality, newcolnamesnonlocalized, modelOutput, ref colnamesnonlocalized);
                        // A data-source entry compared as regression adds a warning every time
                        // that adjusted R squared cannot be computed.
                        if (type == EnumModelType.Regression)
                        {
                            pThisNode.Application.AddAnalysisWarning(
                                Support.ErrorMessages.WARNING_MODELCOMPARISON_CANNOT_COMPUTE_ADJUSTED_R_SQUARED,
                                pThisNode.Name,
                                null,
                                null
                                );
                        }
                    }

                    // Report model stats also if needed
                    if (parameters.Results.ModelStatistics == true)
                    {
                        // Model statistics are optional and come from the entry's dataset. A
                        // failure only adds a warning naming the node, and the comparison
                        // continues. Successful statistics are added to the results as a separate
                        // document.
                        bool isconnected = false;
                        InputDescriptor commonInputData = pDMHelper.GetInputDatasetStructure(oModel.Node, (int)DataSourceDeploymentModelComparison.InputType.Dataset, out isconnected);
                        modelQuality = null;
                        object outmodelstatscols;
                        if ((oModel.ModelComparisonFunctionBase as IDeploymentModelComparion).ModelStats(pDMHelper, oModel.Node, commonInputData.DataSource, null, null, models1, type, out modelQuality, out outmodelstatscols) != 0 || modelQuality == null)
                        {
                            pThisNode.Application.AddAnalysisWarning(
                                string.Format(Support.ErrorMessages.WARNING_MODELCOMPARISON_ModelStats_Failed, oModel.Node.Name),
                                pThisNode.Name,
                                null,
                                null
                                );
                        }
                        else
                        {
                            pResultsDocs.Add(modelQuality);
                        }
                    }
                }
                else if (oModel.ModelComparisonFunctionBase is IModelForModelComparison)
                {
                    // Direct models are keyed by name. A second direct model with a name already
                    // used throws before any statistics are computed.
                    if (models.ContainsKey((oModel.ModelComparisonFunctionBase as IModelForModelComparison).ModelData.Name))
                    {
                        throw new Exception(Support.ErrorMessages.ERROR_ModelComparison_DuplicateModelNames);
                    }

                    // check if the type of the model given is compactible with the connected  
                    type = EnumModelType.Auto;
                    CheckModelTypeCompatibility(new IModelComparisonFunctionBase[] { oModel.ModelComparisonFunctionBase }, ref type, userdefiend, out error);

                    // deployment nodes dont have any type assigned so it will first goiven the type of the user else it will 
                    // get the type from the model.
                    if (userdefiend != EnumModelType.Auto)
                    {
                        type = userdefiend;
                    }

                    models.Add((oModel.ModelComparisonFunctionBase as IModelForModelComparison).ModelData.Name, oModel.ModelComparisonFunctionBase as IModelForModelComparison);
                    Spreadsheet modelQuality = null;
                    object newcolnamesnonlocalized = null;
                    // Direct models compute quality from their own model data rather than from a
                    // prediction spreadsheet. A nonzero code just leaves them out of the merged
                    // output.
                    if ((oModel.ModelComparisonFunctionBase as IModelForModelComparison).QualityStats(pDMHelper, oModel.Node, type, out modelQuality, out newcolnamesnonlocalized) == 0)
                    {
                        AddSourceTypeColumn(ref modelQuality, oModel.ModelComparisonFunctionBase, ref newcolnamesnonlocalized);
                        modelOutput = mergeOutput(modelQuality, newcolnamesnonlocalized, modelOutput, ref colnamesnonlocalized);
                    }

                    if (parameters.Results.ModelStatistics)
                    {
                        modelQuality = null;
                        object outmodelstatscols;
                        object modelStatsError;
                        if ((oModel.ModelComparisonFunctionBase as IModelForModelComparison).ModelStats(pDMHelper, oModel.Node, type, out modelQuality, out outmodelstatscols, out modelStatsError) != 0 || modelQuality == null)
                        {
                            pThisNode.Application.AddAnalysisWarning(
                               string.Format(Support.ErrorMessages.WARNING_MODELCOMPARISON_ModelStats_Failed, oModel.Node.Name),
                                pThisNode.Name,
                                null,
                                null
                              );
                        }
                        else
                        {
                            pResultsDocs.Add(modelQuality);
                        }
                    }
                }
            }
            // An empty merged output means no entry produced quality rows. This is an error even
            // if model-statistics documents were added.
            if (modelOutput == null)
            {
                throw new Exception(Support.ErrorMessages.ERROR_ModelComparison_NoModelComparisonOutputProduced);
            }

            // find the criteria on model to find the best model
            IModelForModelComparison bestmodel = null;
            string comparecallname = null;

            // The criterion follows the user's type if set; otherwise it follows the type left by
            // the last processed entry. Auto at this point throws, because no criterion can be
            // chosen.
            if (userdefiend != EnumModelType.Auto)
            {
                type = userdefiend;
            }

            if (type == EnumModelType.Classification)
            {
                EnumClassificationCompareType cfcriteria = parameters.Specifications.ClassificationCompare;
                // The enum member's name is used as the column key, so it must equal one of the
                // unlocalized column names produced by the quality calculation.
                comparecallname = cfcriteria.ToString();
            }
            else if (type == EnumModelType.Regression)
            {
                EnumRegressionCompareType cfcriteria = parameters.Specifications.RegressionCompare;
                comparecallname = cfcriteria.ToString();
            }
            else
            {
                throw new Exception(Support.ErrorMessages.ERROR_MODELCOMPARISON_ModelTypeNotSelected);
            }

            // Both lookups run unconditionally, so the merged output must contain the criterion
            // column and the scDatausage column, or ColumnIndex throws IndexOutOfRangeException.
            // The indexes are zero-based, and the spreadsheet calls add 1.
            int criteria_column = ColumnIndex(colnamesnonlocalized, comparecallname);
            int sample_column_index = ColumnIndex(colnamesnonlocalized, "scDatausage");
            bool useHighValue = (type == EnumModelType.Classification) ? UseHighValue(parameters.Specifications.ClassificationCompare) : UseHighValue(parameters.Specifications.RegressionCompare);
            // Seeds the search so that any ordinary first value wins: MinValue when higher is
            // better, MaxValue when lower is better.
            double comparingvalue = useHighValue ? double.MinValue : double.MaxValue;
            double toCompare = double.NaN;

            // Rows are 1-based. With the test-sample option on, a row is skipped only when its
            // usage cell is present and not exactly "test"; rows with a missing usage cell are
            // still compared.
            for (int i = 1; i <= modelOutput.NumberOfCases; i++)
            {
                if (parameters.Specifications.UseTestSampleStatisticsForComparison &&
                    !modelOutput.get_MissingData(i, sample_column_index + 1) &&
                    "test".CompareTo(modelOutput.get_Text(i, sample_column_index + 1)) != 0)
                {
                    // use test sample statistics only - skip other cases
                    continue;
                }
                if (modelOutput.get_MissingData(i, criteria_column + 1))
                {
                    toCompare = double.NaN;
                }
                else
                {
                    toCompare = modelOutput.get_Value(i, criteria_column + 1);
                }
                // Missing criteria are ignored, and ties keep the earlier row because the
                // comparisons are strict. With mean squared error values 4.2, 3.1 and 3.1, the
                // second row wins. The model name comes from the first column and is looked up in
                // the data-source table before the direct table; a name found in neither throws.
                if (!double.IsNaN(toCompare) && ((useHighValue != false && toCompare > comparingvalue) || (!useHighValue && toCompare < comparingvalue)))
                {
                    comparingvalue = toCompare;
                    string modelname = modelOutput.get_Text(i, 1);

                    if (interalmodels.ContainsKey(modelname))
                    {
                        bestmodel = interalmodels[modelname];
                    }
                    else if (models.ContainsKey(modelname))
                    {
                        bestmodel = models[modelname];
                    }
                    else
                    {
                        throw new Exception(string.Format(Support.ErrorMessages.ERROR_ModelComparison_ModelNotFound, modelname));
                    }
                }
            }

            // This throws only when no row picked a best model, for example when every compared
            // row's criterion is missing.
            if (bestmodel == null)
            {
                throw new Exception(Support.ErrorMessages.ERROR_ModelComparison_NoModelsCompared);
            }



            // now copy the best model pmml to the output pmml node
            if (bestmodel.ModelData == null || (bestmodel.ModelData is ModelDataDetailsContainerWrapper && bestmodel.ModelData.PMML == null))
            {
                pThisNode.Application.AddAnalysisWarning(Support.ErrorMessages.WARNING_ModelComparison_ModelIsWrapper, pThisNode.Name, null, null);
            }
            else
            {
                object pmml = bestmodel.ModelData.PMML;
                string auditLogCreated = null;
                string auditLogModified = null;

                // Audit text is built only when the model is also published through the enterprise
                // option; otherwise both log strings stay null.
                if (parameters.Results.UpdateModelToEnterprise == true)
                {
                    auditLogCreated = string.Format(Resource.MODELCOMPARISON_Enterprise_AuditLogReason,
                        ((_DataMiner)pThisNode.Parent).Name,
                        pThisNode.Name);
                    auditLogModified = auditLogCreated;
                }

                // Passes the best model's PMML and name to CreatePMMLNode, together with the
                // best-model label, the publish flag and the audit texts.
                DataMinerModelBase.CreatePMMLNode(pDMHelper, pThisNode, ref pmml, null, false, DataMinerModelBase.PMMLContainerNodeIdentifier, Resource.ModelComparison_BestModel, bestmodel.ModelData.Name, parameters.Results.UpdateModelToEnterprise, auditLogCreated, auditLogModified, true);

                // A PMML 4.2 form is also loaded onto this node when the best model carries one.
                if (bestmodel.ModelData.PMML4_2 != null)
                {
                    DataMinerModelBase.LoadPMML4_2(pThisNode, null, bestmodel.ModelData.PMML4_2);
                }
            }
            // The merged comparison table serves both as a result document and as the source of
            // the downstream data.
            pResultsDocs.Add(modelOutput);
            ppOutputData = ModelBase.GenerateDownstreamDoc(modelOutput);
            #endregion
        }
        private bool UseHighValue(EnumRegressionCompareType enumRegressionCompareType)
        {
            // Error measures are better when smaller, and R squared and adjusted R squared are
            // better when larger. Any other criterion falls back to smaller is better.
            if (enumRegressionCompareType == EnumRegressionCompareType.MAD || enumRegressionCompareType == EnumRegressionCompareType.scMeansquarederror || enumRegressionCompareType == EnumRegressionCompareType.scAbsolutemeanerror || enumRegressionCompareType == EnumRegressionCompareType.scRootMeansquarederror)
            {
                return false;
            }

            if (enumRegressionCompareType == EnumRegressionCompareType.scRSquared || enumRegressionCompareType == EnumRegressionCompareType.AdjustedR2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every classification criterion is treated as smaller is better, so the lowest value in
        /// the criterion column wins.
        /// </summary>
        private bool UseHighValue(EnumClassificationCompareType enumClassificationCompareType)
        {
            return false;
        }

        private int ColumnIndex(Object cols, string val)
        {
            // Returns the zero-based position of the first unlocalized name equal to val under a
            // culture-sensitive string comparison. No match throws IndexOutOfRangeException rather
            // than returning -1.
            string[] columns = SupportFunctions.ConvertToArray<string>(cols);
            for (int i = 0; i < columns.Length; i++)
            {
                if (val.CompareTo(columns[i]) == 0)
                {
                    return i;
                }
            }
            throw new IndexOutOfRangeException();
        }

        /// <summary>
        /// Add source type column in the output spreadsheet
        /// </summary>
        /// <param name="input"> instance of class Spreadsheet</param>
        /// <param name="model"> instance of class IModelComparisonFunctionBase</param>
        /// <param name="outputcolmnsnonlocalized"> unlocalized names fo the columns</param>
        private void AddSourceTypeColumn(ref Spreadsheet input, IModelComparisonFunctionBase model, ref object outputcolmnsnonlocalized)
        {
            // A positive VariableNumber means the Source column already exists. It is then reused
            // and the name list is left unchanged, so a second call on the same spreadsheet adds
            // no second column.
            int modelcolumn = input.VariableNumber(Resource.ModelComparison_ModelQuality_Output_Column_Source);
            if (modelcolumn <= 0)
            {
                // The column is inserted in the spreadsheet at position 2, and the unlocalized
                // name list is rebuilt to stay in step, since mergeOutput later compares these
                // names one by one.
                int insertposition = 2;
                input.AddVariables(Resource.ModelComparison_ModelQuality_Output_Column_Source, insertposition, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                modelcolumn = input.VariableNumber(Resource.ModelComparison_ModelQuality_Output_Column_Source);
                string[] cols = SupportFunctions.ConvertToArray<string>(outputcolmnsnonlocalized);
                List<String> newcols = new List<String>();
                // This builds a list one longer than the old one and puts the source column at
                // slot 2. For example, with 5 names a–e the result is a, b, Source, c, d, e.
                for (int i = 0, j = 0; i <= cols.Length; i++)
                {
                    if (i == insertposition)
                    {
                        newcols.Add(Resource.ModelComparison_ModelQuality_Output_Column_Source);
                    }
                    else
                    {
                        newcols.Add(cols[j++]);
                    }
                }
                cols = null;
                // Replaces the caller's name list through the ref argument.
                outputcolmnsnonlocalized = newcols.ToArray();
                newcols = null;
            }
            object sourceValue = null;
            // Every row gets the same label: the model label for direct models and the dataset
            // label for data-source entries. An entry of neither kind leaves the column empty.
            for (int i = 1; i <= input.NumberOfCases; i++)
            {
                if (model is IModelForModelComparison)
                {
                    sourceValue = Resource.ModelComparison_ModelQuality_Source_Model;
                }
                else if (model is IDeploymentModelComparion)
                {
                    sourceValue = Resource.ModelComparison_ModelQuality_Source_Dataset;
                }

                if (sourceValue != null)
                {
                    input.set_Value(i, modelcolumn, sourceValue);
                }
            }
        }
        /// <summary>
        /// MErge the output
        /// </summary>
        /// <param name="input"> instance of class Spreadsheet</param>
        /// <param name="colnamesnonlocalized"> unlocalized names fo the columns</param>
        /// <param name="output">Spreadsheet instance out parameter.</param>
        /// <param name="outputcolnamesnonlocalized">out parameter.</param>
        private Spreadsheet mergeOutput(Spreadsheet input, Object colnamesnonlocalized, Spreadsheet output, ref Object outputcolnamesnonlocalized)
        {
            // The running output starts as null. A null input leaves the output unchanged, and the
            // first non-null result becomes the output and provides its column names.
            if (input == null)
            {
                return output;
            }
            if (output == null)
            {
                outputcolnamesnonlocalized = colnamesnonlocalized;
                return input;
            }

            // Later results must have the same unlocalized names, in the same count and order,
            // compared case-sensitively under the current culture. A missing name list on either
            // side also throws.
            if (colnamesnonlocalized != null && outputcolnamesnonlocalized != null)
            {
                string mismatcheerrormessage = Support.ErrorMessages.ERROR_ModelComparison_ModelComparisonOutputColumnsDoNotMatch;
                string[] cola = SupportFunctions.ConvertToArray<string>(colnamesnonlocalized);
                string[] colb = SupportFunctions.ConvertToArray<string>(outputcolnamesnonlocalized);

                if (cola.Length != colb.Length)
                {
                    throw new Exception(mismatcheerrormessage);
                }
                for (int i = 0; i < cola.Length; i++)
                {
                    if (string.Compare(cola[i], colb[i]) != 0)
                    {
                        throw new Exception(mismatcheerrormessage);
                    }
                }
            }
            else
            {
                throw new Exception("Model comparison non localized column names not match.");
            }
            // Merges input into output with position matching over each sheet's full variable
            // range, for example "1-8" and "1-8" when both have eight variables. It returns the
            // same output object it was given.
            output.MergeVariablesMatchingEx2(input, SpreadsheetType1.STC_MG_BY_POSITION, SpreadsheetType2.STC_MR_KEEP, SpreadsheetType2.STC_MC_KEEP, SpreadsheetType3.STC_MD_MATCH_TO_FIRST,
                false, string.Format("1-{0}", output.NumberOfVariables), string.Format("1-{0}", input.NumberOfVariables), "", "", "", "", "", "", "", "", "", "", false, false, false, false, false, false, false, false, false);
            return output;
        }

        /// <summary>
        /// Find the model type of the model by iterating through the user configured models of node 'Model comparison'.
        /// </summary>
        /// <param name="oModels">Node models</param>
        /// <param name="error">error code</param>
        /// <returns>the Model type</returns>
        EnumModelType FindModelType(IModelComparisonFunctionBase[] oModels, out ErrorCodes error)
        {
            // Returns the single type shared by the models; an empty or null list gives Auto with
            // NoNodeConnected. The first type seen is adopted while the found type is still Auto.
            // After that, any differing type stops the scan with DifferentModelTypesFound, so
            // Regression then Classification returns Regression with the error. Elements that are
            // not IModelForModelComparison throw NotSupportedException.
            error = ErrorCodes.None;
            if (oModels == null || oModels.Length == 0)
            {
                error = ErrorCodes.NoNodeConnected;
                return EnumModelType.Auto;
            }
            EnumModelType foundmodeltype = EnumModelType.Auto;
            foreach (IModelComparisonFunctionBase modelcomparisonbasemodel in oModels)
            {
                if (modelcomparisonbasemodel is IModelForModelComparison)
                {
                    if (foundmodeltype == EnumModelType.Auto)
                    {
                        foundmodeltype = (modelcomparisonbasemodel as IModelForModelComparison).ModelData.TypeOfModel;
                    }
                    else if (foundmodeltype != (modelcomparisonbasemodel as IModelForModelComparison).ModelData.TypeOfModel)
                    {
                        error = ErrorCodes.DifferentModelTypesFound;
                        return foundmodeltype;
                    }
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
            return foundmodeltype;
        }
        #endregion

        #region implementation of IModelForModelComparison

        /// <summary>
        /// Calculate the statistics which can be used to asses a model ability 
        /// to predict the target value in the input data.
        /// </summary>
        internal int QualityStats(IDMNodeHelper DataMiner, DataMinerNode pNode, EnumModelType type, IModelDataDetails model, out Spreadsheet modelQuality, out object outcolnamesnonlocalized)
        {
            modelQuality = null;

            object modelnamenode = model.Name;
            object podinputcolname = Resource.ModelComparison_OutputStats_Header;
            object qualityResult = null;

            object modelStatsSource = model.PMML;
            // Quality is computed from the model's PMML rather than from predictions. The flag is
            // 1 for regression and 2 for any other type, Auto included.
            int calcModelStats = (type == EnumModelType.Regression) ? 1 : 2;
            outcolnamesnonlocalized = null;
            object errorDesc = null;
            int rc = SupportFunctions.ModelQualityFromXML(
                ref modelStatsSource,
                ref qualityResult,
                ref modelnamenode,
                ref podinputcolname,
                ref calcModelStats,
                ref outcolnamesnonlocalized,
                ref errorDesc);

            // A negative code throws with node, model and description, as in "Node1 (Tree):
            // message". A positive code is returned with no spreadsheet and no exception, and zero
            // yields the result spreadsheet.
            if (rc != 0)
            {
                if (rc < 0)
                {
                    throw new Exception(String.Format("{0} ({2}): {1}", pNode.Name, (String)(string)errorDesc, model.Name));
                }
            }
            else
            {
                modelQuality = qualityResult as Spreadsheet;
            }

            return rc;
        }


        /// <summary>
        /// Calculate the statistics which can be used to asses a model ability 
        /// to predict the target value in the input data.
        /// </summary>
        internal int ModelStats(
            IDMNodeHelper DataMiner,
            DataMinerNode pNode,
            InputSpreadsheet inputSpreadsheet,
            String[] continuousVariables,
            String[] categoricalVariables,
            IModelComparisonFunctionBase[] models,
            EnumModelType type,
            out Spreadsheet modelStats,
            out object outcolnamesnonlocalized)
        {
            modelStats = null;
            outcolnamesnonlocalized = null;
            // Requires an input spreadsheet and at least one model; otherwise an exception with no
            // message is thrown.
            if (inputSpreadsheet == null)
            {
                throw new Exception();
            }
            if (models == null || models.Length == 0)
            {
                throw new Exception();
            }

            object inputData = inputSpreadsheet;
            object modelcolname = string.Format(Resource.ModelComparison_ModelStats_Spreadsheet_Header, pNode.Name);
            object cagtegoricaldata = null;

            List<int> categoricalvariablesnum = new List<int>();
            List<int> continuousvariablesnum = new List<int>();

            // With no variable lists, each variable is classified by measurement type: nominal and
            // ordinal are categorical and everything else is continuous. When the stored type is
            // only the data type, a second call with true asks again, and that answer is used.
            if (continuousVariables == null && categoricalVariables == null)
            {
                MeasurementType cmpType = MeasurementType.STC_MT_UNKNWON;
                for (int i = 1; i <= inputSpreadsheet.NumberOfVariables; i++)
                {
                    cmpType = inputSpreadsheet.get_VariableMeasurementType(i, false);
                    if (cmpType == MeasurementType.STC_MT_DATA_TYPE)
                    {
                        cmpType = inputSpreadsheet.get_VariableMeasurementType(i, true);
                    }
                    if (cmpType == MeasurementType.STC_MT_NOMINAL || cmpType == MeasurementType.STC_MT_ORDINAL)
                    {
                        // categotical
                        categoricalvariablesnum.Add(i);
                    }
                    else
                    {
                        continuousvariablesnum.Add(i);
                    }
                }
            }
            else
            {
                // With explicit lists, names are mapped to 1-based column numbers through the
                // stripped variable names. A listed name that is absent throws
                // KeyNotFoundException, and two variables with the same stripped name throw while
                // the map is built.
                Dictionary<String, int> cols = new Dictionary<string, int>();
                for (int i = 1; i <= inputSpreadsheet.NumberOfVariables; i++)
                {
                    cols.Add(inputSpreadsheet.StripFormatting(inputSpreadsheet[i]), i);
                }
                if (continuousVariables != null && continuousVariables.Length > 0)
                {
                    foreach (string continuousVariable in continuousVariables)
                    {
                        continuousvariablesnum.Add(cols[continuousVariable]);
                    }
                }
                if (categoricalVariables != null && categoricalVariables.Length > 0)
                {
                    // categotical
                    foreach (string categoricalVariable in categoricalVariables)
                    {
                        categoricalvariablesnum.Add(cols[categoricalVariable]);
                    }
                }
            }
            // Empty index lists are passed on as null rather than as empty arrays.
            object categoricalDependVars = (categoricalvariablesnum != null && categoricalvariablesnum.Count > 0) ? categoricalvariablesnum.ToArray() : null;
            categoricalvariablesnum = null;

            object continuousDependVars = (continuousvariablesnum != null && continuousvariablesnum.Count > 0) ? continuousvariablesnum.ToArray() : null;
            continuousvariablesnum = null;
            object stats = null;
            int rc = SupportFunctions.ModelStatsFromInputData(
                ref inputData,
                ref stats,
                ref continuousDependVars,
                ref categoricalDependVars,
                ref modelcolname,
                ref outcolnamesnonlocalized,
                ref cagtegoricaldata);

            // Zero yields the statistics spreadsheet; any other code is returned with modelStats
            // null.
            if (rc == 0)
            {
                modelStats = stats as Spreadsheet;
            }
            return rc;
        }

        /// <summary>
        /// Calculate the statistics which can be used to asses a model ability 
        /// to predict the target value in the input data.
        /// </summary>
        internal int ModelStats(IDMNodeHelper DataMiner,
            DataMinerNode pNode,
            EnumModelType type,
            IModelDataDetails model,
            out Spreadsheet modelStats,
            out object outcolnamesnonlocalized,
            out object errorDesc)
        {
            modelStats = null;
            errorDesc = null;
            object modelnamenode = string.Format(Resource.ModelComparison_ModelStats_Header, model.Name);
            object podinputcolname = null;
            // Statistics come from the model's PMML under a header built from the model's name.
            // The result spreadsheet comes back through the second reference argument, the one
            // named podinputcolname.
            object modelStatsSource = model.PMML;
            outcolnamesnonlocalized = null;
            int rc = SupportFunctions.ModelStatsFromXML(
                ref modelStatsSource,
                ref podinputcolname,
                ref modelnamenode,
                ref outcolnamesnonlocalized,
                ref errorDesc);

            if (rc == 0)
            {
                modelStats = podinputcolname as Spreadsheet;
            }

            return rc;
        }


        #endregion

        #region Publish Models

        /// <summary>
        /// Execute the Publish Models Node
        /// </summary>
        /// <param name="model">Node details</param>
        /// <param name="pDMHelper">Node Helper instance</param>
        /// <param name="pThisNode">Nose instance</param>
        /// <param name="inputDescriptorArray">Input descriptor</param>
        /// <param name="pResultsDocs">'StaDocCollection' instance</param>
        /// <param name="ppOutputData">Out parameter 'InputDescriptor'</param>
        public void ExecutePublishModelsNode(PublishModels model, IDMNodeHelper pDMHelper, DataMinerNode pThisNode, Object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
        }
        #endregion

    }
}
