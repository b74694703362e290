using STATISTICA;
namespace AlreRen.DataMinerNodes.Model.CNTK
{
    using System;
    using System.Windows;
    using System.Runtime.InteropServices;

    using STATISTICA;
    using STATISTICADataMiner;

    using AlreRen.DataMinerNodes;

    using AlreRen.DataMinerNodes.Model.Nodes;
    using AlreRen.DataMinerNodes.Model.Nodes.Deployment;
    using AlreRen.DataMinerNodes.Model.Support;
    using AlreRen.DataMinerNodes.View;
    using AlreRen.DataMinerNodes.View.CNTK;
    using AlreRen.DataMinerNodes.ViewModel;
    using AlreRen.DataMinerNodes.ViewModel.Nodes;
    using AlreRen.DataMinerNodes.ViewModel.CNTK;

    /// <summary>
    /// CNTK Node for rapid deployment (scoring new data)
    /// </summary>
    [Guid("c9e2a0bf-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class CNTKDeployment : RapidDeploymentBase, IModelUnitTesting, IDMNode, IConsumeModel, ICNTKCallsIntoCNTKModel
    {
        /// <summary>
        /// Gets new specifications
        /// </summary>
        public override ViewModelMainBase NewParameters => new AlreRen.DataMinerNodes.ViewModel.CNTK.CNTKDeployment();

        /// <summary>
        /// Gets icon
        /// </summary>
        /// <param name="pType">Type of icon</param>
        /// <param name="pvIcon">Icon</param>
        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            // Numeric icon identifier passed to the host together with the define icon type.
            pvIcon = 61178;
        }

        /// <summary>
        /// Edits
        /// </summary>
        /// <param name="bChangesMade">Change were made?</param>
        /// <param name="bOutputDatasetChanged">Output dataset changed?</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Edits go to a copy so that cancelling the dialog leaves the stored parameters
            // untouched.
            var copy = this.Parameters.CreateCopy() as DataMiningViewModelMainBase;

            copy.WireCommands(this);

            WindowBaseForNode control = new GeneralDeployment();

            control.DataContext = copy;
            bool? brez = control.ShowDialog(this.HWNDParent, this);

            // ShowDialog may return null; only an explicit true commits the edited copy and marks
            // the output dataset as changed.
            if (brez != null && brez.Value)
            {
                bOutputDatasetChanged = true;
                bChangesMade = true;
                // The dialog's data context replaces the parameters, so any changes the dialog
                // makes to it are kept.
                this.Parameters = (DataMiningViewModelMainBase)(control.DataContext);
            }
            else
            {
                bOutputDatasetChanged = false;
            }
        }

        /// <summary>
        ///  CLSID (GUID) of node
        /// </summary>
        public string CLSID => "{c9e2a0bf-3d45-11d4-9ff4-00c04fa0d540}";

        /// <summary>
        /// Has node an output dataset?
        /// </summary>
        public override bool HasOutputDataset => true;

        /// <summary>
        /// Gets node type
        /// 
        /// Model - the main node for each algorithm
        /// Categorization - all classification tree nodes(either Classification Tree or BoostedTrees with Classification selected
        /// Regression - all regression tree nodes(either Regression Tree or BoostedTrees with Regression selected
        /// </summary>
        public DMNodeType NodeType => DMNodeType.scDMAnalysisNode;

        /// <summary>
        /// Gets node placement.
        /// 
        /// focused - the node must be connected directly to the model node
        /// free - the node has no placement restrictions
        /// </summary>
        public DMNodePlacement Placement => DMNodePlacement.scDMPlacementAnalysis;

        // Execution. Calculates results (input dataset with predictions)

        /// <summary>
        /// Executes model
        /// </summary>
        /// <param name="DataMiner">Data Miner</param>
        /// <param name="pThisNode">This node</param>
        /// <param name="inputDescriptorArray">Input desrcritor array</param>
        /// <param name="pResultsDocs">Results documents</param>
        /// <param name="ppOutputData">Output data</param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            // The models found while executing are discarded here; only the output descriptor is
            // returned to the workflow.
            ppOutputData = null;
            IModelComparisonFunctionBase[] modelComparer = null;
            this.ExecuteMe(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out ppOutputData, out modelComparer);
        }

