/*
 * Declares two COM-exposed interfaces for a two-dimensional missing-data and range plot. The first
 * is an outer object that pairs case weighting and a case selection condition with the plot's
 * specifications and a home reference. The second is the specifications contract itself. Callers
 * can set Weight and SelectionCondition directly but can only read Specifications and Home, so
 * through this interface the settings object is changed in place and never replaced. The
 * specifications list eight outlier variable codes with numbered minimum and maximum values,
 * followed by the same categorization, boundary, display, axis, sampling and fit groups found in
 * the other plot settings, and nothing here stores or validates them.
 */
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The fixed Guid and COM visibility give clients a stable identity. Member order defines the
    /// layout seen by early-bound COM clients, so inserting members mid-list breaks them.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("c9e2a458-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMissingRangeDataPlots2D
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        /// <summary>
        /// This is typed as the concrete specifications class rather than its interface. With no
        /// setter, the implementer owns the instance and callers work on the one it returns.
        /// </summary>
        MissingRangeDataPlots2DSpecifications Specifications { get; }
        Home Home { get; }
    }

    #region MissingRangeDataPlots2DSpecifications
    [ComVisible(true)]
    [GuidAttribute("c9e2a456-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMissingRangeDataPlots2DSpecifications
    {
        string Variables { get; set; }
        /// <summary>
        /// The eight outlier codes are numbered one to eight, as are the Min and Max values below.
        /// Nothing binds them together, so extending the set means adding a code, a Min and a Max
        /// in step.
        /// </summary>
        string FirstOutliers { get; set; } // _firstVariableCode1
        string SecondOutliers { get; set; }// _firstVariableCode2
        string ThirdOutliers { get; set; }// _firstVariableCode3
        string FourthOutliers { get; set; }// _firstVariableCode4
        string FifthOutliers { get; set; }// _firstVariableCode5
        string SixthOutliers { get; set; }// _firstVariableCode6
        string SeventhOutliers { get; set; }// _firstVariableCode7
        string EighthOutliers { get; set; }// _firstVariableCode8
        TypeOfMissingDataAndRangePlot GraphType { get; set; }//TypeOfMissingDataAndRangePlot.TypeOfMissingDataAndRangePlot_VARBY
        /// <summary>
        /// Each Min and Max is a separate double with no declared order, so a Min above its
        /// matching Max is not prevented here.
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
        string UseGraphStyle { get; set; }// std_.ReadGraphic
        string UseDocumentStyle { get; set; }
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
        /// <summary>
        /// Unsorted, ascending and descending are independent flags here too, and the interface
        /// lets any combination of them be set.
        /// </summary>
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
        /// <summary>
        /// Sampling count and percent are plain ints with no declared range, and the two
        /// approximate flags beside them are independent bools.
        /// </summary>
        int HistAppNumCases { get; set; }
        int HistAppPercentCases { get; set; }
        bool HistAppxNumCases { get; set; }
        bool HistAppxPercentCases { get; set; }
        bool HistSamplingEnable { get; set; }
        PlotCoordinate CoordinateSystem { get; set; }
        PlotOrientation XYAxisPosition { get; set; }
        // fit expressaion is in title regression and curvilinear tabs.
        FitExpressionOption DisplayFitExpressionInTitle { get; set; }
        //macro in "PolynomialOrder" variable
        PolynomialOrderType PolynomialOrder { get; set; }
        LogOption LogBase { get; set; }
        bool DisplayProgressBar { get; set; }
        /// <summary>
        /// Only an X-category subset condition is declared here, unlike the separate X and Y pair
        /// in the line-plot settings. Code handling both plot types cannot assume a Y counterpart
        /// exists.
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }
    }
    #endregion
}
