/*
 * Declares the COM-visible settings for categorized 2D line plots, covering X and Y
 * categorization, boundaries, labels, titles, axes, sampling and display switches. Each member is
 * an independent get/set property, so no relation between flags is enforced at this level.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Clients compiled against this Guid depend on the current member order, so reshuffling
    /// members alters the vtable layout they call.
    /// </summary>
    [Guid("c9e2a424-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ICategorizedLinePlots2DSpecifications
    {
        /// <summary>
        /// Unlike the histogram settings there is no FirstVariableCode; the codes start at
        /// SecondVariableCode.
        /// </summary>
        string Variables { get; set; }
        string SecondVariableCode { get; set; }
        string ThirdVariableCode { get; set; }
        /// <summary>
        /// The three X ordering flags are separate bools, so as far as this interface is concerned
        /// more than one can be true at once.
        /// </summary>
        bool XUnsorted { get; set; }
        bool XAsc { get; set; }
        bool XDesc { get; set; }
        int XCategories { get; set; }
        int YCategories { get; set; }
        /// <summary>
        /// The X interval switches are split: XIntervalsBoundaries and XIntervalsSubsets appear
        /// further down next to their Y counterparts.
        /// </summary>
        bool XIntervalsIntegerMode { get; set; }
        bool XIntervalsUniqueValues { get; set; }
        bool XIntervalsCategories { get; set; }
        bool XIntervalsCodes { get; set; }
        bool YUnsorted { get; set; }
        bool YAsc { get; set; }
        bool YDesc { get; set; }
        bool YIntervalsIntegerMode { get; set; }
        bool YIntervalsUniqueValues { get; set; }
        bool YIntervalsCategories { get; set; }
        bool YIntervalsCodes { get; set; }
        int DisplayPoints { get; set; }
        bool YCategoriesOn { get; set; }
        bool LayoutOverlaid { get; set; }
        bool LayoutSeperate { get; set; }
        bool XIntervalsBoundaries { get; set; }
        bool YIntervalsBoundaries { get; set; }
        bool XIntervalsSubsets { get; set; }
        bool YIntervalsSubsets { get; set; }
        int HistAdvCategories { get; set; }
        bool HistIntervalAuto { get; set; }
        bool YHistIntervalAuto { get; set; }
        MultipleSubsetCondition XMultipleSubsets { get; set; }
        MultipleSubsetCondition YMultipleSubsets { get; set; }
        /// <summary>
        /// The unprefixed boundary group and the Y-prefixed one below are independent, and unlike
        /// the histogram settings no X-prefixed boundary group exists here.
        /// </summary>
        bool SpecifyBoundaryRange { get; set; }
        bool EnterUpperBoundary { get; set; }
        double BoundaryMin { get; set; }
        double BoundaryInterval { get; set; }
        double BoundaryMax { get; set; }
        string BoundaryText { get; set; }
        global::STATISTICA.TypeBoundaryDef BoundariesDefintion { get; set; }
        bool YSpecifyBoundaryRange { get; set; }
        bool YEnterUpperBoundary { get; set; }
        double YBoundaryMin { get; set; }
        double YBoundaryInterval { get; set; }
        double YBoundaryMax { get; set; }
        string YBoundaryText { get; set; }
        global::STATISTICA.TypeBoundaryDef YBoundariesDefintion { get; set; }
        string UseGraphStyle { get; set; }
        string UseDocumentStyle { get; set; }
        string CaseLabelVariable { get; set; }
        bool HistDisplayCaseLabels { get; set; }
        bool HistDisplayTextLabels { get; set; }
        bool HistDisplayDefaultTitle { get; set; }
        bool HistDisplayFootnote { get; set; }
        global::STATISTICA.PositionOfTitle PositionOfTitleGraph { get; set; }
        string DisplayTitleText { get; set; }
        string DisplayFootnoteText { get; set; }
        global::STATISTICA.CaseLabelType CaseLabelTypeGraph { get; set; }
        global::STATISTICA.ScaleAxis ScaleAxisGraph { get; set; }
        global::STATISTICA.ScaleType AxisTypesX { get; set; }
        global::STATISTICA.ScaleType AxisTypesY { get; set; }
        /// <summary>
        /// HistAppNumCases and HistAppPercentCases are ints with no range check here, and the two
        /// HistAppx bools beside them are separate properties.
        /// </summary>
        int HistAppNumCases { get; set; }
        int HistAppPercentCases { get; set; }
        bool HistAppxNumCases { get; set; }
        bool HistAppxPercentCases { get; set; }
        bool HistSamplingEnable { get; set; }
        global::STATISTICA.PlotCoordinate CoordinateSystem { get; set; }
        global::STATISTICA.PlotOrientation XYAxisPosition { get; set; }
        global::STATISTICA.FitExpressionOption DisplayFitExpressionInTitle { get; set; }
        global::STATISTICA.PolynomialOrderType PolynomialOrder { get; set; }
        global::STATISTICA.LogOption LogBase { get; set; }
        bool DisplayProgressBar { get; set; }
    }
}
