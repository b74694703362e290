/*
 * Declares the COM-visible settings contract of a 2D box plot node as a flat list of read-write
 * properties with no methods. Values are read and written one at a time, and nothing in the
 * contract enforces order or consistency between them. The interface is exported with a fixed GUID
 * and, by default, as a dual interface, so its member order is the vtable layout that early-bound
 * COM clients rely on. New members belong at the end, and existing ones should keep their place,
 * name and type. The un-prefixed interval and boundary settings are repeated further down with
 * HistXCat/XCat and HistYCat/YCat prefixes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{

    //--------------------------------------------------------------------------
    //     BoxPlots2DSpecifications
    //--------------------------------------------------------------------------  
    #region IBoxPlots2DSpecifications

    [Guid("c9e2a261-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IBoxPlots2DSpecifications
    {
        // Properties 
        #region Interface Properties
        string Variables { get; set; }
        /// <summary>
        /// Variable codes are plain strings, so any parsing or checking of their content happens in
        /// the implementing class or its callers, not in this contract.
        /// </summary>
        string SecondVariableCode { get; set; }
        /// <summary>
        /// GraphType and the other enum-typed members pass through COM as their underlying
        /// integers, and a .NET enum property accepts any such value, so an out-of-range number is
        /// not rejected by this declaration.
        /// </summary>
        TypeOfBoxPlot GraphType { get; set; }
        BoxPlotMode GraphTypeBoxPlotMode { get; set; }
        TypeOfFit FitType { get; set; }
        /// <summary>
        /// The interval-mode and Quick sort flags are independent bools; the interface does not
        /// keep only one of a group true, so any exclusivity must come from the implementer or the
        /// caller.
        /// </summary>
        bool IntervalAuto { get; set; }
        bool IntervalsIntegerMode { get; set; }
        bool IntervalsUniqueValues { get; set; }
        bool IntervalsCategories { get; set; }
        bool IntervalsCodes { get; set; }
        bool CodesButtonEnabled { get; set; }
        bool IntervalsBoundaries { get; set; }
        bool QuickUnsorted { get; set; }
        bool QuickAsc { get; set; }
        bool QuickDesc { get; set; }
        int CategoriesNumUpDown { get; set; }
        bool IntervalsSubsets { get; set; }
        MedianWhiskerValueType MedianWhiskerValue { get; set; }
        MeanWhiskerValueType MeanWhiskerValue { get; set; }
        MeanBoxValueType MeanBoxValue { get; set; }
        MedianBoxValueType MedianBoxValue { get; set; }
        /// <summary>
        /// Counts and coefficients carry no declared range; a double can even hold NaN or infinity
        /// unless the implementing setter checks for it.
        /// </summary>
        double WhiskerCoefficientNumUpDown { get; set; }
        double BoxCoefficientNumUpDown { get; set; }
        Outlier Outliers { get; set; }
        double OutliersCoefficientNumUpDown { get; set; }
        MidPoint MiddlePointValue { get; set; }
        MidPointStyle MiddlePointStyle { get; set; }
        bool ColumnStyleEnabled { get; set; }
        bool PooledVariance { get; set; }
        bool LayoutShifted { get; set; }
        bool LayoutOverlaid { get; set; }
        bool KruskalWallis { get; set; }
        bool FTestp { get; set; }
        bool ConnectMiddlePoints { get; set; }
        bool DisplayRawData { get; set; }
        BoxJitterOption Jitter { get; set; }
        int JitterWidthNumUpDown { get; set; }
        int TrimDistExtrNumUpDown { get; set; }
        /// <summary>
        /// Whisker and box values are one double per variant; both whisker groups include a
        /// NonOutlierRange member, while neither the BoxMean nor the BoxMedian group does.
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
        double BoxMeanStdDev { get; set; }
        double BoxMeanStdErr { get; set; }
        double BoxMeanConfInterval { get; set; }
        double BoxMeanMinMax { get; set; }
        double BoxMeanConstant { get; set; }
        double BoxMedianPercentiles { get; set; }
        double BoxMedianMinMax { get; set; }
        double BoxMedianConstant { get; set; }
        /// <summary>
        /// Boundary block of seven members: two switches, min, interval and max as doubles, the
        /// text form and the definition enum; the XCat and YCat copies below keep their definition
        /// enums apart, after both blocks.
        /// </summary>
        bool SpecifyBoundaryRange { get; set; }
        bool EnterUpperBoundary { get; set; }
        double BoundaryMin { get; set; }
        double BoundaryInterval { get; set; }
        double BoundaryMax { get; set; }
        string BoundaryText { get; set; }
        TypeBoundaryDef BoundariesDefintion { get; set; }
        string UseGraphStyle { get; set; }
        string UseDocumentStyle { get; set; }
        /// <summary>
        /// From here the HistXCat and HistYCat groups mirror each other member for member, so a
        /// change to one side usually needs the same change on the other.
        /// </summary>
        bool HistYCatOn { get; set; }
        bool HistXCatOn { get; set; }
        int HistNumXCatCategories { get; set; }
        int HistNumYCatCategories { get; set; }
        string XCategoryVariable { get; set; }
        string YCategoryVariable { get; set; }
        string FifthVariableCode { get; set; }
        string SixthVariableCode { get; set; }
        bool HistXCatIntMode { get; set; }
        bool HistXCatAuto { get; set; }
        bool HistXCatUnique { get; set; }
        bool HistXCatUnsorted { get; set; }
        bool HistXCatAsc { get; set; }
        bool HistXCatDesc { get; set; }
        bool HistXCatBoundaries { get; set; }
        bool HistXCatCategories { get; set; }
        bool HistXCatCodes { get; set; }
        bool HistXCatSubsets { get; set; }
        bool HistYCatIntMode { get; set; }
        bool HistYCatAuto { get; set; }
        bool HistYCatUnique { get; set; }
        bool HistYCatUnsorted { get; set; }
        bool HistYCatAsc { get; set; }
        bool HistYCatDesc { get; set; }
        bool HistYCatBoundaries { get; set; }
        bool HistYCatCategories { get; set; }
        bool HistYCatCodes { get; set; }
        bool HistYCatSubsets { get; set; }
        bool HistLayout { get; set; }
        bool HistOverlaid { get; set; }
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }
        MultipleSubsetCondition YCatMultipleSubsets { get; set; }
        bool XCatSpecifyBoundaryRange { get; set; }
        bool XCatEnterUpperBoundary { get; set; }
        double XCatBoundaryMin { get; set; }
        double XCatBoundaryInterval { get; set; }
        double XCatBoundaryMax { get; set; }
        string XCatBoundaryText { get; set; }
        bool YCatSpecifyBoundaryRange { get; set; }
        bool YCatEnterUpperBoundary { get; set; }
        double YCatBoundaryMin { get; set; }
        double YCatBoundaryInterval { get; set; }
        double YCatBoundaryMax { get; set; }
        string YCatBoundaryText { get; set; }
        TypeBoundaryDef XCatBoundariesDefintion { get; set; }
        TypeBoundaryDef YCatBoundariesDefintion { get; set; }
        string CaseLabelVariable { get; set; }
        bool HistDisplayCaseLabels { get; set; }
        bool HistDisplayTextLabels { get; set; }
        bool HistDisplayDefaultTitle { get; set; }
        bool HistDisplayFootnote { get; set; }
        PositionOfTitle PositionOfTitleGraph { get; set; }
        string DisplayTitleText { get; set; }
        string DisplayFootnoteText { get; set; }
        CaseLabelType CaseLabelTypeGraph { get; set; }
        ScaleAxis ScaleAxisGraph { get; set; }
        ScaleType AxisTypesX { get; set; }
        ScaleType AxisTypesY { get; set; }
        int HistAppNumCases { get; set; }
        int HistAppPercentCases { get; set; }
        bool HistAppxNumCases { get; set; }
        bool HistAppxPercentCases { get; set; }
        bool HistSamplingEnable { get; set; }
        PlotCoordinate CoordinateSystem { get; set; }
        PlotOrientation XYAxisPosition { get; set; }
        FitExpressionOption DisplayFitExpressionInTitle { get; set; }
        PolynomialOrderType PolynomialOrder { get; set; }
        LogOption LogBase { get; set; }
        bool DisplayProgressBar { get; set; }
        /// <summary>
        /// Last member of the interface; appending after it adds members without shifting any
        /// existing vtable slot.
        /// </summary>
        MultipleSubsetCondition MultipleSubsets { get; set; }
        #endregion
    }

    #endregion

}
