/*
 * Declares the COM-visible property contract for the settings of a 2D quantile-quantile plot. The
 * settings cover the variable list, distribution and fitting options, a block of numbered spin
 * values, X and Y categorization, style names, labels, titles, axes, case sampling and fit
 * display. Every member is a plain get/set property, so the interface has no behaviour and
 * requires no call order. An implementing object holds the values, and COM clients read or write
 * them by name or by slot.
 */
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The fixed Guid is the interface ID that COM clients bind to. The interface is exposed as
    /// dual by default, so changing the Guid, or reordering, inserting or removing members, changes
    /// the contract that already compiled clients rely on.
    /// </summary>
    [Guid("c9e2a460-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IQuantileQuantilePlots2DSpecifications
    {
        #region Properties

        /// <summary>
        /// Variables is one string, so any selection of several variables travels to the
        /// implementation as a single text value.
        /// </summary>
        string Variables { get; set; }
        /// <summary>
        /// The global:: prefix resolves STATISTICA from the root namespace. Because of it, a nested
        /// namespace or type named STATISTICA in this assembly cannot shadow the library's types.
        /// </summary>
        global::STATISTICA.TypeOfDistribution DistributionType { get; set; }

        bool ComputeFromData { get; set; }
        bool UseMaxLikelihood { get; set; }

        bool MultPlotsGraph { get; set; }
        bool DoNotAssignRanks { get; set; }

        bool ProbabilityScale { get; set; }
        bool DisplayLinearFit { get; set; }
        bool CustomFit { get; set; }

        bool DisplayConfBands { get; set; }
        global::STATISTICA.TypeFitDistConfBandsLevel ConfBandsLevel { get; set; }
        double AdjustmentsRankUpDownValue { get; set; }
        double AdjustmentsNUpDownValue { get; set; }

        double CustomFitScaleUpDownValue { get; set; }
        double CustomFitThresholdUpDownValue { get; set; }

        string ProbabilityScaleText { get; set; }

        /// <summary>
        /// The numbered spin values exist only for the suffixes declared here. For example,
        /// NumUpDownValue2_2 and NumUpDownValue3_0 are not members, so code that builds these
        /// property names from indices has to skip the gaps.
        /// </summary>
        double NumUpDownValue1_0 { get; set; }
        double NumUpDownValue1_1 { get; set; }
        double NumUpDownValue1_2 { get; set; }
        double NumUpDownValue1_3 { get; set; }
        double NumUpDownValue1_4 { get; set; }
        double NumUpDownValue1_5 { get; set; }
        double NumUpDownValue1_6 { get; set; }
        double NumUpDownValue1_7 { get; set; }

        double NumUpDownValue2_0 { get; set; }
        double NumUpDownValue2_1 { get; set; }
        double NumUpDownValue2_3 { get; set; }
        double NumUpDownValue2_4 { get; set; }
        double NumUpDownValue2_5 { get; set; }
        double NumUpDownValue2_7 { get; set; }

        double NumUpDownValue3_1 { get; set; }
        double NumUpDownValue3_2 { get; set; }
        double NumUpDownValue3_4 { get; set; }
        double NumUpDownValue3_5 { get; set; }
        double NumUpDownValue3_6 { get; set; }
        double NumUpDownValue3_7 { get; set; }

        double NumUpDownValue4_1 { get; set; }

        /// <summary>
        /// LayoutOverlaid and LayoutSeperate are two independent bools, and nothing in the contract
        /// stops both from being true. The spelling Seperate is the member name that name-bound
        /// clients must use.
        /// </summary>
        bool LayoutOverlaid { get; set; }
        bool LayoutSeperate { get; set; }

        string UseGraphStyle { get; set; }
        string UseDocumentStyle { get; set; }

        /// <summary>
        /// The X and Y categorization groups mirror each other member for member, from the on/off
        /// flag and category count through boundaries to multiple subsets.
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

        /// <summary>
        /// Auto, Unique, Unsorted, Asc and Desc are separate bools rather than one enum, so the
        /// interface itself allows several of them to be true at once.
        /// </summary>
        bool HistXCatAuto { get; set; }
        bool HistXCatUnique { get; set; }
        bool HistXCatUnsorted{ get; set; }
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

        /// <summary>
        /// XCatBoundaryText is a separate string kept alongside the numeric min, interval and max.
        /// The contract does not tie the text to the numbers.
        /// </summary>
        bool XCatSpecifyBoundaryRange { get; set; }
        bool XCatEnterUpperBoundary { get; set; }
        double XCatBoundaryMin { get; set; }
        double XCatBoundaryInterval { get; set; }
        double XCatBoundaryMax { get; set; }
        string XCatBoundaryText { get; set; }

        bool YCatSpecifyBoundaryRange { get; set; }
        bool YCatEnterUpperBoundary { get; set;}
        double YCatBoundaryMin { get; set; }
        double YCatBoundaryInterval { get; set; }
        double YCatBoundaryMax { get; set; }
        string YCatBoundaryText { get; set; }

        /// <summary>
        /// Defintion is spelled as declared here, and clients that bind by name must use that
        /// spelling.
        /// </summary>
        global::STATISTICA.TypeBoundaryDef XCatBoundariesDefintion { get; set; }
        global::STATISTICA.TypeBoundaryDef YCatBoundariesDefintion { get; set; }

        string CaseLabelVariable { get; set; }
        bool HistDisplayCaseLabels { get; set; }

        bool HistDisplayTextLabels { get; set; }
        bool HistDisplayDefaultTitle { get; set; }
        bool HistDisplayFootnote { get; set; }

        global::STATISTICA.PositionOfTitle PositionOfTitleGraph { get; set; }

        string DisplayTitleText { get; set; }
        string DisplayFootnoteText { get; set; }

        global::STATISTICA.CaseLabelType CaseLabelTypeGraph { get; set; }

        global::STATISTICA.ScaleAxis ScaleAxisGraph{ get; set; }

        global::STATISTICA.ScaleType AxisTypesX { get; set; }
        global::STATISTICA.ScaleType AxisTypesY { get; set; }

       /// <summary>
       /// The case counts and percentages are ints, so a percentage can only be a whole number, for
       /// example 25 rather than 25.5.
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
        global::STATISTICA.LogOption LogBase{ get; set; }
        bool DisplayProgressBar { get; set; }

        /// <summary>
        /// Each axis carries its own MultipleSubsetCondition, so X and Y subsets are configured
        /// independently.
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }
        MultipleSubsetCondition YCatMultipleSubsets { get; set; }
        #endregion
    }
}
