/*
 * Defines the COM contract for a two-group comparison node. The output document enum has one
 * member per test. The node interface carries weight, selection condition, home, output type and
 * read-only specifications. The specification interface holds test switches, box-whisker and
 * histogram options, group codes, a p-value and the variable list.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics
{
    namespace TwoGroupComparisons
    {
        /// <summary>
        /// Each test maps to a fixed integer for COM, from scNone at 0 through scMannWhitney at 3.
        /// Reordering the members would change which document a stored value selects.
        /// </summary>
        [ComVisible(true), Guid("2ce7fbe8-99dd-49c0-a017-dee1639d5375")]
        public enum TwoGroupComparisonsOutputDocumentTypes
        {
            scNone,
            scWaldWolfowitz,
            scKolmogorovSmirnov,
            scMannWhitney,
        };

        [ComVisible(true), Guid("c9e2a4a4-3d45-11d4-9ff4-00c04fa0d540")]
        public interface ITwoGroupComparisons
        {
            Weight Weight { get; set; }
            SelectionCondition SelectionCondition { get; set; }
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons.TwoGroupComparisonsSpec Specifications { get; }
            AlreRen.DataMinerNodes.ViewModel.Home Home { get; }
            TwoGroupComparisonsOutputDocumentTypes OutputDocumentType { get; set; }
        }

        [ComVisible(true), Guid("c9e2a4a3-3d45-11d4-9ff4-00c04fa0d540")]
        public interface ITwoGroupComparisonsSpec
        {
            /// <summary>
            /// When true, Group1 and Group2 give the codes of the grouping variable that define the
            /// two samples.
            /// </summary>
            bool EnableGroupCode { get; set; }

            /// <summary>
            /// The three test switches are independent bools and can be on together, while
            /// OutputDocumentType names a single document.
            /// </summary>
            bool WaldWolfowitz { get; set; }

            bool KolmogorovSmirnov { get; set; }

            bool MannWhitney { get; set; }

            /// <summary>
            /// Only applies to the Mann-Whitney test.
            /// </summary>
            bool ContinuityCorrection { get; set; }

            bool BoxWhisker { get; set; }

            bool BWPlotTypeMedianQR { get; set; }

            bool BWPlotTypeMeanSESD { get; set; }

            bool BWPlotTypeMeanSDSD { get; set; }

            bool BWPlotTypeMeanSESE { get; set; }

            bool CategorizedHistogram { get; set; }

            /// <summary>
            /// Compared as strings, so a code must match the data's code text exactly.
            /// </summary>
            string Group1 { get; set; }

            string Group2 { get; set; }

            /// <summary>
            /// P-value threshold, expected between 0 and 1.
            /// </summary>
            double Pvalue { get; set; }

            /// <summary>
            /// Like CategorizedHistogramVariable, this names one variable for its plot, apart from
            /// the Variables list.
            /// </summary>
            string BoxWhiskerPlotVariable { get; set; }

            string CategorizedHistogramVariable { get; set; }

            string Variables { get; set; }
        }
    }
}
