/*
 * Defines the COM contract for an ordinal descriptive statistics node. An enum lists the output
 * documents. The node interface carries weight, selection condition, home, output type and a
 * read-only specifications object. The specification interface holds the summary switch, two
 * percentile boundaries, box-whisker options and the variable list.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics
{
    namespace OrdinalDescriptiveStatistics
    {
        /// <summary>
        /// Members map to the integers 0 and 1 for COM, so any new output document goes after
        /// scSummaryOrdinalDescriptiveStatistics.
        /// </summary>
        [ComVisible(true), Guid("2ff2719d-774c-4017-bee8-3a3c2aa98d67")]
        public enum OrdinalDescriptiveStatisticsOutputDocumentTypes
        {
            scNone,
            scSummaryOrdinalDescriptiveStatistics,
        };


        [ComVisible(true), Guid("c9e2a4b3-3d45-11d4-9ff4-00c04fa0d540")]
        public interface IOrdinalDescriptiveStatistics
        {
            Weight Weight { get; set; }
            SelectionCondition SelectionCondition { get; set; }
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics.OrdinalDescriptiveStatisticsSpec Specifications { get; }
            AlreRen.DataMinerNodes.ViewModel.Home Home { get; }
            OrdinalDescriptiveStatisticsOutputDocumentTypes OutputDocumentType { get; set; }
        }

        [ComVisible(true), Guid("c9e2a4b1-3d45-11d4-9ff4-00c04fa0d540")]
        public interface IOrdinalDescriptiveStatisticsSpec
        {
            bool SummaryOrdinalDescriptiveStatistics { get; set; }

            /// <summary>
            /// Boundary values are expected between 0 and 100, with the first below the second, for
            /// example 10 and 90.
            /// </summary>
            double FirstPercentileBoundary { get; set; }

            /// <summary>
            /// Paired with FirstPercentileBoundary; neither setter in the interface checks the
            /// ordering between the two.
            /// </summary>
            double SecondPercentileBoundary { get; set; }

            bool BoxWhisker { get; set; }

            /// <summary>
            /// These are four independent box style flags, and the interface itself does not keep
            /// exactly one of them true.
            /// </summary>
            bool BWPlotTypeMedianQR { get; set; }

            bool BWPlotTypeMeanSESD { get; set; }

            bool BWPlotTypeMeanSDSD { get; set; }

            bool BWPlotTypeMeanSESE { get; set; }

            string Variables { get; set; }
        }
    }
}
