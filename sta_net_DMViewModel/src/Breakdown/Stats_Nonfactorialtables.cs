/*
 * Holds the on/off choices and numeric settings for a set of descriptive statistics as plain
 * public fields with defaults. It has no logic of its own, so any reader sees these defaults until
 * a field is assigned.
 */
using System.Web;

namespace AlreRen.DataMinerNodes.ViewModel.Breakdown
{
    public class Stats_Nonfactorialtables
    {
        /// <summary>
        /// Only standard deviation, valid N and the three preset flags below start switched on;
        /// every other statistic in this list defaults to off.
        /// </summary>
        public bool m_STDV = true;
        public bool m_Variance = false;
        public bool m_ValidN = true;
        public bool m_CIforSampleSD = false;
        public bool m_CoeffVariation = false;
        public bool m_StdErrMean = false;
        public bool m_ConfLimitsforMeans = false;
        public bool m_Skewness = false;
        public bool m_StdErrSkewness = false;
        public bool m_Kurtosis = false;
        public bool m_StdErrKurtosis = false;
        public bool m_PercentValidN = false;
        public bool m_PercentValidObs = false;
        public bool m_Sums = false;
        public bool m_PercentValidSums = false;
        public bool m_Mode = false;
        public bool m_MedianAndQuartiles = false;
        public bool m_GMean = false;
        public bool m_HMean = false;
        public bool m_Range = false;
        public bool m_MinMax = false;
        public bool m_PercentileBoundaries = false;
        public bool m_TrimmedMean = false;
        public bool m_WinsorizedMean = false;
        public bool m_GrubbsTest = false;
        public bool m_SortedOutput = false;
        public bool m_AllMissing = false;

        //preset values
        public bool m_SummaryStatistics = true;
        public bool m_TotalAllGroups = true;
        public bool m_Mean = true;

        /// <summary>
        /// Confidence levels are given in percent, such as 95.0, rather than as fractions like
        /// 0.95.
        /// </summary>
        public double d_CIforSampleSD = 95.0;
        public double d_CLimitsforMeans = 95.0;
        public double d_FirstPercentile = 10.0;
        public double d_SecondPercentile = 90.0;
        public double d_TMeanTrimCases = 5.0;
        public double d_WMeanTrimCases = 5.0;
        public int i_PercentileIntervals = 10;
        /// <summary>
        /// The boundaries are kept as one space-separated string, nine values from 10 to 90 by
        /// default, rather than as an array.
        /// </summary>
        public string str_PercentileBoundaryList = "10 20 30 40 50 60 70 80 90";
    }
}
