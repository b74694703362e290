/*
 * Enumerates nine simple summary statistics, from Count through Kurtosis, as values a caller can
 * select.
 */
namespace AlreRen.DataMinerNodes.Model
{
    namespace InDBAnalytics
    {
        public enum SimpleStatType
        {
            Count,
            Avg,
            Sum,
            Stdev,
            Variance,
            Min,
            Max,
            Skewness,
            Kurtosis
        }
    }
}
