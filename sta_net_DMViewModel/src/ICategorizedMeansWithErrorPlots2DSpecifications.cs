/*
 * Declares the COM-visible settings for categorized 2D means-with-error plots: four variable
 * slots, plot and fit types, whisker and outlier options, middle-point style, jitter, X, Y and V
 * categorization, three boundary groups, labels, axes and sampling. All members are independent
 * get/set properties, so no relation between the numeric values or flags is checked at this level.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This Guid is the COM interface ID; changing the member list without changing it breaks
    /// clients bound to the old layout.
    /// </summary>
    [Guid("c9e2a438-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ICategorizedMeansWithErrorPlots2DSpecifications
    {
        string Variables { get; set; }
        string SecondVariableCode { get; set; }
        string ThirdVariableCode { get; set; }
        /// <summary>
        /// FourthVariableCode exists here but not in the line plot or histogram settings, which
        /// stop at ThirdVariableCode.
        /// </summary>
        string FourthVariableCode { get; set; }
        TypeOfBoxPlot GraphType { get; set; }
        TypeOfFit FitType { get; set; }
        /// <summary>
        /// The median and mean whisker choices are separate enum properties, each with its own
        /// group of doubles further down, WhiskerMedian and WhiskerMean.
        /// </summary>
        MedianWhiskerValueType MedianWhiskerValue { get; set; }
        MeanWhiskerValueType MeanWhiskerValue { get; set; }
        /// <summary>
        /// The NumUpDown members are plain doubles and ints with no range enforced by the
        /// interface.
        /// </summary>
        double WhiskerCoefficientNumUpDown { get; set; }
        Outlier Outliers { get; set; }
        double OutliersCoefficientNumUpDown { get; set; }
        MidPoint MiddlePointValue { get; set; }
        MidPointStyle MiddlePointStyle { get; set; }
        bool PooledVariance { get; set; }
        bool LayoutSeperate { get; set; }
        bool LayoutOverlaid { get; set; }
        bool ConnectMiddlePoints { get; set; }
        bool DisplayRawData { get; set; }
        /// <summary>
        /// Jitter is an enum and JitterWidthNumUpDown a separate int, so a width value is kept
        /// independently of the chosen option.
        /// </summary>
        BoxJitterOption Jitter { get; set; }
        int JitterWidthNumUpDown { get; set; }
        int TrimDistExtrNumUpDown { get; set; }
        /// <summary>
        /// Six mean whisker values and four median whisker values follow as separate doubles rather
        /// than one value keyed by the whisker type, so each keeps its own number.
        /// </summary>
        double WhiskerMeanStdDev { get; set; }
        double WhiskerMeanStdErr { get; set; }
        double WhiskerMeanConfInterval { get; set; }
        double WhiskerMeanNonOutlierRange { get; set; }
        double WhiskerMeanMinMax { get; set; }
        double WhiskerMeanConstant { get; set; }
        double WhiskerMedianPercentiles { get; set; }
        double WhiskerMedianNonOutlierRange { get; set; }
        double WhiskerMedianMinMax { get; set; }
        double WhiskerMedianConstant { get; set; }
        /// <summary>
        /// The auto-interval flags come before the X, Y and V categorization block here, whereas
        /// the histogram settings place them after it.
        /// </summary>
        bool HistIntervalAuto { get; set; }
        bool YHistIntervalAuto { get; set; }
        bool VHistIntervalAuto { get; set; }
        /// <summary>
        /// Here each axis keeps all its interval switches, including Boundaries and Subsets, in one
        /// contiguous run.
        /// </summary>
        bool XUnsorted { get; set; }
        bool XAsc { get; set; }
        bool XDesc { get; set; }
        int XCategories { get; set; }
        int YCategories { get; set; }
        int VCategories { get; set; }
        bool XIntervalsIntegerMode { get; set; }
        bool XIntervalsUniqueValues { get; set; }
        bool XIntervalsCategories { get; set; }
        bool XIntervalsCodes { get; set; }
        bool XIntervalsBoundaries { get; set; }
        bool XIntervalsSubsets { get; set; }
        bool YUnsorted { get; set; }
        bool YAsc { get; set; }
        bool YDesc { get; set; }
        bool YIntervalsIntegerMode { get; set; }
        bool YIntervalsUniqueValues { get; set; }
        bool YIntervalsCategories { get; set; }
        bool YIntervalsCodes { get; set; }
        bool YIntervalsBoundaries { get; set; }
        bool YIntervalsSubsets { get; set; }
        bool VUnsorted { get; set; }
        bool VAsc { get; set; }
        bool VDesc { get; set; }
        bool VIntervalsIntegerMode { get; set; }
        bool VIntervalsUniqueValues { get; set; }
        bool VIntervalsCategories { get; set; }
        bool VIntervalsCodes { get; set; }
        bool VIntervalsBoundaries { get; set; }
        bool VIntervalsSubsets { get; set; }
        bool YCategoriesOn { get; set; }
        MultipleSubsetCondition XMultipleSubsets { get; set; }
        MultipleSubsetCondition YMultipleSubsets { get; set; }
        MultipleSubsetCondition VMultipleSubsets { get; set; }
        /// <summary>
        /// Three boundary groups follow in the same order as the histogram settings: unprefixed,
        /// Y-prefixed, then X-prefixed, each a separate set of properties.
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
        /// The case count and percentage values are ints with no range check here.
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