        private void ExecuteMe(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData, out IModelComparisonFunctionBase[] pmml_models)
        {
            ppOutputData = null;
            AnalysisModelsSupport.ErrorCodes analysisError = AnalysisModelsSupport.ErrorCodes.None;

            // Pulls the models supplied by the provider node; a null or empty set is rejected
            // before the error code is checked, so that message takes precedence.
            pmml_models = ModelsSupport.ModelsWithProviderNode(DataMiner, pThisNode, 4, out analysisError);

            if (pmml_models == null || pmml_models.Length == 0)
            {
                throw new Exception(ErrorMessages.ERROR_RAPIDDEPLOYMENT_NOPMMLMODELSATTACHEDTONODE);
            }

            if (analysisError != AnalysisModelsSupport.ErrorCodes.None)
            {
                throw new Exception(AnalysisModelsSupport.ErrorMessage(analysisError));
            }

            var model = new CNTKModel();
            // This cannot fire after the earlier empty check; it only guards the indexing below.
            if (pmml_models.Length == 0)
            {
                throw new Exception("No model found.");
            }

            // Only the first attached model is scored, and it must expose model data for
            // comparison, since its PMML is what builds the network.
            if (!(pmml_models[0] is IModelForModelComparison))
            {
                throw new Exception("Not correct format of model.");
            }

            model.CreateFrom((pmml_models[0] as IModelForModelComparison).ModelData.PMML);

            var td = new CNTKSupport(pThisNode.Application);
            // Scoring runs through the shared support object, which fills the output descriptor;
            // this node only prepares the model.
            td.ExecuteModel(this, model, DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out ppOutputData);
        }

        /// <summary>
        /// Dependent variable codes
        /// </summary>
        /// <param name="val">Values</param>
        /// <param name="viewModelEventArgs">View model</param>
        /// <returns>Returns codes</returns>
        public string[] DependentVariableCodes(object val, ViewModelEventArgs viewModelEventArgs)
        {
            // Deployment does not read the data; it returns the codes stored in its parameters,
            // which must implement the definitions interface or this throws.
            return (viewModelEventArgs.Parameters as ICNTKDefinitions).DependentVariableCodes;
        }

        /// <summary>
        /// Creates inputs for predictions
        /// </summary>
        /// <param name="DataMiner">Data miner</param>
        /// <param name="pNode">Node</param>
        /// <param name="models">Models</param>
        /// <param name="predictionSpreadsheet">Predictions</param>
        /// <param name="observed">Observed variable</param>
        /// <param name="predicted">Predicted</param>
        /// <returns>Returns 0 if completed successfully</returns>
        public int DependentPredictorSpreadsheet(
                                      IDMNodeHelper DataMiner,
                                      DataMinerNode pNode,
                                      out IModelComparisonFunctionBase[] models,
                                      out InputSpreadsheet predictionSpreadsheet,
                                      out string observed,
                                      out string[] predicted)
        {
            models = null;
            predictionSpreadsheet = null;
            observed = null;
            predicted = null;

            var input = ModelsSupport.InputDescriptorArray(DataMiner, pNode);

            InputDescriptor PPPoutputData = null;
            // The node runs again without results documents, only to get predictions and the
            // attached models for comparison.
            this.ExecuteMe(DataMiner, pNode, input, null, out PPPoutputData, out models);

            // Any missing piece, or an empty input array, yields a failure code instead of an
            // exception, so the comparison can skip this node.
            if (PPPoutputData == null || input == null || models == null || !(input is Array) || (input as Array).Length <= 0)
            {
                return (int)StatusCodes.FAILED;
            }

            var dependentVariableName = ModelsSupport.DependentVariableName(models);

            if (dependentVariableName == null)
            {
                return (int)StatusCodes.FAILED;
            }

            // Only the first input descriptor is used as the source of observed values.
            InputSpreadsheet inputDataSet = (((input as Array).GetValue(0) as InputDescriptor)).DataSource;

            Spreadsheet sourceOutputDataSet = (Spreadsheet)PPPoutputData.DataSource;

            // The merge below pairs rows by position, so the case counts must be equal; for
            // example, 100 input cases against 98 predictions would misalign every row after a
            // gap.
            if (sourceOutputDataSet.NumberOfCases != inputDataSet.NumberOfCases)
            {
                throw new Exception("Input and output data case do not match.");
            }

            // The prediction columns come first, then all input variables are appended.
            predictionSpreadsheet = sourceOutputDataSet.MergeVariablesConcatenate(inputDataSet, SpreadsheetType2.all) as InputSpreadsheet;

            // Only the first output column is reported as the prediction; observed stays null and
            // is left for the caller to resolve.
            predicted = new string[] { sourceOutputDataSet[1] };

            return (int)StatusCodes.SUCCESSFUL;
        }

