/*
 * Declares the COM-visible, read-write settings contract of a categorized 2D box plot node. It
 * carries four variable codes and three categorization axes, X, Y and V, each with its own
 * category count, sort flags, interval-mode flags and multiple-subset condition. Boundary settings
 * exist only for the un-prefixed set, Y and X. As with the other specification interfaces, member
 * order fixes the dual COM vtable, so changes belong at the end.
 */
using System.Runtime.CompilerServices;
using STATISTICA;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{

    //--------------------------------------------------------------------------
    //     CategorizedBoxPlots2DSpecifications
    //--------------------------------------------------------------------------  
    #region ICategorizedBoxPlots2DSpecifications

    [Guid("c9e2a43d-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ICategorizedBoxPlots2DSpecifications
    {
        // Properties 
        #region Interface Properties
        string Variables { get; set; }
        string SecondVariableCode { get; set; }
        string ThirdVariableCode { get; set; }
        string FourthVariableCode { get; set; }
        TypeOfBoxPlot GraphType { get; set; }
        TypeOfFit FitType { get; set; }
        int CategoriesNumUpDown { get; set; }
        MedianWhiskerValueType MedianWhiskerValue { get; set; }
        MeanWhiskerValueType MeanWhiskerValue { get; set; }
        MeanBoxValueType MeanBoxValue { get; set; }
        MedianBoxValueType MedianBoxValue { get; set; }
        double WhiskerCoefficientNumUpDown { get; set; }
        double BoxCoefficientNumUpDown { get; set; }
        Outlier Outliers { get; set; }
        double OutliersCoefficientNumUpDown { get; set; }
        MidPoint MiddlePointValue { get; set; }
        MidPointStyle MiddlePointStyle { get; set; }
        bool PooledVariance { get; set; }
        /// <summary>
        /// LayoutSeperate and LayoutOverlaid are two independent bools; this contract does not keep
        /// them opposite.
        /// </summary>
        bool LayoutSeperate { get; set; }
        bool LayoutOverlaid { get; set; }
        bool ConnectMiddlePoints { get; set; }
        bool DisplayRawData { get; set; }
        BoxJitterOption Jitter { get; set; }
        int JitterWidthNumUpDown { get; set; }
        int TrimDistExtrNumUpDown { get; set; }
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
        /// Only HistIntervalAuto, YIntervalAuto and VIntervalAuto are declared as auto flags; none
        /// carries an X prefix.
        /// </summary>
        bool HistIntervalAuto { get; set; }
        bool YIntervalAuto { get; set; }
        bool VIntervalAuto { get; set; }
        bool XUnsorted { get; set; }
        bool XAsc { get; set; }
        bool XDesc { get; set; }
        /// <summary>
        /// Category counts are plain ints with no declared bounds, so zero or negative values pass
        /// through this contract unchanged.
        /// </summary>
        int XCategories { get; set; }
        int YCategories { get; set; }
        int VCategories { get; set; }
        /// <summary>
        /// The X, Y and V blocks repeat the same six interval-mode flags in the same order:
        /// IntegerMode, UniqueValues, Categories, Codes, Boundaries, Subsets. The X sort flags sit
        /// before the X block, while the Y and V sort flags open their own blocks.
        /// </summary>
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
        /// <summary>
        /// YCategoriesOn is the only on-switch for a categorization axis in this interface.
        /// </summary>
        bool YCategoriesOn { get; set; }
        MultipleSubsetCondition XMultipleSubsets { get; set; }
        MultipleSubsetCondition YMultipleSubsets { get; set; }
        MultipleSubsetCondition VMultipleSubsets { get; set; }
        /// <summary>
        /// Three seven-member boundary blocks follow in this order: un-prefixed, Y, then X; V has
        /// no boundary block.
        /// </summary>
        bool SpecifyBoundaryRange { get; set; }
        bool EnterUpperBoundary { get; set; }
        double BoundaryMin { get; set; }
        double BoundaryInterval { get; set; }
        double BoundaryMax { get; set; }
        string BoundaryText { get; set; }
        TypeBoundaryDef BoundariesDefintion { get; set; }
        bool YSpecifyBoundaryRange { get; set; }
        bool YEnterUpperBoundary { get; set; }
        double YBoundaryMin { get; set; }
        double YBoundaryInterval { get; set; }
        double YBoundaryMax { get; set; }
        string YBoundaryText { get; set; }
        TypeBoundaryDef YBoundariesDefintion { get; set; }
        bool XSpecifyBoundaryRange { get; set; }
        bool XEnterUpperBoundary { get; set; }
        double XBoundaryMin { get; set; }
        double XBoundaryInterval { get; set; }
        double XBoundaryMax { get; set; }
        string XBoundaryText { get; set; }
        TypeBoundaryDef XBoundariesDefintion { get; set; }
        string UseGraphStyle { get; set; }
        string UseDocumentStyle { get; set; }
        /// <summary>
        /// From CaseLabelVariable to DisplayProgressBar the members match the same run in
        /// IBoxPlots2DSpecifications in name, type and order, so shared mapping code can treat that
        /// run alike.
        /// </summary>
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
        /// <summary>
        /// DisplayProgressBar is the last member here; unlike the 2D and 3D specifications, no
        /// MultipleSubsets follows, so new members go after this one.
        /// </summary>
        bool DisplayProgressBar { get; set; }
        #endregion
    }

    #endregion
}
