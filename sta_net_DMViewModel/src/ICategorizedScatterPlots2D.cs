/*
 * Declares the COM-visible interfaces for a categorized scatter plot node. The outer interface
 * holds the weight, the case selection and the home object, and returns the specifications object
 * read-only. The inner interface lists the plot settings as read-write properties. These cover X
 * and Y categorization groups, fit and statistics-display flags, subset conditions, two boundary
 * groups, and shared display and sampling options.
 */
using STATISTICA;
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The Guid is the identifier COM clients request, so it must stay unique and unchanged.
    /// Early-bound callers also depend on member order.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("c9e2a41c-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICategorizedScatterPlots2D
    {
        global::AlreRen.DataMinerNodes.ViewModel.Weight Weight { get; set; }

        global::AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }

        /// <summary>
        /// This is get-only and typed as the concrete specifications class; settings change by
        /// writing to the returned object.
        /// </summary>
        global::AlreRen.DataMinerNodes.ViewModel.CategorizedScatterPlots2DSpecifications Specifications { get; }

        global::AlreRen.DataMinerNodes.ViewModel.Home Home { get; }

    }

    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("c9e2a41a-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICategorizedScatterPlots2DSpecifications
    {
        string Variables { get; set; }

        /// <summary>
        /// ThirdVariableCode and FourthVariableCode are plain strings whose format the interface
        /// does not constrain.
        /// </summary>
        string ThirdVariableCode { get; set; }

        string FourthVariableCode { get; set; }

        bool XUnsorted { get; set; }

        bool XAsc { get; set; }

        bool XDesc { get; set; }

        int XCategories { get; set; }

        int YCategories { get; set; }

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

        bool YCategoriesOn { get; set; }

        bool LayoutOverlaid { get; set; }

        bool LayoutSeperate { get; set; }

        /// <summary>
        /// FitTypesLinear is a bool kept next to the FitType value; the interface does not tie one
        /// to the other.
        /// </summary>
        bool FitTypesLinear { get; set; }

        /// <summary>
        /// TypeOfFit is unqualified and resolves through the using STATISTICA directive.
        /// </summary>
        TypeOfFit FitType { get; set; }

        bool XIntervalsBoundaries { get; set; }

        bool YIntervalsBoundaries { get; set; }

        bool XIntervalsSubsets { get; set; }

        bool YIntervalsSubsets { get; set; }

        bool HistIntervalAuto { get; set; }

        bool YHistIntervalAuto { get; set; }

        /// <summary>
        /// RSquare, CorrAndP and RegressionFitEq are independent display flags; any combination of
        /// them can be set.
        /// </summary>
        bool RSquare { get; set; }

        bool CorrAndP { get; set; }

        bool RegressionFitEq { get; set; }

        /// <summary>
        /// MultipleSubsetCondition is unqualified here and resolves because it lives in this same
        /// namespace. The other interfaces spell out the full global name for the same type.
        /// </summary>
        MultipleSubsetCondition XMultipleSubsets { get; set; }

        MultipleSubsetCondition YMultipleSubsets { get; set; }

        /// <summary>
        /// The unprefixed boundary group comes first, then a Y-prefixed one. Each has min, interval
        /// and max as Double, plus free text and a TypeBoundaryDef.
        /// </summary>
        bool SpecifyBoundaryRange { get; set; }

        bool EnterUpperBoundary { get; set; }

        Double BoundaryMin { get; set; }

        Double BoundaryInterval { get; set; }

        Double BoundaryMax { get; set; }

        string BoundaryText { get; set; }

        global::STATISTICA.TypeBoundaryDef BoundariesDefintion { get; set; }

        bool YSpecifyBoundaryRange { get; set; }

        bool YEnterUpperBoundary { get; set; }

        Double YBoundaryMin { get; set; }

        Double YBoundaryInterval { get; set; }

        Double YBoundaryMax { get; set; }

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
        /// The sampling counts are plain int, with no range enforced by the interface.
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

        /// <summary>
        /// DisplayProgressBar is the last slot. Adding members after it keeps earlier slots stable
        /// for early-bound COM clients.
        /// </summary>
        bool DisplayProgressBar { get; set; }
    }
}
