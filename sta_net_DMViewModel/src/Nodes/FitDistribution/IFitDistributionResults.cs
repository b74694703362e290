/*
 * Declares the dual COM interface for fit distribution output options: integer selections on the
 * quick and save tabs, switches for summary statistics and graphs, six plot types, and the save
 * outputs.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FitDistribution
{
    #region IFitDistributionSpecs
    [Guid("c9e2a368-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IFitDistributionResults
    {
        /// <summary>
        /// These are Int32 selections, not names, and the implementation decides what each number
        /// picks.
        /// </summary>
        Int32 QuickTabVariable { get; set; }
        Int32 QuickTabDistribution { get; set; }

        Boolean SummaryStats { get; set; }
        Boolean SummaryGraph { get; set; }
        Boolean QuickTabDistributionSummaryStats { get; set; }

        Boolean EmpiricalCDFPlot { get; set; }
        Boolean HistogramWithFit { get; set; }
        Boolean CumulativeHistogram { get; set; }
        Boolean PPPlot { get; set; }
        Boolean QQPlot { get; set; }
        Boolean BoxPlot { get; set; }

        Int32 SaveFitTabVariable { get; set; }

        Boolean CorrelationMatrix { get; set; }
        Boolean SavePlotTabDistributionSummaryStats { get; set; }
        Boolean SaveDistributionFit { get; set; }
    }
    #endregion
}
