/*
 * Adapts an analysis node's dataset to the model-comparison interfaces.
 * DataSourceDeploymentModelComparison checks the node in its constructor through FromNode. On each
 * request, Details re-reads the node's input descriptor to choose the observed column, the
 * prediction columns and a regression or classification type. It wraps each prediction column in a
 * ModelForModelComparison that carries only the dependent name. The statistics requests are
 * forwarded to a new AnalysisModelsSupport, while the wrapper's own statistics methods throw
 * NotSupportedException.
 */
using STATISTICA;
using System;
using System.Collections.Generic;
using System.Linq;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model.Nodes
{
    #region ModelForModelComparison
    [ComVisible(false)]
    public class ModelForModelComparison : IModelForModelComparison
    {
        /// <summary>
        /// Stores the details passed to the constructor; a null argument makes
        /// DependentVariableName throw NullReferenceException.
        /// </summary>
        IModelDataDetails m_ModelDataDetails = null;
        
        public ModelForModelComparison(IModelDataDetails modeldata)
        {
            m_ModelDataDetails = modeldata;
        }
        public IModelDataDetails ModelData
        {
            get
            {
                return m_ModelDataDetails;
            }
        }
        /// <summary>
        /// Ignores both node arguments, always reports no connection and returns the stored
        /// dependent name.
        /// </summary>
        public string DependentVariableName(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, out bool IsNodeConnectedToOtherNodes)
        {
            IsNodeConnectedToOtherNodes = false;
            return m_ModelDataDetails.DependentVariableName;
        }

        /// <summary>
        /// Throws on every call, because the wrapper carries no statistics of its own.
        /// </summary>
        public int QualityStats(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pNode, EnumModelType type, out Spreadsheet modelQuality, out object outcolnamesnonlocalized)
        {
            throw new NotSupportedException();
        }

        public int ModelStats(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pNode,  EnumModelType type, out Spreadsheet modelStats, out object outcolnamesnonlocalized, out object errordesc)
        {
            throw new NotSupportedException();
        }
    }
    #endregion

    #region DataSourceDeploymentModelComparison
    /// <summary>
    /// This class extends deployment comparison to connection to data source nodes.
    /// </summary>
    [ComVisible(false)]
    public class DataSourceDeploymentModelComparison : IDeploymentModelComparion
    {
        /// <summary>
        /// The node's inputs by their 1-based number.
        /// </summary>
        public enum InputType
        {
            Dataset = 1
        }

        //Set in the constructor
        STATISTICADataMiner.DataMinerNode Node
        {
            // Assigned only after FromNode accepts the node; otherwise the constructor throws, so
            // Details' null check guards only a null never reached through construction.
            get;
            set;
        }

        /// <summary>
        /// Throws if the node cannot be used for comparison.
        /// </summary>
        /// <param name="node"></param>
        public DataSourceDeploymentModelComparison(STATISTICADataMiner.DataMinerNode node)
        {
            // FromNode throws for unsupported node types and returns null when the data source is
            // missing or has fewer than two variables. Either way construction fails.
            if (FromNode(node) != null)
            {
                Node = node;
            }
            else
            {
                throw new System.Exception("Cannot be used for comparison");
            }
        }

        private global::STATISTICA.InputDescriptor FromNode(STATISTICADataMiner.DataMinerNode node)
        {
            // Both accepted cases set boolOut to true and the default case throws, so the block
            // below runs whenever the switch is passed.
            bool boolOut = false;
            switch (node.Type)
            {
                #region Assigned nodes - recycling
                case STATISTICADataMiner.DMNodeType.scDMAnalysisNode2:
#pragma warning disable 618
                    // A second-kind analysis node is rejected when it has no IDMNode, when that
                    // object already implements IDeploymentModelComparion or is not an IDMNode, or
                    // when it has no document.
                    if (node.IDMNode == null || node.IDMNode is IDeploymentModelComparion || !(node.IDMNode is STATISTICADataMiner.IDMNode) || node.Document == null)
#pragma warning restore 618
                    {
                        //then this node cannot be used. This might happen for recycled nodes. For example R-Integration node.
                        throw new System.Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_ModelComparison_DataSourceNode_InvalidNode);
                    }
                    boolOut = true;
                    break;
                #endregion
                case STATISTICADataMiner.DMNodeType.scDMAnalysisNode:
                    boolOut = true;
                    break;
                default:
                    {
                        throw new System.Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_ModelComparison_DataSourceNode_InvalidNode);
                    }
            }
            if (boolOut)
            {
                // The as-cast yields null when the parent is not an IDMNodeHelper, and that null
                // is passed on unchanged.
                STATISTICADataMiner.IDMNodeHelper parent = node.Parent as STATISTICADataMiner.IDMNodeHelper;
                global::STATISTICA.InputDescriptor inputdescriptor = null;
                if (node.Type == STATISTICADataMiner.DMNodeType.scDMAnalysisNode2)
                {
#pragma warning disable 618
                    bool recycledNode = false;
#pragma warning restore 618
                    // The descriptor is the node's output dataset structure; the recycled flag it
                    // returns is discarded.
                    inputdescriptor = (node.IDMNode as STATISTICADataMiner.IDMNode).GetOutputDatasetStructure(parent, node, out recycledNode);
                }
                else
                {
                    inputdescriptor = node.InputDescriptor;
                }

                // Two variables are the minimum Details needs: one observed column and at least
                // one prediction column. A null descriptor throws NullReferenceException here.
                if (inputdescriptor.DataSource != null && inputdescriptor.DataSource.NumberOfVariables >= 2)
                {
                    return inputdescriptor;
                }
            }
            return null;
        }

        /// <summary>
        /// The supplied DataMiner and pNode are ignored; everything comes from the node captured at
        /// construction. Exceptions from Details propagate, and 0 is returned on success.
        /// </summary>
        public int DependentPredictorSpreadsheet(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pNode, out IModelComparisonFunctionBase[] models, out InputSpreadsheet predictionSpreadsheet, out string observed, out string[] predicted)
        {
            predictionSpreadsheet = null;
            models = null;
            observed = null;
            predicted = null;

            InputDescriptor input;
            EnumModelType type;
            Details(out input, out observed, out predicted, out type, out models);
            predictionSpreadsheet = input.DataSource;

            return 0;
        }

        public int QualityStats(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pNode,
            InputSpreadsheet predictionSpreadsheet, string observerdcolname, string[] predictioncols, IModelComparisonFunctionBase[] models,
            EnumModelType type, out Spreadsheet modelQuality, out object outcolnamesnonlocalized)
        {
            // A new support object is created per call, and all arguments are passed through
            // unchanged.
            AlreRen.DataMinerNodes.Model.Nodes.Deployment.AnalysisModelsSupport modelsupport =
                new Deployment.AnalysisModelsSupport();

            return modelsupport.QualityStats(DataMiner, pNode, predictionSpreadsheet,
            observerdcolname, predictioncols, models, type, out modelQuality, out outcolnamesnonlocalized);
        }

        public int ModelStats(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pNode,
            InputSpreadsheet inputSpreadsheet, string[] continuousVariables, string[] categoricalVariables,
            IModelComparisonFunctionBase[] models, EnumModelType type, out Spreadsheet modelStats,
            out object outcolnamesnonlocalized)
        {
            AlreRen.DataMinerNodes.Model.Nodes.Deployment.AnalysisModelsSupport modelsupport =
                new Deployment.AnalysisModelsSupport();

            return modelsupport.ModelStats(DataMiner, pNode, inputSpreadsheet,
                continuousVariables, categoricalVariables, models, type, out modelStats, out outcolnamesnonlocalized);
        }

        /// <summary>
        /// This function provides all the necessery details that describes the node (type and the predictor variables).
        /// </summary>
        private void Details(out InputDescriptor input, out string observed, out string[] predicted, out EnumModelType type, out IModelComparisonFunctionBase[] models)
        {
            // The type stays Auto only in the branch with no dependent variables.
            type = EnumModelType.Auto;
            models = null;
            if (Node == null)
            {
                throw new System.Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_ModelComparison_DataSourceNode_InvalidNode);
            }
            // Calls FromNode again, so the descriptor reflects the node's current state rather
            // than its state at construction.
            input = FromNode(Node);
            if (input == null || input.DataSource == null || input.DataSource.NumberOfVariables < 2)
            {
                throw new System.Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_ModelComparison_DataSourceNode_InvalidNode);
            }
            List<IModelComparisonFunctionBase> templist = new List<IModelComparisonFunctionBase>();
            if (input.NumberOfCategoricalDependentVariables + input.NumberOfContinuousDependentVariables == 1)
            {
                // The type is chosen by whether any categorical dependent is named. One continuous
                // dependent and no categorical ones gives Regression, and the lists read below are
                // then the continuous dependents and continuous predictors.
                if (string.IsNullOrEmpty(input.CategoricalDependentVariablesString)) //easy and quite rough way to gain the type
                {
                    type = EnumModelType.Regression;
                }
                else
                {
                    type = EnumModelType.Classification;
                }
                int[] vars = SupportFunctions.ConvertToArray<int>
                (type == EnumModelType.Regression ? input.get_ContinuousDependentVariables() : input.get_CategoricalDependentVariables());
                if (vars != null)
                {
                    // Only the first index is used, and it serves directly as a DataSource
                    // variable number.
                    observed = input.DataSource.StripFormatting(input.DataSource[vars[0]]);
                }
                else
                {
                    throw new System.Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_ModelComparison_DataSourceNode_VariableNotDefined);
                }
                // Each predictor of the chosen kind becomes a prediction column. With continuous
                // predictors 3 and 5, predicted holds the names of variables 3 and 5, and two
                // model wrappers are created.
                vars = SupportFunctions.ConvertToArray<int>
                    (type == EnumModelType.Regression ? input.get_ContinuousPredictors() : input.get_CategoricalPredictors());
                if (vars != null)
                {
                    predicted = new string[vars.Length];
                    for (int i = 0; i < vars.Length; i++)
                    {
                        predicted[i] = input.DataSource.StripFormatting(input.DataSource[vars[i]]);
                        // One wrapper is added per prediction column, so models[i] lines up with
                        // predicted[i]. Each wrapper is named after the node and records the
                        // observed column as its dependent.
                        templist.Add(new ModelForModelComparison(new ModelDataDetailsContainerWrapper(Node.Name, type) { DependentVariableName = observed }));
                    }
                }
                else
                {
                    throw new System.Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_ModelComparison_DataSourceNode_VariableNotDefined);
                }
            }
            else if (input.NumberOfCategoricalDependentVariables + input.NumberOfContinuousDependentVariables == 0)
            {
                // With no dependents assigned, variable 1 is observed, variable 2 is the single
                // prediction and any further variables are ignored.
                observed = input.DataSource.StripFormatting(input.DataSource[1]);
                predicted = new string[1] { input.DataSource.StripFormatting(input.DataSource[2]) };
                templist.Add(new ModelForModelComparison(new ModelDataDetailsContainerWrapper(Node.Name, type) { DependentVariableName = observed }));
            }
            else
            {
                // More than one dependent variable is rejected.
                throw new System.Exception(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_ModelComparison_DataSourceNode_InvalidNode);
            }
            // An empty predictor array leaves predicted empty and models null.
            if (templist.Count > 0)
            {
                models = templist.ToArray();
            }
        }


        /// <summary>
        /// Runs the whole of Details only for the observed name, so it throws the same exceptions.
        /// Both arguments are ignored.
        /// </summary>
        public string DependentVariableName(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, out bool IsNodeConnectedToOtherNodes)
        {
            IsNodeConnectedToOtherNodes = false;
            string observed = null;
            string[] predicted = null;
            EnumModelType type = EnumModelType.Auto;
            InputDescriptor input = null;
            IModelComparisonFunctionBase[] models = null;
            Details(out input, out observed, out predicted, out type, out models);
                       
            return observed; 
        }
    }
#endregion

   
}
