using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
namespace AlreRen.DataMinerNodes.Model
{
    namespace Nodes
    {
        /// <summary>
        /// ComVisible(false) keeps this interface out of the COM type library that the interop
        /// assembly exposes.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public interface IDeploymentModelComparion : IModelComparisonFunctionBase
        {
            /// <summary>
            /// Returns the dependent and predictor variable names along with the observed and predicted values, in order to calculate the required stats.
            /// </summary>
            /// <param name="DataMiner">The DataMinerHelper object facility to communicate with IE node.</param>
            /// <param name="pNode">The current node on which ModelCompraerison job is being executed</param>
            /// <param name="models">Selected models.</param>
            /// <param name="predictionSpreadsheet">The spreadsheet to be outputted with predictions of the selected models.</param>
            /// <param name="observed">Selected observed variable, Dependent in case of non DMA models.</param>
            /// <param name="predicted">Selected predicted variables, Predicted in case of non DMA models.</param>
            /// <returns>Status of job</returns>
            int DependentPredictorSpreadsheet(IDMNodeHelper DataMiner, DataMinerNode pNode, out IModelComparisonFunctionBase[] models, out InputSpreadsheet predictionSpreadsheet, out string observed, out string[] predicted);

            /// <summary>
            /// Returns the dependent and predictor variable names along with the observed and predicted values, in order to calculate the required stats.
            /// </summary>
            /// <param name="DataMiner">The DataMinerHelper object facility to communicate with IE node.</param>
            /// <param name="pNode">The current node on which ModelCompraerison job is being executed</param>
            /// <param name="predictionSpreadsheet">The spreadsheet to be outputted with predictions of the selected models.</param>
            /// <param name="observerdcolname">Selected observed variable, Dependent in case of non DMA models.</param>
            /// <param name="predictioncols">Selected predicted variables, Predicted in case of non DMA models.</param>
            /// <param name="models">Selected models.</param>
            /// <param name="type">The type of models selected.</param>
            /// <param name="modelQuality">Spreadsheet with model quality stats.</param>
            /// <param name="outcolnamesnonlocalized">default quality sps output column names</param>
            /// <returns>Status of job</returns>
            int QualityStats(IDMNodeHelper DataMiner, DataMinerNode pNode, InputSpreadsheet predictionSpreadsheet, string observerdcolname, string[] predictioncols, IModelComparisonFunctionBase[] models, EnumModelType type, out Spreadsheet modelQuality, out object outcolnamesnonlocalized);
            /// <summary>
            /// Returns the model predictions for selected models.
            /// </summary>
            /// <param name="DataMiner">The DataMinerHelper object facility to communicate with IE node.</param>
            /// <param name="pNode">The current node on which ModelCompraerison job is being executed</param>
            /// <param name="inputSpreadsheet">Selected input spreadsheet for prediction stats.</param>
            /// <param name="continuousVariables">List of selected continuous variables in case of non DMA models.</param>
            /// <param name="categoricalVariables">List of selected categorical variables in case of non DMA models.</param>
            /// <param name="models">Selected models.</param>
            /// <param name="type">The type of models selected.</param>
            /// <param name="modelStats">Spreadsheet with model prediction stats.</param>
            /// <param name="outcolnamesnonlocalized">default model stats sps output column names</param>
            /// <returns>Status of job</returns>
            int ModelStats(IDMNodeHelper DataMiner, DataMinerNode pNode, InputSpreadsheet inputSpreadsheet, string[] continuousVariables, string[] categoricalVariables, IModelComparisonFunctionBase[] models, EnumModelType type, out Spreadsheet modelStats, out object outcolnamesnonlocalized);
        }
    }
}
