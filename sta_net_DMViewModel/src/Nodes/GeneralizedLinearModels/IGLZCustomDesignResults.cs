#region Using directives

using System;
using System.Xml.Serialization;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    /// <summary>
    /// Result and output options for a GLZ custom design step. This interface has
    /// CodeGeneratorScore and ScaledEstimates, which the factorial and main-effect results
    /// interfaces do not. Keep the shared members in the same relative order as those interfaces so
    /// scripts behave the same across them. The GUID must never change.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("c9e2a211-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IGLZCustomDesignResults
    {
        #region Save Predicted Values
        /// <summary>
        /// Predicted values.
        /// </summary>
        bool PredictedValues { get; set; }

        /// <summary>
        /// Predicted vs. residual.
        /// </summary>
        bool PredictedVsResidual { get; set; }

        /// <summary>
        /// Observed vs. predicted.
        /// </summary>
        bool ObservedVsPredicted { get; set; }

        /// <summary>
        /// Observed vs. residual.
        /// </summary>
        bool ObservedVsResidual { get; set; }

        /// <summary>
        /// Probability Plot of Residuals.
        /// </summary>
        bool ProbabilityPlotOfResiduals { get; set; }

        /// <summary>
        /// Histogram of residuals.
        /// </summary>
        bool HistogramOfResiduals { get; set; }
        #endregion

        #region Export Results
        /// <summary>
        /// Export PMML to each run.
        /// </summary>
        bool PMML { get; set; }

        /// <summary>
        /// Export Scoring Virtual Machine to each run.
        /// </summary>
        bool SVB { get; set; }

        /// <summary>
        /// Export C++ code to each run.
        /// </summary>
        bool CPP { get; set; }

        /// <summary>
        /// Export C# code to each run.
        /// </summary>
        bool CSharp { get; set; }

        /// <summary>
        /// Export Java code to each run.
        /// </summary>
        bool Java { get; set; }

        /// <summary>
        /// Export SAS code to each run.
        /// </summary>
        bool SAS { get; set; }

        /// <summary>
        /// Export SQL-C# sp code to each run.
        /// </summary>
        bool SQLCSharp { get; set; }

        /// <summary>
        /// Export Teradata UDF code to each run.
        /// </summary>
        bool TeraData { get; set; }

        /// <summary>
        /// Export SQL UDF code to each run.
        /// </summary>
        bool UDF { get; set; }

        /// <summary>
        /// Export All current results as CSV file for plugin 'Code generator for score in plugins'.
        /// </summary>
        bool CodeGeneratorScore { get; set; }

        /// <summary>
        /// Export PMML 4.2 to each run.
        /// </summary>
        bool PMML4_2 { get; set; }
        #endregion

        #region Quick Options
        /// <summary>
        /// Significance level. Value has to be between 0 and 1.
        /// </summary>
        double SignLev { get; set; }

        /// <summary>
        /// Confidence limit.
        /// </summary>
        double ConfLimit { get; set; }

        /// <summary>
        /// Model building.
        /// </summary>
        bool ModelBuilding { get; set; }

        /// <summary>
        /// Summary of all effects.
        /// </summary>
        bool SummaryofAllEffects { get; set; }

        /// <summary>
        /// Type 1 LR test.
        /// </summary>
        bool Type1LRTest { get; set; }

        /// <summary>
        /// Type 3 LR test.
        /// </summary>
        bool Type3LRTest { get; set; }

        /// <summary>
        /// Estimates.
        /// </summary>
        bool Estimates { get; set; }

        /// <summary>
        /// Variance- covariance matrix.
        /// </summary>
        bool VCMatrix { get; set; }

        /// <summary>
        /// Cell statistics.
        /// </summary>
        bool CellStatistics { get; set; }

        /// <summary>
        /// Correlations matrix.
        /// </summary>
        bool CorrMatrix { get; set; }

        /// <summary>
        /// Design term.
        /// </summary>
        bool DesignTerm { get; set; }

        /// <summary>
        /// Confidence intervals.
        /// </summary>
        bool ConfIntervals { get; set; }

        /// <summary>
        /// Iteration results.
        /// </summary>
        bool IterResults { get; set; }

        /// <summary>
        /// Goodness of fit.
        /// </summary>
        bool GoodnessOfFit { get; set; }

        #region Goodness of Fit
        /// <summary>
        /// Raw data.
        /// </summary>
        bool RawData { get; set; }

        /// <summary>
        /// Aggregation.
        /// </summary>
        bool Aggregation { get; set; }

        /// <summary>
        /// Aggregation data.
        /// </summary>
        bool AggregationData { get; set; }

        /// <summary>
        /// Overdispersion.
        /// </summary>
        bool Overdispersion { get; set; }

        /// <summary>
        /// Pearson chi-square.
        /// </summary>
        bool PearsonChiSqu { get; set; }

        /// <summary>
        /// Deviance.
        /// </summary>
        bool Deviance { get; set; }

        /// <summary>
        /// HL groups.
        /// </summary>
        int HLGroups { get; set; }
        #endregion
        #endregion

        #region Quick Predicted & Residual Values
        /// <summary>
        /// Predicted and residual values Analysis.
        /// </summary>
        bool Analysis { get; set; }

        /// <summary>
        /// Predicted & Residual Values Crossvalidation.
        /// </summary>
        bool CrossVal { get; set; }

        /// <summary>
        /// Predicted & Residual Values Both.
        /// </summary>
        bool Both { get; set; }

        /// <summary>
        /// Basic statistics of predicted and residual values.
        /// </summary>
        bool BasicResidual { get; set; }

        /// <summary>
        /// Spreadsheet of predicted values and residuals.
        /// </summary>
        bool SpreadSheetPredictedValues { get; set; }

        /// <summary>
        /// Standardized residuals.
        /// </summary>
        bool StdResiduals { get; set; }

        /// <summary>
        /// Other observations statistics.
        /// </summary>
        bool OtherObsStats { get; set; }

        /// <summary>
        /// Classification of cases and odds ratio.
        /// </summary>
        bool ClassificationOfCasesAndOddsRatio { get; set; }

        /// <summary>
        /// Lift chart.
        /// </summary>
        bool LiftChart { get; set; }

        /// <summary>
        /// ROC curve.
        /// </summary>
        bool ROCCurve { get; set; }
        #endregion


        #region Graph
        /// <summary>
        /// Predicted & residual.
        /// </summary>
        bool PredAndResidual { get; set; }

        /// <summary>
        /// Observed value.
        /// </summary>
        bool Residuals { get; set; }

        /// <summary>
        /// Observed & predicted.
        /// </summary>
        bool ObsPred { get; set; }

        /// <summary>
        /// Predicted value.
        /// </summary>
        bool Observedvalues { get; set; }

        /// <summary>
        /// Observed & residual.
        /// </summary>
        bool ObsResidual { get; set; }

        /// <summary>
        /// Pearson residual.
        /// </summary>
        bool PearsonResid { get; set; }

        /// <summary>
        /// Residual & case no.
        /// </summary>
        bool ResAndCaseNo { get; set; }

        /// <summary>
        /// P-Plot of observed value.
        /// </summary>
        bool PPlotofObs { get; set; }

        /// <summary>
        /// P-Plot of residual.
        /// </summary>
        bool PPlotoResid { get; set; }

        /// <summary>
        /// Confidence level.
        /// </summary>
        int ConfLev { get; set; }

        /// <summary>
        /// Number of categories.
        /// </summary>
        int NumberOfCategoriesForHistograms { get; set; }

        /// <summary>
        /// Predicted & Pearson residuals.
        /// </summary>
        bool PredAnPResid { get; set; }

        /// <summary>
        /// Predicted & deviance residuals.
        /// </summary>
        bool PredAndDResids { get; set; }

        /// <summary>
        /// Observed & Pearson residuals.
        /// </summary>
        bool ObsAndPResids { get; set; }

        /// <summary>
        /// Observed & Deviance residuals.
        /// </summary>
        bool ObsAndDResids { get; set; }

        /// <summary>
        /// Residuals & Pearson residuals.
        /// </summary>
        bool ResAndPResids { get; set; }

        /// <summary>
        /// Residuals & Deviance residuals.
        /// </summary>
        bool ResAndDResids { get; set; }


        /// <summary>
        /// Predicted & leverage.
        /// </summary>
        bool PredAndLeverage { get; set; }

        /// <summary>
        /// Predicted & unweighted leverages.
        /// </summary>
        bool PredAndUwgtLev { get; set; }

        /// <summary>
        /// Predicted & diff X square.
        /// </summary>
        bool PredAndDiffXSquare { get; set; }

        /// <summary>
        /// Leverage & diff X square.
        /// </summary>
        bool LevAndDiffXSquare { get; set; }

        /// <summary>
        /// Predicted & diff X deviance.
        /// </summary>
        bool PredamdDiffDev { get; set; }

        /// <summary>
        /// Leverage & diff X deviance.
        /// </summary>
        bool LevAndDiffDev { get; set; }

        /// <summary>
        /// Predicted & Cook's distance.
        /// </summary>
        bool PredAndCookD { get; set; }

        /// <summary>
        /// Leverage & Cook's Distance.
        /// </summary>
        bool LevAndCookD { get; set; }
        #endregion

        #region Categorical Prediction and Observed Means
        /// <summary>
        /// Index of categorical factor.
        /// </summary>
        int MeansCategoricalFactorIndex { get; set; }

        /// <summary>
        /// Observed unweighted.
        /// </summary>
        bool ObservedUnweighted { get; set; }

        /// <summary>
        /// Observed unweighted plot.
        /// </summary>
        bool ObservedUnweightedPlot { get; set; }

        /// <summary>
        /// All margin tables unweighted.
        /// </summary>
        bool AllMarginTablesUnWeighted { get; set; }

        /// <summary>
        /// Observed weighted.
        /// </summary>
        bool Observedweighted { get; set; }

        /// <summary>
        /// Observed weighted plot.
        /// </summary>
        bool ObservedweightedPlot { get; set; }

        /// <summary>
        /// All margin tables weighted.
        /// </summary>
        bool AllMarginTablesWeighted { get; set; }

        /// <summary>
        /// Predicted.
        /// </summary>
        bool Predicted { get; set; }

        /// <summary>
        /// Predicted plot.
        /// </summary>
        bool PredictedPlot { get; set; }

        /// <summary>
        /// All margin tables predicted.
        /// </summary>
        bool AllMarginTablesPredicted { get; set; }

        /// <summary>
        /// Show standard errors.
        /// </summary>
        bool ShowStdError { get; set; }
        #endregion

        /// <summary>
        /// Stacked histogram.
        /// </summary>
        bool StackedHist { get; set; }

        /// <summary>
        /// Scaled estimates.
        /// </summary>
        bool ScaledEstimates { get; set; }
    }
}
