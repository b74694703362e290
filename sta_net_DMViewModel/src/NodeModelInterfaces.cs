using System;

// Handler interfaces of the node models that these view models call through ModelInterface
// (the model class implements them): each _Parameters_/
// Parameters_event_ handler takes the command parameter and a ViewModelEventArgs, as the models'
// handlers are declared.

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.TextMining
{
    public interface ITextMiningModel
    {
        void _Parameters__SelectVariablesDocumentPath(object sender, EventArgs e);
        void _Parameters_SaveAsSynonym(object sender, EventArgs e);
        void _Parameters_OpenSynonymFileDialog(object sender, EventArgs e);
        void _Parameters_FileOpenDialog(object sender, EventArgs e);
        void _Parameters_PhrasesFileOpenDialog(object sender, EventArgs e);
        void _Parameters_StopWordFileOpenDialog(object sender, EventArgs e);
        void _Parameters_SynonymFileOpenDialog(object sender, EventArgs e);
        void _Parameters_InclusionFileOpenDialog(object sender, EventArgs e);
        void _Parameters_SynonymEditOpenDialog(object sender, EventArgs e);
        void _Parameters_PhrasesEditOpenDialog(object sender, EventArgs e);
        void _Parameters_SynonymOK(object sender, EventArgs e);
        void _Parameters_EditOK(object sender, EventArgs e);
        void _Parameters_OpenEditFileDialog(object sender, EventArgs e);
        void _Parameters_NewSaveAsEditDialog(object sender, EventArgs e);
        void _Parameters_CancelSynonymsFileDialog(object sender, EventArgs e);
        void _Parameters_CancelEditDialog(object sender, EventArgs e);
        void _Parameters_OpenProject(object sender, EventArgs e);
        void _Parameters_OpenPreProcessingSVBMacro(object sender, EventArgs e);
        void _Parameters_SelectExtraVariable(object sender, EventArgs e);
    }
}

namespace AlreRen.DataMinerNodes.ViewModel.NonLinearEstimation
{
    public interface INonLinearEstimationModel
    {
        void SetDefaults4StartValuesAndIniStepSizes(NonLinearEstimationSpecs specs);
        void _Parameters_FunctionToBeEstimated(object sender, EventArgs e);
        void _Parameters_SelectCodes0(object sender, EventArgs e);
        void _Parameters_SelectCodes1(object sender, EventArgs e);
        void _Parameters_SelectStartValues(object sender, EventArgs e);
        void _Parameters_SelectIniStepSizes(object sender, EventArgs e);
        void _Parameters_SavePredictedAndResidualValues(object sender, EventArgs e);
        void _Parameters_SelectMatrixVars(object sender, EventArgs e);
        void _Parameters_SelectVars4BoxWisherPlot(object sender, EventArgs e);
    }
}

namespace AlreRen.DataMinerNodes.ViewModel.RandomSampling
{
    public interface IRandomSamplingModel
    {
        /// <summary>
        /// Splits the stored strata code text into the codes of each strata variable.
        /// </summary>
        string[][] RecoverCodes(string rawCodeStr);
        void Parameters_event_SelectVariables(object sender, EventArgs e);
        void Parameters_event_SelectStratifiedSamplingVariable(object sender, EventArgs e);
        void Parameters_event_SelectStratifiedSamplingCodes(object sender, EventArgs e);
    }
}

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The factor analysis model's handlers (IFactorAnalysis is the node's COM interface, so the
    /// settings ask the model through this one).
    /// </summary>
    public interface IFactorAnalysisModel
    {
        void CreateAnalysisToExtractFactors(FactorAnalysisSpecs vParameters);
        void Parameters_event_Select2DScatterplotsVariables(object sender, EventArgs e);
        void Parameters_event_Select3DScatterplotsVariables(object sender, EventArgs e);
        void Parameters_event_SelectSurfaceplotVariables(object sender, EventArgs e);
        void Parameters_event_SelectScatterplotMatrixVariables(object sender, EventArgs e);
        void Parameters_event_SelectHistogramsVariables(object sender, EventArgs e);
        void Parameters_event_SelectBoxWhiskerPlotVariables(object sender, EventArgs e);
        void Parameters_event_NormalProbabilityPlotVariables(object sender, EventArgs e);
        void Parameters_event_SelectThreeDHistogramsAndBivariateDistributionsVariables(object sender, EventArgs e);
        void Parameters_event_SelectPlotof2DloadingsFactors(object sender, EventArgs e);
        void Parameters_event_SelectPlotof3DloadingsFactors(object sender, EventArgs e);
        void Parameters_event_SelectInputVariablesWithFactorScores(object sender, EventArgs e);
    }
}
