/*
 * Defines the COM-visible settings contract for a histogram graph. Its members fall into groups:
 * variable and code strings, quick and advanced interval options, fit and display switches, Ssta
 * enumerations for graph, fit, axis and title choices, and boundary settings. The boundary group
 * is repeated for the X and Y category variables under XCat and YCat prefixes, and sampling and
 * plot-layout members close the list. The interface holds values only, and any link between
 * members, such as which boundary group applies, is kept by the implementing class.
 */
using System;
using System.Runtime.InteropServices;

using Ssta = STATISTICA;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The fixed Guid is the interface ID COM clients bind to. If it or the member order changes,
    /// existing clients will call the wrong slots.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a24d-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IHistogramsSpecifications
    {
        System.String Variables { get; set; }
        System.String FirstVariableCode { get; set; }
        /// <summary>
        /// HistQuickGraphType and HistQuickCategories are plain 32-bit integers, whereas GraphType,
        /// FitType and ShowingType further down use Ssta enumerations, and the interface does not
        /// relate the two.
        /// </summary>
        System.Int32 HistQuickGraphType { get; set; }
        System.Boolean HistFitTypesNormal { get; set; }
        /// <summary>
        /// HistUnsorted, HistAsc and HistDesc are three separate flags, and nothing here stops more
        /// than one from being true.
        /// </summary>
        System.Boolean HistUnsorted { get; set; }
        System.Boolean HistAsc { get; set; }
        System.Boolean HistDesc { get; set; }
        System.Int32 HistQuickCategories { get; set; }
        System.Boolean HistIntervalsIntegerMode { get; set; }
        System.Boolean HistIntervalsUniqueValues { get; set; }
        System.Boolean HistIntervalsCategories { get; set; }
        System.Boolean HistIntervalsCodes { get; set; }
        System.Boolean HistAdvIntervalsBoundaries { get; set; }
        System.Boolean HistAdvIntervalsSubsets { get; set; }
        System.Int32 HistAdvCategories { get; set; }
        System.Boolean HistSharpiro_Wilk { get; set; }
        System.Boolean HistTotalCount { get; set; }
        System.Boolean HistDescStatistics { get; set; }
        System.Boolean HistKolmogorovSmimov { get; set; }
        System.Boolean HistParetoChart { get; set; }
        System.Boolean HistBreaks { get; set; }
        System.Boolean HistShowPercentages { get; set; }
        System.Boolean ShowCountsAdvanced { get; set; }
        System.Boolean HistIntervalAuto { get; set; }
        Ssta.HistogramYAxisOption YAxisOption { get; set; }
        Ssta.TypeOfHistogram GraphType { get; set; }
        Ssta.TypeOfHistogramFit FitType { get; set; }
        Ssta.TypeOfHistogramShowing ShowingType { get; set; }
        MultipleSubsetCondition MultipleSubsets { get; set; }
        /// <summary>
        /// In the main boundary group, two flags and a range given as minimum, interval and maximum
        /// doubles sit alongside the free-text BoundaryText and BoundariesDefintion. The XCat and
        /// YCat groups below repeat this set member for member.
        /// </summary>
        System.Boolean SpecifyBoundaryRange { get; set; }
        System.Boolean EnterUpperBoundary { get; set; }
        System.Double BoundaryMin { get; set; }
        System.Double BoundaryInterval { get; set; }
        System.Double BoundaryMax { get; set; }
        System.String BoundaryText { get; set; }
        Ssta.TypeBoundaryDef BoundariesDefintion { get; set; }
        System.String UseGraphStyle { get; set; }
        System.String UseDocumentStyle { get; set; }
        /// <summary>
        /// The X and Y category members mirror each other: each flag, count, variable name and code
        /// string has a twin with the other prefix, so keep twins in step when adding members.
        /// </summary>
        System.Boolean HistYCatOn { get; set; }
        System.Boolean HistXCatOn { get; set; }
        System.Int32 HistNumXCatCategories { get; set; }
        System.Int32 HistNumYCatCategories { get; set; }
        System.String XCategoryVariable { get; set; }
        System.String YCategoryVariable { get; set; }
        System.String FifthVariableCode { get; set; }
        System.String SixthVariableCode { get; set; }
        /// <summary>
        /// The XCat flags from HistXCatIntMode to HistXCatSubsets follow the same ten-name pattern
        /// as the YCat flags after them.
        /// </summary>
        System.Boolean HistXCatIntMode { get; set; }
        System.Boolean HistXCatAuto { get; set; }
        System.Boolean HistXCatUnique { get; set; }
        System.Boolean HistXCatUnsorted { get; set; }
        System.Boolean HistXCatAsc { get; set; }
        System.Boolean HistXCatDesc { get; set; }
        System.Boolean HistXCatBoundaries { get; set; }
        System.Boolean HistXCatCategories { get; set; }
        System.Boolean HistXCatCodes { get; set; }
        System.Boolean HistXCatSubsets { get; set; }
        System.Boolean HistYCatIntMode { get; set; }
        System.Boolean HistYCatAuto { get; set; }
        System.Boolean HistYCatUnique { get; set; }
        System.Boolean HistYCatUnsorted { get; set; }
        System.Boolean HistYCatAsc { get; set; }
        System.Boolean HistYCatDesc { get; set; }
        System.Boolean HistYCatBoundaries { get; set; }
        System.Boolean HistYCatCategories { get; set; }
        System.Boolean HistYCatCodes { get; set; }
        System.Boolean HistYCatSubsets { get; set; }
        System.Boolean HistLayout { get; set; }
        System.Boolean HistOverlaid { get; set; }
        System.Boolean XCatSpecifyBoundaryRange { get; set; }
        System.Boolean XCatEnterUpperBoundary { get; set; }
        System.Double XCatBoundaryMin { get; set; }
        System.Double XCatBoundaryInterval { get; set; }
        System.Double XCatBoundaryMax { get; set; }
        System.String XCatBoundaryText { get; set; }
        System.Boolean YCatSpecifyBoundaryRange { get; set; }
        System.Boolean YCatEnterUpperBoundary { get; set; }
        System.Double YCatBoundaryMin { get; set; }
        System.Double YCatBoundaryInterval { get; set; }
        System.Double YCatBoundaryMax { get; set; }
        System.String YCatBoundaryText { get; set; }
        /// <summary>
        /// XCatBoundariesDefintion and YCatBoundariesDefintion sit apart from the rest of their
        /// boundary groups but complete them, matching BoundariesDefintion above.
        /// </summary>
        Ssta.TypeBoundaryDef XCatBoundariesDefintion { get; set; }
        Ssta.TypeBoundaryDef YCatBoundariesDefintion { get; set; }
        /// <summary>
        /// From CaseLabelVariable down to DisplayProgressBar, every member also appears with the
        /// same name and type in the icon plot specifications.
        /// </summary>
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
        /// HistAppNumCases and HistAppPercentCases are integers, each paired by name with a Boolean
        /// (HistAppxNumCases, HistAppxPercentCases). HistSamplingEnable is a separate flag.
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
        /// <summary>
        /// The X and Y category subset conditions use the same MultipleSubsetCondition type as
        /// MultipleSubsets above.
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }
        MultipleSubsetCondition YCatMultipleSubsets { get; set; }
    }

}
