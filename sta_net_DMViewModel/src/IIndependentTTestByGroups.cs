/*
 * Holds the settings of an independent t-test by groups directly on one COM interface, with no
 * separate weight or specifications objects. It carries every member of the by-variables t-test
 * interface. It adds group codes, the two OfMD deletion flags, categorized plots, Hotelling's
 * T-square and an equivalence test.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a1c9-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IIndependentTTestByGroups
    {
        System.String Variables { get; set; }
        /// <summary>
        /// CodeForGroup1 and CodeForGroup2 are strings, so the group codes are passed as text.
        /// </summary>
        System.String CodeForGroup1 { get; set; }
        System.String CodeForGroup2 { get; set; }
        System.Boolean WghtdMomnts { get; set; }
        System.Boolean DfEqualsWMinus1 { get; set; }
        System.Boolean DfEqualsNMinus1 { get; set; }
        System.Boolean CasewiseDeletionOfMD { get; set; }
        System.Boolean PairwiseDeletionOfMD { get; set; }
        System.Boolean SummaryTTests { get; set; }
        System.Boolean BoxWhiskerPlot { get; set; }
        System.Boolean DisplayLongVariableNames { get; set; }
        System.Boolean TTestWithSeparateVarianceEstimates { get; set; }
        System.Boolean LevenesTest { get; set; }
        System.Boolean BrownForsytheTest { get; set; }
        System.Boolean ConfidenceIntervalForEstimates { get; set; }
        /// <summary>
        /// ConfidenceLimitForEstimates and PLevelForHighlighting are doubles with no range set
        /// here.
        /// </summary>
        System.Double ConfidenceLimitForEstimates { get; set; }
        System.Double PLevelForHighlighting { get; set; }
        System.String CategorizedScatterplotVariables { get; set; }
        System.Boolean CategorizedScatterplot { get; set; }
        System.Boolean CategorizedNormalPlots { get; set; }
        System.Boolean CategorizedHalfNormalPlots { get; set; }
        System.Boolean CategorizedDetrendedNormalPlots { get; set; }
        System.Boolean CategorizedHistograms { get; set; }
        System.Boolean HotellingsTSquare { get; set; }
        System.Boolean EquivalenceTest { get; set; }
        /// <summary>
        /// UserDefinedEquivalenceValues is a single string, and this interface does not fix its
        /// format.
        /// </summary>
        System.String UserDefinedEquivalenceValues { get; set; }
    }
}
