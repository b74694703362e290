/*
 * Holds the choices for a descriptive statistics run as public boolean flags and numeric settings,
 * each starting at the value its initializer gives. The XmlRoot attribute puts the root element in
 * the given namespace so XmlSerializer can save and restore an instance. XmlSerializer builds the
 * object with the default constructor first, so any field missing from the XML keeps its
 * initializer value. Nothing in the class ties a flag to the numeric setting that shares its name.
 */
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Descriptives
{
    [XmlRoot(Namespace = "AlreRen.DataMinerNodes.ViewModel.Descriptives")]
    public class Statistics
    {
        /// <summary>
        /// Flags with no initializer start false. Only m_ValidN, m_Mean, m_STDV, m_MinMax,
        /// m_BoxWhisker_Mean_SD, m_Kolmogorov_Lilliefors, m_SummaryStatistics and
        /// m_EnableNumberofIntevalsOptions start true.
        /// </summary>
        public bool m_ValidN = true;
        public bool m_PercentValidObs;
        public bool m_Sum;
        public bool m_Mean = true;
        public bool m_Median;
        public bool m_Mode;
        public bool m_GMean;
        public bool m_HMean;
        public bool m_CIforSampleSD;
        public bool m_CoeffVariation;
        public bool m_STDV = true;
        public bool m_Variance;
        public bool m_StdErrMean;
        public bool m_ConfLimitsforMeans;
        public bool m_Skewness;
        public bool m_StdErrSkewness;
        public bool m_Kurtosis;
        public bool m_StdErrKurtosis;
        public bool m_LowerUpperQuartiles;
        public bool m_PercentileBoundaries;
        public bool m_Range;
        public bool m_QuartileRange;
        public bool m_TrimmedMean;
        public bool m_WinsorizedMean;
        public bool m_MinMax = true;
        public bool m_GrubbsTest;
        public bool m_CompoundGraphs1;
        public bool m_CompoundGraphs2;
        public bool m_FrequencyTables;
        public bool m_Histograms;
        public bool m_BoxWhiskerPlot;
        public bool m_GraphicalSummary;
        public bool m_StemLeafPlot;
        public bool m_NormalProbPlot;
        public bool m_HalfNormalProbPlot;
        public bool m_DetrendedNormalProbPlot;
        public bool m_NormalExpectedFrequencies;
        public bool m_Shapiro_Wilks;
        public bool m_CompressedStemAndLeaf;
        public bool m_DisplayLongVariableNames;
        public bool m_ExtendedPrecisionCalculations;
        /// <summary>
        /// These four box-whisker flags are separate fields, so nothing here stops several of them
        /// from being true at once; by default only m_BoxWhisker_Mean_SD is set.
        /// </summary>
        public bool m_BoxWhisker_Median_Quartiles_Range;
        public bool m_BoxWhisker_Mean_SE_SD;
        public bool m_BoxWhisker_Mean_SD = true;
        public bool m_BoxWhisker_Mean_SE;
        public bool m_TwoDScatterplots;
        public bool m_TwoDScatterplotsWithNames;
        public bool m_ThreeDScatterplots;
        public bool m_ThreeDScatterplotsWithNames;
        public bool m_Surfaceplots;
        public bool m_ScatterplotMatrix;
        public bool m_ThreeDHistogramsAndBivariateDistributions;
        public bool m_CategorizedHistograms;
        public bool m_CategorizedBoxWhiskerplots;
        public bool m_CategorizedMeansplots;
        public bool m_CategorizedHistogramsplots;
        public bool m_CategorizedNormalProbabilityplots;
        public bool m_CategorizedHalfNormalProbabilityplots;
        public bool m_CategorizedDetrendedNormalProbabilityplots;
        public bool m_CategorizedScatterplots;

        public bool m_Kolmogorov_Lilliefors = true;
        public bool m_SummaryStatistics = true;

        public bool m_EnableNumberofIntevalsOptions = true;

        /// <summary>
        /// The level settings hold 95.0 rather than 0.95, so new values need the same scale.
        /// </summary>
        public double d_CIforSampleSD = 95.0D;
        public double d_CLimitsforMeans = 95.0D;
        /// <summary>
        /// The two percentile settings default to 10 and 90, one on either side of 50.
        /// </summary>
        public double d_FirstPercentile = 10.0D;
        public double d_SecondPercentile = 90.0D;
        /// <summary>
        /// Both trim settings default to 5.0 and can be changed independently.
        /// </summary>
        public double d_TMeanTrimCases = 5.0D;
        public double d_WMeanTrimCases = 5.0D;

        /// <summary>
        /// The count of 10 goes with the default CategorizationIntervalType member of the matching
        /// name.
        /// </summary>
        public int i_UseNumberofIntervals = 10;
        public CategorizationIntervals CategorizationIntervalType = CategorizationIntervals.UseNumberofIntervals;

        public int i_PercentileIntervals = 10;

        /// <summary>
        /// Plain text holding nine values separated by single spaces, from 10 to 90 in steps of 10;
        /// this class stores it as given and does no parsing or range checking.
        /// </summary>
        public string str_PercentileBoundaryList = "10 20 30 40 50 60 70 80 90";

        public double d_CIForMeansPlot = 95.0D;

    }
}
