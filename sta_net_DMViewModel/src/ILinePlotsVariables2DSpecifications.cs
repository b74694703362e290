/*
 * Declares the COM-exposed settings contract for a two-dimensional line plot of variables as a
 * flat list of read-write properties. An implementing class stores the values, and a caller reads
 * them back to build the graph. The properties come in mirrored groups: plot and fit choice, X and
 * Y categorization flags with their category counts, X and Y boundary ranges, title, footnote and
 * label display, axis scaling, case sampling and fit-expression options. The interface holds no
 * values and checks nothing, so every default, range and consistency rule belongs to the
 * implementing class.
 */
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    #region ILinePlotsVariables2DSpecifications

    /// <summary>
    /// ComVisible together with a fixed Guid gives COM clients a stable identity for this
    /// interface. Adding, removing or reordering members changes the layout that early-bound COM
    /// clients expect, so new properties belong at the end.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("c9e2a279-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ILinePlotsVariables2DSpecifications
    {
        string Variables { get; set; }
        TypeOfLinePlot GraphType { get; set; }//TypeOfLinePlot.TypeOfLinePlot_LINEPLOT
        TypeOfFit FitType { get; set; }//TypeOfFit.TypeOfFit_NONE
        Line2DPlotStyle DisplayPoint { get; set; }
        bool IgnoreMissingData { get; set; }
        bool IgnoreOutOfFramePoints { get; set; }
        bool ValueRangeBars { get; set; }
        /// <summary>
        /// This is an int with no declared range, so zero and negative values pass through the
        /// interface unchecked.
        /// </summary>
        int SpanNumUpDown { get; set; }
        string UseGraphStyle { get; set; }
        string UseDocumentStyle { get; set; }
        bool HistYCatOn { get; set; }
        bool HistXCatOn { get; set; }
        int HistNumXCatCategories { get; set; }
        int HistNumYCatCategories { get; set; }
        string XCategoryVariable { get; set; }
        string YCategoryVariable { get; set; }
        string FifthVariableCode { get; set; }//go.ColorCategoryMacro
        string SixthVariableCode { get; set; }//go.ColumnPanelCategoryMacro
        bool HistXCatIntMode { get; set; }
        bool HistXCatAuto { get; set; }
        bool HistXCatUnique { get; set; }
        bool HistXCatUnsorted { get; set; }
        /// <summary>
        /// Unsorted, ascending and descending are three independent flags, so the interface alone
        /// allows none or several of them to be true at once, and readers cannot assume exactly one
        /// is set.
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
        /// <summary>
        /// The Min, Interval and Max doubles and the Text string below are separate members.
        /// Nothing here ties them together or requires Min not to exceed Max.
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
        /// The typed boundary definition is separate from the boundary values above, and the
        /// implementation decides which of them governs.
        /// </summary>
        TypeBoundaryDef XCatBoundariesDefintion { get; set; } //given in boundaries.xml object as string
        TypeBoundaryDef YCatBoundariesDefintion { get; set; } //given in boundaries.xml object as string
        string CaseLabelVariable { get; set; } // strings of both labels columns and rows and associated text encoded.
        bool HistDisplayCaseLabels { get; set; }
        bool HistDisplayTextLabels { get; set; }
        bool HistDisplayDefaultTitle { get; set; }
        bool HistDisplayFootnote { get; set; }
        PositionOfTitle PositionOfTitleGraph { get; set; } //PositionOfTitle_TOP
        string DisplayTitleText { get; set; }
        string DisplayFootnoteText { get; set; }
        CaseLabelType CaseLabelTypeGraph { get; set; }//CaseLabelType_NOLABELS
        ScaleAxis ScaleAxisGraph { get; set; }//ScaleAxis_FULLFIT
        ScaleType AxisTypesX { get; set; }//ScaleType_LINEAR
        ScaleType AxisTypesY { get; set; }//ScaleType_LINEAR
        /// <summary>
        /// The sampling count and percent sit beside their own on/off flags and HistSamplingEnable.
        /// Both ints may be set at once, and no 0 to 100 bound is declared on the percent.
        /// </summary>
        int HistAppNumCases { get; set; }
        int HistAppPercentCases { get; set; }
        bool HistAppxNumCases { get; set; }
        bool HistAppxPercentCases { get; set; }
        bool HistSamplingEnable { get; set; }
        PlotCoordinate CoordinateSystem { get; set; } //PlotCoordinate_CARTESIAN
        PlotOrientation XYAxisPosition { get; set; }//PlotOrientation_DEFAULT
        FitExpressionOption DisplayFitExpressionInTitle { get; set; } // FitExpressionOption_NOEXPRESSION.
        PolynomialOrderType PolynomialOrder { get; set; } //macro in "PolynomialOrder" variable//PolynomialOrderType_QUADRATIC
        LogOption LogBase { get; set; }//LogOption_LOG10
        bool DisplayProgressBar { get; set; }
        /// <summary>
        /// X and Y each take their own subset-condition object. Being a reference type, either one
        /// can be null, so readers must handle an unset value.
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { get; set; } // nrVars, nrVars2, varCode1, varCode2 and class PiePlotsGraphSubsetCondition entries
        MultipleSubsetCondition YCatMultipleSubsets { get; set; } // nrVars, nrVars2, varCode1, varCode2 and class PiePlotsGraphSubsetCondition entries
    }

    #endregion
}
