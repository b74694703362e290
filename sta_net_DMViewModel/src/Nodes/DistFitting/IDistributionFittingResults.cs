/*
 * Declares the dual COM interface of Boolean output switches for distribution fitting results:
 * summary and plot output, combining chi-square categories, the Kolmogorov-Smirnov choices, and
 * frequency display modes.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DistFitting
{
    using System;
    using System.Runtime.InteropServices;
    using AlreRen.DataMinerNodes;

    [Guid("c9e2a48f-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IDistributionFittingResults
    {
        Boolean SummaryDistribution { get; set; }
        Boolean PlotDistribution { get; set; }

        Boolean ChiSquareCombineCategories { get; set; }
        /// <summary>
        /// The three test choices are separate flags, and the interface does not make them
        /// exclusive.
        /// </summary>
        Boolean KolmogorovSmirnovTestNo { get; set; }
        Boolean KolmogorovSmirnovTestYesCategorized { get; set; }
        Boolean KolmogorovSmirnovTestYesContinuous { get; set; }

        Boolean FrequencyDistribution { get; set; }
        Boolean CumulativeDistribution { get; set; }
        Boolean RawFrequencies { get; set; }
        Boolean RelativeFrequencies { get; set; }
    }
}
