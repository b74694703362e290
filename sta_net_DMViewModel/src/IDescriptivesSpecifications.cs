/*
 * Declares COM-visible settings for descriptive statistics as flat get/set properties. They cover
 * data-handling flags, a toggle for each statistic, doubles and ints that parameterize some of
 * those statistics, graph toggles, and variable and code lists as strings for each graph type. The
 * interface carries no logic. Whether an implementation reads a parameter while its toggle is
 * false is up to that implementation.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a1b6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDescriptivesSpecifications
    {
        string Variables { get; set;}

        bool WghtdMomnts { get; set;}

        /// <summary>
        /// The two degrees-of-freedom flags are separate bools, and nothing here keeps them
        /// exclusive.
        /// </summary>
        bool DfEqualsWMinus1 { get; set;}

        bool DfEqualsNMinus1 { get; set;}

        bool CasewiseDeletionOfMD { get; set;}

        bool PairwiseDeletionOfMD { get; set;}

        bool ValidN { get; set;}

        bool PercentValidObs { get; set;}

        bool Mean { get; set;}

        bool Sum { get; set;}

        bool Median { get; set;}

        bool Mode { get; set;}

        bool GMean { get; set;}

        bool HMean { get; set;}

        bool STDV { get; set;}

        bool CIforSampleSD { get; set;}

        /// <summary>
        /// IntervalForSampleSD is an unchecked double declared right after its CIforSampleSD
        /// toggle. LimitsForMeans follows ConfLimitsforMeans in the same way.
        /// </summary>
        double IntervalForSampleSD { get; set;}

        bool CoeffVariation { get; set;}

        bool Variance { get; set;}

        bool StdErrMean { get; set;}

        bool ConfLimitsforMeans { get; set;}

        double LimitsForMeans { get; set;}

        bool Skewness { get; set;}

        bool StdErrSkewness { get; set;}

        bool Kurtosis { get; set;}

        bool StdErrKurtosis { get; set;}

        bool MinMax { get; set;}

        bool LowerUpperQuartiles { get; set;}

        bool PercentileBoundaries { get; set;}

        /// <summary>
        /// FirstPercentile and SecondPercentile are doubles with no ordering or range check, so the
        /// contract accepts a first value above the second.
        /// </summary>
        double FirstPercentile { get; set;}

        double SecondPercentile { get; set;}

        bool Range { get; set;}

        bool QuartileRange { get; set;}

        bool SummaryStatistics { get; set;}

        bool CompoundGraphs1 { get; set;}

        bool CompoundGraphs2 { get; set;}

        bool FrequencyTables { get; set;}

        bool Histograms { get; set;}

        bool BoxWhiskerPlot { get; set;}

        bool GraphicalSummary { get; set;}

        bool TrimmedMean { get; set;}

        /// <summary>
        /// TMeanPercentCases and WMeanPercentCases are unchecked doubles, each declared right after
        /// its mean toggle.
        /// </summary>
        double TMeanPercentCases { get; set;}

        bool WinsorizedMean { get; set;}

        double WMeanPercentCases { get; set;}

        bool GrubbsTest { get; set;}

        /// <summary>
        /// UseNumberofIntervals and the int NumberofIntervals are independent members. The
        /// interface sets no bounds on the count, so zero or negative values compile and pass
        /// through.
        /// </summary>
        bool UseNumberofIntervals { get; set;}

        int NumberofIntervals { get; set;}

        bool UseIntegerIntervalsCategories { get; set;}

        bool NormalExpectedFrequencies { get; set;}

        bool Kolmogorov_Lilliefors { get; set;}

        bool Shapiro_Wilks { get; set;}

        bool CompressedStemAndLeaf { get; set;}

        bool StemLeafPlot { get; set;}

        bool NormalProbPlot { get; set;}

        bool HalfNormalProbPlot { get; set;}

        bool DetrendedNormalProbPlot { get; set;}

        bool DisplayLongVariableNames { get; set;}

        bool ExtendedPrecisionCalculations { get; set;}

        /// <summary>
        /// The four BoxWhisker flags are independent bools, so the contract allows any combination,
        /// including none.
        /// </summary>
        bool BoxWhisker_Median_Quartiles_Range { get; set;}

        bool BoxWhisker_Mean_SE_SD { get; set;}

        bool BoxWhisker_Mean_SD { get; set;}

        bool BoxWhisker_Mean_SE { get; set;}

        bool TwoDScatterplots { get; set;}

        bool TwoDScatterplotsWithNames { get; set;}

        bool ThreeDScatterplots { get; set;}

        bool ThreeDScatterplotsWithNames { get; set;}

        bool Surfaceplots { get; set;}

        bool ScatterplotMatrix { get; set;}

        bool ThreeDHistogramsAndBivariateDistributions { get; set;}

        bool CategorizedBoxWhiskerplots { get; set;}

        bool CategorizedMeansplots { get; set;}

        bool CategorizedHistogramsplots { get; set;}

        bool CategorizedNormalProbabilityplots { get; set;}

        bool CategorizedHalfNormalProbabilityplots { get; set;}

        bool CategorizedDetrendedNormalProbabilityplots { get; set;}

        bool CategorizedScatterplots { get; set;}

        /// <summary>
        /// Each Variables and Codes string below matches a graph toggle above by name. The
        /// interface does not require a non-empty list when that toggle is true.
        /// </summary>
        string Scatterplot2DVariables { get; set;}

        string Scatterplot2DWithNamesVariables { get; set;}

        string Scatterplot3DVariables { get; set;}

        string Scatterplot3DWithNamesVariables { get; set;}

        string SurfaceplotVariables { get; set;}

        string ScatterplotMatrixVariables { get; set;}

        string ThreeDHistogramVariables { get; set;}

        string CategorizedBoxWhiskerplotVariables { get; set;}

        string CategorizedBoxWhiskerplotCodes { get; set;}

        string CategorizedMeansplotVariables { get; set;}

        string CategorizedMeansplotCodes { get; set;}

        /// <summary>
        /// ConfidenceIntervalForMeansPlot is an unchecked double placed among the strings for the
        /// categorized means plot.
        /// </summary>
        double ConfidenceIntervalForMeansPlot { get; set;}

        string CategorizedHistogramsplotVariables { get; set;}

        string CategorizedHistogramsplotCodes { get; set;}

        string CategorizedNormalProbabilityplotVariables { get; set;}

        string CategorizedNormalProbabilityplotCodes { get; set;}

        string CategorizedHalfNormalProbabilityplotVariables { get; set;}

        string CategorizedHalfNormalProbabilityplotCodes { get; set;}

        string CategorizedDetrendedNormalProbabilityplotVariables { get; set;}

        string CategorizedDetrendedNormalProbabilityplotCodes { get; set;}

        string CategorizedScatterplotVariables { get; set;}

        string CategorizedScatterplotCodes { get; set;}

        /// <summary>
        /// Three percentile members end the interface: a string list, a PercentileOptions value and
        /// an int count. Nothing ties them to FirstPercentile and SecondPercentile.
        /// </summary>
        string PercentileBoundaryList { get; set;}

        PercentileOptions PercentileBoundariesType { get; set;}

        int PercentileIntervals { get; set;}
    }
}
