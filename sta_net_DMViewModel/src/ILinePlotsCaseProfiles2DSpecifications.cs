/*
 * Declares the COM-visible settings contract for 2D case-profile line plots: the variables, the
 * plot and fit type, and up to four reference lines, followed by the graph option block shared
 * with the histogram and icon-plot contracts. Every member is a plain get/set property, so keeping
 * the flags consistent with their values is left to the implementing class.
 */
using System;
using System.Runtime.InteropServices;

using Ssta = STATISTICA;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Fixed Guid; repeats the shared graph option block, so edits must be kept in step with the
    /// other plot specifications.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a3fc-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ILinePlotsCaseProfiles2DSpecifications
    {
        System.String Variables { get; set; }
        Ssta.TypeOfLinePlot GraphType { get; set; }
        /// <summary>
        /// FitType uses Ssta.TypeOfFit, whereas the histogram contract uses Ssta.TypeOfHistogramFit
        /// for its FitType.
        /// </summary>
        Ssta.TypeOfFit FitType { get; set; }
        /// <summary>
        /// Each position is used only when its ReferenceLine* flag is on; the value is kept
        /// otherwise.
        /// </summary>
        System.Double Y1NumUpDown { get; set; }
        System.Double Y2NumUpDown { get; set; }
        System.Double X1NumUpDown { get; set; }
        System.Double X2NumUpDown { get; set; }
        System.Boolean ReferenceLineY1 { get; set; }
        System.Boolean ReferenceLineY2 { get; set; }
        System.Boolean ReferenceLineX1 { get; set; }
        System.Boolean ReferenceLineX2 { get; set; }
        Ssta.Line2DPlotStyle DisplayPoint { get; set; }
        /// <summary>
        /// From here on, the members repeat the shared graph option block. Member order sets this
        /// interface's COM vtable, so new members belong after DisplayProgressBar.
        /// </summary>
        System.String UseGraphStyle { get; set; }
        System.String UseDocumentStyle { get; set; }
        System.String CaseLabelVariable { get; set; }
        System.Boolean HistDisplayCaseLabels { get; set; }
        System.Boolean HistDisplayTextLabels { get; set; }
        System.Boolean HistDisplayDefaultTitle { get; set; }
        System.Boolean HistDisplayFootnote { get; set; }
        Ssta.PositionOfTitle PositionOfTitleGraph { get; set; }
        System.String DisplayTitleText { get; set; }
        System.String DisplayFootnoteText { get; set; }
        Ssta.CaseLabelType CaseLabelTypeGraph { get; set; }
        Ssta.ScaleAxis ScaleAxisGraph { get; set; }
        Ssta.ScaleType AxisTypesX { get; set; }
        Ssta.ScaleType AxisTypesY { get; set; }
        /// <summary>
        /// Both the count and the percentage are stored, and the two HistAppx* flags are separate
        /// booleans, so nothing here keeps only one sampling mode chosen.
        /// </summary>
        System.Int32 HistAppNumCases { get; set; }
        System.Int32 HistAppPercentCases { get; set; }
        System.Boolean HistAppxNumCases { get; set; }
        System.Boolean HistAppxPercentCases { get; set; }
        System.Boolean HistSamplingEnable { get; set; }
        Ssta.PlotCoordinate CoordinateSystem { get; set; }
        Ssta.PlotOrientation XYAxisPosition { get; set; }
        Ssta.FitExpressionOption DisplayFitExpressionInTitle { get; set; }
        Ssta.PolynomialOrderType PolynomialOrder { get; set; }
        Ssta.LogOption LogBase { get; set; }
        System.Boolean DisplayProgressBar { get; set; }
    }
}
