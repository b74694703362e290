/*
 * Declares the COM interfaces for the MultipleIndependent nonparametric node. The node interface
 * exposes weight, selection condition, home and a read-only specifications object. The
 * specification interface combines the Kruskal-Wallis summary, multiple comparisons of means,
 * box-whisker plots by group and categorized histograms, each with its own options.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics
{
    namespace MultipleIndependent
    {
        // Impl interfaces

        [ComVisible(true), Guid("c9e2a4a6-3d45-11d4-9ff4-00c04fa0d540")]
        public interface IMultipleIndependent
        {
            Weight Weight { get; set; }
            SelectionCondition SelectionCondition { get; set; }
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent.MultipleIndependentSpec Specifications { get; }
            AlreRen.DataMinerNodes.ViewModel.Home Home { get; }
        }

        [ComVisible(true), Guid("c9e2a4a5-3d45-11d4-9ff4-00c04fa0d540")]
        public interface IMultipleIndependentSpec
        {
            string Variables { get; set; }
            bool SummaryKruskalWallis { get; set; }

            bool MultipleComparisonsOfMeans { get; set; }

            bool BoxWhiskerPlotByGroup { get; set; }

            bool CategorizedHistogramByGroup { get; set; }

            /// <summary>
            /// Box style flags for BoxWhiskerPlotByGroup; as with the other bool options here, the
            /// interface does not keep exactly one of them set.
            /// </summary>
            bool BWPlotTypeMedianQR { get; set; }

            bool BWPlotTypeMeanSESD { get; set; }

            bool BWPlotTypeMeanSDSD { get; set; }

            bool BWPlotTypeMeanSESE { get; set; }

            /// <summary>
            /// Threshold between 0 and 1 below which comparison p-values are highlighted.
            /// </summary>
            double PValueForHighLighting { get; set; }

            /// <summary>
            /// Names the single variable that the grouped box-whisker plot is drawn for, apart from
            /// the full Variables list; CategorizedHistogramVariable follows the same pattern for
            /// its histogram.
            /// </summary>
            string BoxWhiskerPlotVariable { get; set; }

            string CategorizedHistogramVariable { get; set; }

            /// <summary>
            /// Grouping variable code that splits the cases into the independent samples.
            /// </summary>
            string SecondVariableCode { get; set; }
        }
    }
}
