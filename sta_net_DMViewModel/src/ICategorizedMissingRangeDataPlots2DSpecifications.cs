/*
 * Declares the COM-visible settings for categorized 2D missing range data plots: one
 * categorization with unprefixed ordering and interval switches, eight outlier strings, eight min
 * and max pairs, a single boundary group, labels, axes and sampling. Every member is an
 * independent get/set property.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Existing COM clients bind to this Guid together with the current member order.
    /// </summary>
    [Guid("c9e2a451-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ICategorizedMissingRangeDataPlots2DSpecifications
    {
        string Variables { get; set; }
        /// <summary>
        /// Only SecondVariableCode is declared; there is no first or third variable code here.
        /// </summary>
        string SecondVariableCode { get; set; }
        bool YCategoriesOn { get; set; }
        bool LayoutOverlaid { get; set; }
        bool LayoutSeperate { get; set; }
        /// <summary>
        /// The Quick and Intervals members carry no axis prefix, unlike the X, Y and V prefixed
        /// sets in the other categorized plot settings.
        /// </summary>
        string QuickLabel { get; set; }
        bool IntervalsIntegerMode { get; set; }
        bool IntervalsUniqueValues { get; set; }
        bool IntervalsCategories { get; set; }
        bool IntervalsCodes { get; set; }
        bool IntervalsBoundaries { get; set; }
        /// <summary>
        /// QuickUnsorted, QuickAsc and QuickDesc are separate bools, and nothing here prevents more
        /// than one from being true.
        /// </summary>
        bool QuickUnsorted { get; set; }
        bool QuickAsc { get; set; }
        bool QuickDesc { get; set; }
        bool IntervalsSubsets { get; set; }
        int CategoriesNumUpDown { get; set; }
        MultipleSubsetCondition MultipleSubsets { get; set; }
        bool IntervalAuto { get; set; }
        /// <summary>
        /// The outlier strings use ordinal names First to Eighth, whereas the min and max doubles
        /// below use digits 1 to 8; the interface defines no link between them beyond that shared
        /// count.
        /// </summary>
        string FirstOutliers { get; set; }
        string SecondOutliers { get; set; }
        string ThirdOutliers { get; set; }
        string FourthOutliers { get; set; }
        string FifthOutliers { get; set; }
        string SixthOutliers { get; set; }
        string SeventhOutliers { get; set; }
        string EighthOutliers { get; set; }
        TypeOfMissingDataAndRangePlot GraphType { get; set; }
        /// <summary>
        /// Min and max values are independent doubles, so nothing at this level ensures a MinN
        /// stays below its MaxN.
        /// </summary>
        double Min1NumUpDown { get; set; }
        double Min2NumUpDown { get; set; }
        double Min3NumUpDown { get; set; }
        double Min4NumUpDown { get; set; }
        double Min5NumUpDown { get; set; }
        double Min6NumUpDown { get; set; }
        double Min7NumUpDown { get; set; }
        double Min8NumUpDown { get; set; }
        double Max1NumUpDown { get; set; }
        double Max2NumUpDown { get; set; }
        double Max3NumUpDown { get; set; }
        double Max4NumUpDown { get; set; }
        double Max5NumUpDown { get; set; }
        double Max6NumUpDown { get; set; }
        double Max7NumUpDown { get; set; }
        double Max8NumUpDown { get; set; }
        /// <summary>
        /// This is the one boundary group in the interface; there are no X or Y prefixed variants.
        /// </summary>
        bool SpecifyBoundaryRange { get; set; }
        bool EnterUpperBoundary { get; set; }
        double BoundaryMin { get; set; }
        double BoundaryInterval { get; set; }
        double BoundaryMax { get; set; }
        string BoundaryText { get; set; }
        global::STATISTICA.TypeBoundaryDef BoundariesDefintion { get; set; }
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
