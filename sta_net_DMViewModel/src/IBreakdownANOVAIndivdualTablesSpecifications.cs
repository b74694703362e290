/*
 * Declares the COM-visible, read-write settings contract of a breakdown ANOVA individual-tables
 * node: bool switches, strings for variable lists and selections, and a few doubles. Every member
 * is a property and there are no methods, so the contract neither validates values nor ties a
 * switch to the string beside it. Member order fixes the dual-interface vtable, so additions
 * belong at the end.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{

    //--------------------------------------------------------------------------
    //     BreakdownANOVAIndivdualTablesSpecifications
    //--------------------------------------------------------------------------  
    #region IBreakdownANOVAIndivdualTablesSpecifications

    [Guid("c9e2a1c2-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IBreakdownANOVAIndivdualTablesSpecifications
    {
        // Properties 
        #region Interface Properties
        string Variables { get; set; }
        bool WghtdMomnts { get; set; }
        /// <summary>
        /// DfEqualsWMinus1 and DfEqualsNMinus1 are separate bools, as are CasewiseDeletionOfMD and
        /// PairwiseDeletionOfMD; the interface does not stop both members of a pair from being
        /// true.
        /// </summary>
        bool DfEqualsWMinus1 { get; set; }
        bool DfEqualsNMinus1 { get; set; }
        bool CasewiseDeletionOfMD { get; set; }
        bool PairwiseDeletionOfMD { get; set; }
        string CodesforGroupingVars { get; set; }
        bool SummaryTableofStatistics { get; set; }
        bool DetailedTwowayTables { get; set; }
        bool ANOVA { get; set; }
        bool CategorizedBoxAndWhiskerPlot { get; set; }
        bool CategorizedHistograms { get; set; }
        bool MarginalMeans { get; set; }
        bool ReorderFactorsInTable { get; set; }
        bool ValidN { get; set; }
        bool PercentValidN { get; set; }
        bool Sums { get; set; }
        bool PercentSums { get; set; }
        bool MinMax { get; set; }
        bool STDVs { get; set; }
        bool Variances { get; set; }
        bool StdErrMean { get; set; }
        bool ConfLimitsforMeans { get; set; }
        /// <summary>
        /// LimitsForMeans, the two percentiles, p_ValueForHighlighting and
        /// ConfidenceIntervalForMeansPlot are unconstrained doubles; any range check belongs to the
        /// implementer.
        /// </summary>
        double LimitsForMeans { get; set; }
        bool MedianAndQuartiles { get; set; }
        bool PercentileBoundaries { get; set; }
        double FirstPercentile { get; set; }
        double SecondPercentile { get; set; }
        double p_ValueForHighlighting { get; set; }
        double ConfidenceIntervalForMeansPlot { get; set; }
        bool WelchsFTest { get; set; }
        bool LeveneTests { get; set; }
        bool BrownForsytheTests { get; set; }
        bool CategorizedNormalPPlot { get; set; }
        bool CategorizedHalfNormalPPlot { get; set; }
        bool CategorizedDetrendedNormalPPlot { get; set; }
        bool MeansVsSTDVsPlot { get; set; }
        bool InteractionPlot { get; set; }
        bool PlotConfidenceIntervalsForMeans { get; set; }
        bool Subgroup { get; set; }
        string GroupingVariable { get; set; }
        /// <summary>
        /// These members are typed only as string, so variable lists travel as text and their
        /// format and parsing are left to the implementer.
        /// </summary>
        string CategorizedBoxWhiskerPlotVariables { get; set; }
        string CategorizedHistogramsVariables { get; set; }
        string CategorizedNormalPPlotVariables { get; set; }
        string CategorizedHalfNormalPPlotVariables { get; set; }
        string CategorizedDetrendedNormalPPlotVariables { get; set; }
        string Means_STDVsPlotVariables { get; set; }
        string FactorVariables { get; set; }
        string ReorderedFactorVariables { get; set; }
        string InteractionPlotVariables { get; set; }
        string InteractionPlotResultsSelection { get; set; }
        string InteractionPlotSelectionOption { get; set; }
        bool ComputeSignificanceLevels { get; set; }
        bool ComputeCovariances { get; set; }
        bool ShowPairwiseN { get; set; }
        bool ShowPairwiseMeans { get; set; }
        bool ShowPairwiseStandardDeviations { get; set; }
        bool CategorizedScatterplot { get; set; }
        bool WithinGroupCorrelations { get; set; }
        bool CorrelationMatrix { get; set; }
        string CategorizedScatterplotVariables { get; set; }
        string CorrelationMatrixGroupSelection { get; set; }
        string WithinGroupCorrelationsGroupSelection { get; set; }
        bool Posthoc { get; set; }
        string DependentVariablesForPostHocTests { get; set; }
        /// <summary>
        /// The six test flags from LSDTest to TukeyHSDUnequalN sit alongside Posthoc and
        /// PostHocEnabled as independent bools; which of them take effect is not decided here.
        /// </summary>
        bool LSDTest { get; set; }
        bool ScheffeTest { get; set; }
        bool NewmanKeulsTest { get; set; }
        bool DuncansTest { get; set; }
        bool TukeyHSD { get; set; }
        bool TukeyHSDUnequalN { get; set; }
        bool PostHocEnabled { get; set; }
        bool CorrelationsEnabled { get; set; }
        double AlphaForCriticalRanges { get; set; }
        bool DisplayLongVariableNames { get; set; }
        bool DisplayLongTextLabels { get; set; }
        /// <summary>
        /// The four BoxWhisker_ flags are separate bools, so the interface allows any combination,
        /// including none or all four.
        /// </summary>
        bool BoxWhisker_Median_Quartiles_Range { get; set; }
        bool BoxWhisker_Mean_SE_SD { get; set; }
        bool BoxWhisker_Mean_SD { get; set; }
        bool BoxWhisker_Mean_SE { get; set; }
        #endregion
    }

    #endregion

}
