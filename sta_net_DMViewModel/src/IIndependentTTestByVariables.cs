/*
 * Holds independent t-test by variables settings directly on one COM interface: a variables
 * string, a WghtdMomnts flag, the two DfEquals flags, Boolean switches for outputs and variance
 * tests, and two doubles for the confidence limit and highlighting p-level.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a1bc-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IIndependentTTestByVariables
    {
        System.String Variables { get; set; }
        System.Boolean WghtdMomnts { get; set; }
        /// <summary>
        /// DfEqualsWMinus1 and DfEqualsNMinus1 are separate flags, and nothing here keeps them
        /// exclusive.
        /// </summary>
        System.Boolean DfEqualsWMinus1 { get; set; }
        System.Boolean DfEqualsNMinus1 { get; set; }
        System.Boolean SummaryTTests { get; set; }
        System.Boolean BoxWhiskerPlot { get; set; }
        System.Boolean DisplayLongVariableNames { get; set; }
        System.Boolean TTestWithSeparateVarianceEstimates { get; set; }
        System.Boolean LevenesTest { get; set; }
        System.Boolean BrownForsytheTest { get; set; }
        System.Boolean ConfidenceIntervalForEstimates { get; set; }
        System.Double ConfidenceLimitForEstimates { get; set; }
        System.Double PLevelForHighlighting { get; set; }
    }
}
