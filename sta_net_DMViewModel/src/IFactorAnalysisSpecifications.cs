/*
 * Declares COM-visible factor analysis settings. They cover extraction inputs (variables,
 * missing-data deletion, input file type, factor count, eigenvalue and iteration limits, method
 * and rotation), result toggles, highlight thresholds, score-saving options, and descriptive and
 * graph toggles.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a3b5-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IFactorAnalysisSpecifications
    {
        string Variables { get; set;}

	    FactorMDDeletion MDDeletion { get; set;}

	    FactorAnalysisInputFileType InputFileType { get; set;}

        /// <summary>
        /// NumberOfFactors, MinimumEigenvalue, MaxNumberOfIterations and MinimumChangeInCommunality
        /// are not checked here, so zero or negative values pass through the contract.
        /// </summary>
        int NumberOfFactors { get; set;}

        double MinimumEigenvalue { get; set;}

        int MaxNumberOfIterations { get; set;}

        double MinimumChangeInCommunality { get; set;}

	    FactorExtractionMethod FEMethod { get; set;}

        bool Eigenvalues { get; set;}

	    FactorRotation FactorRotationType { get; set;}

        bool FactorLoadings { get; set;}

        bool PlotOfLoadings2D { get; set;}

        bool PlotOfLoadings3D { get; set;}

        bool Communalities { get; set;}

        bool Screeplot { get; set;}

        bool GoodnessOfFitTest { get; set;}

        bool ReproducedAndResidualCorrelations { get; set;}

        /// <summary>
        /// The two highlight thresholds are plain doubles with no range check.
        /// </summary>
        double HighlightResidualsGreaterThan { get; set;}

        double HighlightFactorLoadingsGreaterThan { get; set;}

        bool HierarchicalAnalysisOfObliqueFactors { get; set;}

        bool FactorScoreCoefficients { get; set;}

        bool FactorScores { get; set;}

        /// <summary>
        /// InputVariablesToSaveWithFactorScores is a free string, kept separate from the
        /// SaveFactorScores flag.
        /// </summary>
        string InputVariablesToSaveWithFactorScores { get; set;}

        bool SaveFactorScores { get; set;}

        bool MeansAndSD { get; set;}

        bool Correlations { get; set;}

        bool Covariances { get; set;}

        bool CorrelationMatrix { get; set;}

        bool BoxAndWhisker { get; set;}

        /// <summary>
        /// The four BoxWhisker flags are independent bools that sit alongside the BoxAndWhisker
        /// toggle.
        /// </summary>
        bool BoxWhisker_Median_Quartiles_Range { get; set;}

        bool BoxWhisker_Mean_SE_SD { get; set;}

        bool BoxWhisker_Mean_SD { get; set;}

        bool BoxWhisker_Mean_SE { get; set;}

        bool Histograms { get; set;}

        bool NormalProbPlot { get; set;}

        bool TwoDScatterplots { get; set;}

        bool ThreeDScatterplots { get; set;}

        bool Surfaceplots { get; set;}

        bool ScatterplotMatrix { get; set;}

        bool ThreeDHistogramsAndBivariateDistributions { get; set;}

        /// <summary>
        /// The three pairwise flags end the interface. New members belong after them so that
        /// existing COM vtable slots keep their positions.
        /// </summary>
        bool PairwiseMeans { get; set;}

        bool PairwiseStdDevs { get; set;}

        bool PairwiseN { get; set;}
    }
}