        /// <summary>
        /// Gets statistic of quality of model.
        /// </summary>
        /// <param name="DataMiner">Data miner</param>
        /// <param name="pNode">Node</param>
        /// <param name="predictionSpreadsheet">Predictions</param>
        /// <param name="observerdcolname">Observed column name</param>
        /// <param name="predictioncols">Prediction columns</param>
        /// <param name="models">Models</param>
        /// <param name="type">Node type</param>
        /// <param name="modelQuality">Model quality spreadsheet</param>
        /// <param name="outcolnamesnonlocalized">The nonlocalized column names</param>
        /// <returns>Returns 0 if completed successfully</returns>
        public int QualityStats(
                IDMNodeHelper DataMiner,
                DataMinerNode pNode,
                InputSpreadsheet predictionSpreadsheet,
                string observerdcolname,
                string[] predictioncols,
                IModelComparisonFunctionBase[] models,
                EnumModelType type,
                out Spreadsheet modelQuality,
                out object outcolnamesnonlocalized)
        {
            return ModelsSupport.QualityStats(DataMiner, pNode, predictionSpreadsheet, observerdcolname, predictioncols, models, type, out modelQuality, out outcolnamesnonlocalized);
        }

        /// <summary>
        /// Gets dependent variable name
        /// </summary>
        /// <param name="DataMiner">Data miner</param>
        /// <param name="pThisNode">This node</param>
        /// <param name="IsNodeConnectedToOtherNodes">Node connected to other nodes?</param>
        /// <returns>Returns variable name</returns>
        public string DependentVariableName(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool IsNodeConnectedToOtherNodes)
        {
            return ModelsSupport.DependentVariableName(DataMiner, pThisNode, out IsNodeConnectedToOtherNodes);
        }

        /// <summary>
        /// Model stats
        /// </summary>
        /// <param name="DataMiner">Data miner</param>
        /// <param name="pNode">Node</param>
        /// <param name="inputSpreadsheet">Inputs</param>
        /// <param name="continuousVariables">Continous variables</param>
        /// <param name="categoricalVariables">Categorical variables</param>
        /// <param name="models">Models</param>
        /// <param name="type">Node type</param>
        /// <param name="modelStats">Model stats</param>
        /// <param name="outcolnamesnonlocalized">The nonlocalized column names</param>
        /// <returns>Returns error code (if 0 the operation is completed suceessfully)</returns>
        public int ModelStats(
                IDMNodeHelper DataMiner,
                DataMinerNode pNode,
                InputSpreadsheet inputSpreadsheet,
                string[] continuousVariables,
                string[] categoricalVariables,
                IModelComparisonFunctionBase[] models,
                EnumModelType type,
                out Spreadsheet modelStats,
                out object outcolnamesnonlocalized)
        {
            return ModelsSupport.ModelStats(DataMiner, pNode, inputSpreadsheet, continuousVariables, categoricalVariables, models, type, out modelStats, out outcolnamesnonlocalized);
        }
    }
}
