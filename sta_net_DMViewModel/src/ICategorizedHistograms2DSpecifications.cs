/*
 * Declares the COM-visible property contract for categorized 2D histogram settings: variable
 * selection, X, Y and V categorization, boundary settings, fit type, test and statistics switches,
 * labels, titles, axis scales, sampling and display options. Every member is a plain get/set
 * property, so the interface carries no logic and ties no two properties together. COM clients
 * reach these members through the interface Guid below, which makes the member list and its order
 * part of a binary contract.
 */
using System;
using System.Runtime.InteropServices;
namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This fixed Guid is the interface ID COM clients bind to; adding, removing or reordering
    /// members shifts the vtable slots that already-compiled clients call.
    /// </summary>
    [Guid("c9e2a42e-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ICategorizedHistograms2DSpecifications
    {
        string Variables { get; set; }
        string FirstVariableCode { get; set; }
        string SecondVariableCode { get; set; }
        string ThirdVariableCode { get; set; }
        /// <summary>
        /// XUnsorted, XAsc and XDesc are three independent bools, so nothing here stops more than
        /// one from being true; Y and V repeat the pattern below.
        /// </summary>
        bool XUnsorted { get; set; }
        bool XAsc { get; set; }
        bool XDesc { get; set; }
        /// <summary>
        /// The category counts are plain ints with no range enforced here, so zero or negative
        /// values pass this level unchecked.
        /// </summary>
        int XCategories { get; set; }
        int YCategories { get; set; }
        int VCategories { get; set; }
        /// <summary>
        /// The X interval switches are split: XIntervalsBoundaries and XIntervalsSubsets sit
        /// further down beside their Y and V counterparts.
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
        bool VUnsorted { get; set; }
        bool VAsc { get; set; }
        bool VDesc { get; set; }
        bool VIntervalsIntegerMode { get; set; }
        bool VIntervalsUniqueValues { get; set; }
        bool VIntervalsCategories { get; set; }
        bool VIntervalsCodes { get; set; }
        int DisplayPoints { get; set; }
        bool YCategoriesOn { get; set; }
        bool LayoutOverlaid { get; set; }
        bool LayoutSeperate { get; set; }
        bool XIntervalsBoundaries { get; set; }
        bool YIntervalsBoundaries { get; set; }
        bool VIntervalsBoundaries { get; set; }
        bool XIntervalsSubsets { get; set; }
        bool YIntervalsSubsets { get; set; }
        bool VIntervalsSubsets { get; set; }
        int HistAdvCategories { get; set; }
        bool HistIntervalAuto { get; set; }
        bool YHistIntervalAuto { get; set; }
        bool VHistIntervalAuto { get; set; }
        /// <summary>
        /// The global:: prefix makes STATISTICA resolve from the root namespace even if a namespace
        /// of that name appears under AlreRen.
        /// </summary>
        global::STATISTICA.TypeOfHistogramFit FitType { get; set; }
        global::STATISTICA.HistogramYAxisOption YAxisOption { get; set; }
        bool CumulativeCounts { get; set; }
        bool BreaksBetweenColumns { get; set; }
        bool ShowPercentages { get; set; }
        bool ShowCountsAdvanced { get; set; }
        bool ShapiroWilkTest { get; set; }
        bool DescriptiveStatistics { get; set; }
        bool TotalCount { get; set; }
        bool KolmogorovSmimovTest { get; set; }
        /// <summary>
        /// MultipleSubsetCondition has no prefix, and this file has no STATISTICA using directive,
        /// so it resolves through the namespaces in scope here.
        /// </summary>
        MultipleSubsetCondition XMultipleSubsets { get; set; }
        MultipleSubsetCondition YMultipleSubsets { get; set; }
        MultipleSubsetCondition VMultipleSubsets { get; set; }
        string UseGraphStyle { get; set; }
        string UseDocumentStyle { get; set; }
        /// <summary>
        /// Three parallel boundary groups follow: unprefixed, Y-prefixed and X-prefixed; the
        /// unprefixed group is its own set of properties, not shorthand for X.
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
        bool XSpecifyBoundaryRange { get; set; }
        bool XEnterUpperBoundary { get; set; }
        double XBoundaryMin { get; set; }
        double XBoundaryInterval { get; set; }
        double XBoundaryMax { get; set; }
        string XBoundaryText { get; set; }
        global::STATISTICA.TypeBoundaryDef XBoundariesDefintion { get; set; }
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
