/*
 * Declares the option surface of a generalized linear model results view as plain read/write
 * properties. Most members are boolean switches for tables, plots and a block of output formats. A
 * few doubles and ints carry levels, counts and an index. Nothing in this contract ties one member
 * to another or fixes an order of calls, so callers may set them in any sequence.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    /// <summary>
    /// ComVisible(true) with a fixed Guid publishes this interface to COM under that identifier.
    /// Early-bound COM callers reach members by their position, so reordering, inserting or
    /// retyping members changes the layout those callers expect.
    /// </summary>
    [ComVisible(true), Guid("c9e2a20a-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IGLZMultipleRegressionResults
    {
        /// <summary>
        /// Plot switches; each is an independent flag, so this contract allows several to be on at
        /// once.
        /// </summary>
        bool PredictedValues { get; set; }
        bool PredictedVsResidual { get; set; }
        bool ObservedVsPredicted { get;set; }
        bool ObservedVsResidual { get; set; }
        bool ProbabilityPlotOfResiduals { get; set; }
        bool HistogramOfResiduals { get; set; }

        /// <summary>
        /// One flag per output format, named as the formats stand. PMML and PMML4_2 are separate
        /// members, so setting one does not set the other.
        /// </summary>
        bool PMML { get; set; }
        bool SVB { get; set; }
        bool CPP { get; set; }
        bool CSharp { get; set; }
        bool Java { get; set; }
        bool SAS { get; set; }
        bool SQLCSharp { get; set; }
        bool TeraData { get; set; }
        bool UDF { get; set; }
        bool PMML4_2 { get; set; }

        /// <summary>
        /// These two doubles are the only fractional settings here, and the interface itself
        /// declares no range for either value.
        /// </summary>
        double SignLev { get; set; }
        double ConfLimit { get; set; }

        /// <summary>
        /// Table and statistic switches; like the plot flags, each is read and written on its own
        /// with no grouping.
        /// </summary>
        bool ModelBuilding { get; set; }
        bool SummaryofAllEffects { get; set; }
        bool Type1LRTest { get; set; }
        bool Type3LRTest { get; set; }
        bool Estimates { get; set; }
        bool VCMatrix { get; set; }
        bool CellStatistics { get; set; }
        bool CorrMatrix { get; set; }
        bool DesignTerm { get; set; }
        bool ConfIntervals { get; set; }
        bool IterResults { get; set; }
        bool GoodnessOfFit { get; set; }
        bool RawData { get; set; }
        bool Aggregation { get; set; }
        bool AggregationData { get; set; }
        bool Overdispersion { get; set; }
        bool PearsonChiSqu { get; set; }
        bool Deviance { get; set; }
        /// <summary>
        /// HLGroups is an int count mixed in among the booleans; its type alone admits zero and
        /// negative values.
        /// </summary>
        int HLGroups { get; set; }
        /// <summary>
        /// Analysis, CrossVal and Both are three separate booleans, so this contract does not make
        /// them mutually exclusive.
        /// </summary>
        bool Analysis { get; set; }
        bool CrossVal { get; set; }
        bool Both { get; set; }
        bool BasicResidual { get; set; }
        bool SpreadSheetPredictedValues { get; set; }
        bool StdResiduals { get; set; }
        bool OtherObsStats { get; set; }
        bool ClassificationOfCasesAndOddsRatio { get; set; }
        bool LiftChart { get; set; }
        bool ROCCurve { get; set; }
        bool PredAndResidual { get; set; }
        bool Residuals { get; set; }
        bool ObsPred { get; set; }
        bool Observedvalues { get; set; }
        bool ObsResidual { get; set; }
        bool PearsonResid { get; set; }
        bool ResAndCaseNo { get; set; }
        bool PPlotofObs { get; set; }
        bool PPlotoResid { get; set; }
        /// <summary>
        /// ConfLev is an int while ConfLimit above is a double, so the two are set through
        /// different numeric types.
        /// </summary>
        int ConfLev { get; set; }
        int NumberOfCategoriesForHistograms { get; set; }
        bool PredAnPResid { get; set; }
        bool PredAndDResids { get; set; }
        bool ObsAndPResids { get; set; }
        bool ObsAndDResids { get; set; }
        bool ResAndPResids { get; set; }
        bool ResAndDResids { get; set; }
        bool PredAndLeverage { get; set; }
        bool PredAndUwgtLev { get; set; }
        bool PredAndDiffXSquare { get; set; }
        bool LevAndDiffXSquare { get; set; }
        bool PredamdDiffDev { get; set; }
        bool LevAndDiffDev { get; set; }
        bool PredAndCookD { get; set; }
        bool LevAndCookD { get; set; }
        /// <summary>
        /// MeansCategoricalFactorIndex is a plain int, and nothing here binds its range to any
        /// list.
        /// </summary>
        int MeansCategoricalFactorIndex { get; set; }
        /// <summary>
        /// Unweighted, weighted and predicted values each come as a value flag, a plot flag and an
        /// all-margin-tables flag, making nine members in three parallel sets.
        /// </summary>
        bool ObservedUnweighted { get; set; }
        bool ObservedUnweightedPlot { get; set; }
        bool AllMarginTablesUnWeighted { get; set; }
        bool Observedweighted { get; set; }
        bool ObservedweightedPlot { get; set; }
        bool AllMarginTablesWeighted { get; set; }
        bool Predicted { get; set; }
        bool PredictedPlot { get; set; }
        bool AllMarginTablesPredicted { get; set; }

        /// <summary>
        /// These two display switches are declared last; appending new members after them keeps the
        /// positions of existing members unchanged.
        /// </summary>
        bool ShowStdError { get; set; }
        bool StackedHist { get; set; }
    }
}
