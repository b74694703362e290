/*
 * Holds the settings of an in-database descriptive statistics run: a variables string, one Boolean
 * per statistic, and the percentile options.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a38b-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBDescriptivesSpecifications
    {
        System.String Variables { get; set; }
        System.Boolean ValidN { get; set; }
        System.Boolean Mean { get; set; }
        System.Boolean Sum { get; set; }
        System.Boolean Median { get; set; }
        System.Boolean STDV { get; set; }
        System.Boolean Variance { get; set; }
        System.Boolean Skewness { get; set; }
        System.Boolean Kurtosis { get; set; }
        System.Boolean MinMax { get; set; }
        System.Boolean LowerUpperQuartiles { get; set; }
        System.Boolean PercentileBoundaries { get; set; }
        /// <summary>
        /// FirstPercentile and SecondPercentile are doubles, and the interface sets no range on
        /// them.
        /// </summary>
        System.Double FirstPercentile { get; set; }
        System.Double SecondPercentile { get; set; }
        System.Boolean SummaryStatistics { get; set; }
        /// <summary>
        /// Percentile boundaries come as a list string, a PercentileOptions choice and an integer
        /// interval count, and the interface does not tie the three together.
        /// </summary>
        System.String PercentileBoundaryList { get; set; }
        PercentileOptions PercentileBoundariesType { get; set; }
        System.Int32 PercentileIntervals { get; set; }
    }
}
