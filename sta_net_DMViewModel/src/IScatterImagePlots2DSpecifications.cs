/*
 * Declares the COM-visible settings contract for 2D scatter image plots. It holds variables, image
 * usage, style names, X and Y categorization, labels, titles, axes, case sampling, fit display and
 * a distributions collection. All members are get/set properties with no behaviour or call order,
 * and the Guid fixes the identity COM clients bind to.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a4df-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IScatterImagePlots2DSpecifications
    {
        string Variables { get; set; }
        /// <summary>
        /// ShowPointWithImage and ImageUsage are set independently, and the contract does not make
        /// one depend on the other.
        /// </summary>
        bool ShowPointWithImage { get; set; }
        global::STATISTICA.TypeOfImageUsage ImageUsage { get; set; }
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
        /// The sort and mode flags are separate bools rather than one enum, so the interface itself
        /// allows several to be true at once.
        /// </summary>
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

        /// <summary>
        /// The boundary text string sits alongside the numeric min, interval and max, and the
        /// contract does not tie them together.
        /// </summary>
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

        /// <summary>
        /// Defintion is spelled as declared, and clients that bind by name must use that spelling.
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

        global::STATISTICA.ScaleAxis ScaleAxisGraph { get; set; }

        global::STATISTICA.ScaleType AxisTypesX { get; set; }
        global::STATISTICA.ScaleType AxisTypesY { get; set; }

        /// <summary>
        /// Case counts and percentages are ints, so a percentage is whole numbers only, for example
        /// 10 rather than 10.5.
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

        /// <summary>
        /// Each axis has its own MultipleSubsetCondition, so X and Y subsets are configured
        /// independently.
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }
        MultipleSubsetCondition YCatMultipleSubsets { get; set; }

        /// <summary>
        /// DistributionsCollection is typed object, which COM interop exposes as VARIANT. The
        /// contract fixes no element type, so callers and implementations have to agree on its
        /// runtime type themselves.
        /// </summary>
        object DistributionsCollection { get; set; }
    }
}
