// Stand-in for the STATISTICA host application: the RAPStartupClass members that no job uses yet. They throw.
using System;
using STATISTICA;
using STARapidDeployment;

namespace StatisticaHost
{
    public partial class RAPStartupClass
    {
        string RAPStartup.Name { get { throw new NotImplementedException(); } }
        object RAPStartup.Application { get { throw new NotImplementedException(); } }
        object RAPStartup.Parent { get { throw new NotImplementedException(); } }
        object RAPStartup.ResultsSelection { set { throw new NotImplementedException(); } }
        object RAPStartup.ResultsSelectionOption { set { throw new NotImplementedException(); } }
        object RAPStartup.ResultsVariables { set { throw new NotImplementedException(); } }
        int RAPStartup.ResultsOption { set { throw new NotImplementedException(); } }
        object RAPStartup.ResultsCodes { set { throw new NotImplementedException(); } }
        string RAPStartup.ResultsSaveFileName { set { throw new NotImplementedException(); } }
        object RAPStartup.ResultsValues { set { throw new NotImplementedException(); } }
        object RAPStartup.ResultsOutputFields { set { throw new NotImplementedException(); } }
        string RAPStartup.DataInputFileNameToWriteBack { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int RAPStartup.NumberOfPMMLFiles { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int RAPStartup.CasewiseDeletionOfMD { set { throw new NotImplementedException(); } }
        int RAPStartup.MeanSubstitutionOfMD { set { throw new NotImplementedException(); } }
        int RAPStartup.IncludePredictionProbabilities { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        object RAPStartup.SummaryPrediction { get { throw new NotImplementedException(); } }
        object RAPStartup.ModelFileList { get { throw new NotImplementedException(); } }
        int RAPStartup.GainChart { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int RAPStartup.LiftChartResponse { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int RAPStartup.LiftChartLiftValue { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int RAPStartup.ResponseCategory { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int RAPStartup.CumulativeLiftChart { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        object RAPStartup.LiftChart { get { throw new NotImplementedException(); } }
        object RAPStartup.AllLiftCharts { get { throw new NotImplementedException(); } }
        object RAPStartup.ProfitChart { get { throw new NotImplementedException(); } }
        int RAPStartup.CategoryofResponse { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double RAPStartup.CostParameter { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        double RAPStartup.ProfitParameter { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        object RAPStartup.ROCCurve { get { throw new NotImplementedException(); } }
        object RAPStartup.WritingBackObject { get { throw new NotImplementedException(); } }
        Array RAPStartup.StatisticNames { get { throw new NotImplementedException(); } }
        Array RAPStartup.StatisticFlags { get { throw new NotImplementedException(); } }
        Array RAPStartup.SelectedContinuousPredictors { get { throw new NotImplementedException(); } }
        int RAPStartup.SelectedContinuousDependent { get { throw new NotImplementedException(); } }
        Array RAPStartup.PartialDerivatives { get { throw new NotImplementedException(); } }
        Array RAPStartup.StatisticsForGoodnessOfFit { get { throw new NotImplementedException(); } }
        object RAPStartup.LiftTables { get { throw new NotImplementedException(); } }
        UnmatchedCategoryHandlingMode RAPStartup.UnmatchedCategoryHandling { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        Array RAPStartup.SelectedCategoricalPredictors { get { throw new NotImplementedException(); } }
        int RAPStartup.SelectedCategoricalDependent { get { throw new NotImplementedException(); } }
        object RAPStartup.this[int m_ModelID] { get { throw new NotImplementedException(); } }
        int RAPStartup.IncludeTerminalNodeID { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int RAPStartup.PredictCasesWithMDForTrees { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int RAPStartup.AnyTreeModel { get { throw new NotImplementedException(); } }
        int RAPStartup.AnyCARTorCHAIDModel { get { throw new NotImplementedException(); } }
        int RAPStartup.MergeConfusionMatrixResultsAcrossModels { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int RAPStartup.ConfusionMatrixPercentTotalCount { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int RAPStartup.ConfusionMatrixPercentRowCount { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int RAPStartup.ConfusionMatrixPercentColumnCount { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        object RAPStartup.ConfusionMatrix { get { throw new NotImplementedException(); } }
        int RAPStartup.OverlayROCCurves { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        RPDPredictor RAPStartup.RPDPredictor { get { throw new NotImplementedException(); } }
        int RAPStartup.AllowCategoryNamesAsVarLongNamesInPredProbsCols { set { throw new NotImplementedException(); } }
        object RAPStartup.ModelQuality { get { throw new NotImplementedException(); } }
        int RAPStartup.GenerateParentTreeNodePredictions { set { throw new NotImplementedException(); } }
        int RAPStartup.ModelsGeneratePredictionProbabilities { get { throw new NotImplementedException(); } }
        int RAPStartup.NumberOfJPMMLModels { get { throw new NotImplementedException(); } }
        int RAPStartup.OK() { throw new NotImplementedException(); }
        void RAPStartup.Cancel() { throw new NotImplementedException(); }
        string RAPStartup.get_Variables() { throw new NotImplementedException(); }
        void RAPStartup.set_Variables(object pVal) { throw new NotImplementedException(); }
        string RAPStartup.SavePMMLFileToTextStream(int index) { throw new NotImplementedException(); }
        void RAPStartup.OpenPMMLFileFromTextStream(int index, string data) { throw new NotImplementedException(); }
        void RAPStartup.ParsePMMLFiles() { throw new NotImplementedException(); }
        void RAPStartup.SavePredictionsAndResidualsToInput() { throw new NotImplementedException(); }
        void RAPStartup.PredictACaseForAllModels(ref Array data, out Array predicted) { throw new NotImplementedException(); }
        object RAPStartup.Predict(object Inputs, int m_ModelID) { throw new NotImplementedException(); }
        object RAPStartup.get_PredictorCategoriesFromPMML(int m_VarID, int m_ModelID) { throw new NotImplementedException(); }
        string RAPStartup.get_LoadEnterpriseModels() { throw new NotImplementedException(); }
        void RAPStartup.set_LoadEnterpriseModels(object pVal) { throw new NotImplementedException(); }
        int RAPStartup.get_IsClassificationModel(int m_ModelID) { throw new NotImplementedException(); }
        int RAPStartup.get_IsClusteringModel(int m_ModelID) { throw new NotImplementedException(); }
        void RAPStartup.set_CustomModelNames(object arrayModelNames) { throw new NotImplementedException(); }
        string RAPStartup.get_CustomModelNames() { throw new NotImplementedException(); }
        string RAPStartup.get_ModelFileNames() { throw new NotImplementedException(); }
        void RAPStartup.set_ModelFileNames(object arrayModelNames) { throw new NotImplementedException(); }
        int RAPStartup.get_IsJPMMLModel(int m_ModelID) { throw new NotImplementedException(); }
        string StaAnalysisDialog.Name { get { throw new NotImplementedException(); } }
        object StaAnalysisDialog.Application { get { throw new NotImplementedException(); } }
        object StaAnalysisDialog.Parent { get { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsSelection { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsSelectionOption { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsVariables { set { throw new NotImplementedException(); } }
        int StaAnalysisDialog.ResultsOption { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsCodes { set { throw new NotImplementedException(); } }
        string StaAnalysisDialog.ResultsSaveFileName { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsValues { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsOutputFields { set { throw new NotImplementedException(); } }
        int StaAnalysisDialog.OK() { throw new NotImplementedException(); }
        void StaAnalysisDialog.Cancel() { throw new NotImplementedException(); }
    }
}
