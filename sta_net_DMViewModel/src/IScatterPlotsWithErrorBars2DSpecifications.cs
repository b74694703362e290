using STATISTICA;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// ScatterPlots with Error Bars Specifications Tab
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4da-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IScatterPlotsWithErrorBars2DSpecifications
    {
        /// <summary>
        /// Values of Variables
        /// </summary>
        string Variables {get; set; }

        /// <summary>
        /// 2DScatterplots with Errorbars - type of regression line
        /// </summary>
        TypeOfFit FitType {get; set; }

        /// <summary>
        /// 2DScatterplots with Errorbars - type of graph
        /// </summary>
        TypeOfScatterPlot GraphType {get; set; }

        /// <summary>
        /// Graph style file name
        /// </summary>
        string UseGraphStyle { get; set; }

        /// <summary>
        /// Document type (style) file name
        /// </summary>
        string UseDocumentStyle { get; set; }

        /// <summary>
        /// Logical value: no detail for vertical variable?
        /// </summary>
        bool HistYCatOn { get; set; }


        /// <summary>
        /// Logical value: no detail for horizontal variable?
        /// </summary>
        bool HistXCatOn { get; set; }

        /// <summary>
        /// editHistNumXcat
        /// </summary>
        int HistNumXCatCategories { get; set; }


        /// <summary>
        /// editHistNumYcat
        /// </summary>
        int HistNumYCatCategories { get; set; }

        /// <summary>
        /// XCategoryVariable name - used by Scheduler
        /// </summary>
        string XCategoryVariable { get; set; }

        /// <summary>
        /// YCategoryVariable name - used by Scheduler
        /// </summary>
        string YCategoryVariable { get; set; }


        /// <summary>
        /// FifthVariableCode name - used by Scheduler
        /// </summary>
        string FifthVariableCode { get; set; }


        /// <summary>
        /// SixthVariableName name - used by Scheduler
        /// </summary>
        string SixthVariableCode { get; set; }


        /// <summary>
        /// HistXCatIntMode
        /// </summary>
        bool HistXCatIntMode { get; set; }


        /// <summary>
        /// HistXCatAuto
        /// </summary>
        bool HistXCatAuto { get; set; }


        /// <summary>
        /// HistXCatUnique
        /// </summary>
        bool HistXCatUnique { get; set; }


        /// <summary>
        /// HistXCatUnsorted
        /// </summary>
        bool HistXCatUnsorted { get; set; }


        /// <summary>
        /// HistXCatAsc
        /// </summary>
        bool HistXCatAsc { get; set; }

        /// <summary>
        /// SetHistXCatDesc
        /// </summary>
        bool HistXCatDesc { get; set; }

        /// <summary>
        /// HistXCatBoundaries
        /// </summary>
        bool HistXCatBoundaries { get; set; }

        /// <summary>
        /// HistXCatCategories
        /// </summary>
        bool HistXCatCategories { get; set; }

        /// <summary>
        /// HistXCatCodes
        /// </summary>
        bool HistXCatCodes { get; set; }

        /// <summary>
        /// HistXCatSubsets
        /// </summary>
        bool HistXCatSubsets { get; set; }

        /// <summary>
        /// HistYCatIntMode
        /// </summary>
        bool HistYCatIntMode { get; set; }

        /// <summary>
        /// HistYCatAuto
        /// </summary>
        bool HistYCatAuto { get; set; }

        /// <summary>
        /// HistYCatUnique
        /// </summary>
        bool HistYCatUnique { get; set; }

        /// <summary>
        /// HistYCatUnsorted
        /// </summary>
        bool HistYCatUnsorted { get; set; }

        /// <summary>
        /// HistYCatAsc
        /// </summary>
        bool HistYCatAsc { get; set; }

        /// <summary>
        /// HistYCatDesc
        /// </summary>
        bool HistYCatDesc { get; set; }

        /// <summary>
        /// HistYCatBoundaries
        /// </summary>
        bool HistYCatBoundaries { get; set; }


        /// <summary>
        /// HistYCatCategories
        /// </summary>
        bool HistYCatCategories { get; set; }

        /// <summary>
        /// HistYCatCodes
        /// </summary>
        bool HistYCatCodes { get; set; }

        /// <summary>
        /// HistYCatSubsets
        /// </summary>
        bool HistYCatSubsets { get; set; }

        /// <summary>
        /// HistLayout()
        /// </summary>
        bool HistLayout { get; set; }

        /// <summary>
        /// LogicalVector. If True results are Histograms Overlaid []
        /// </summary>
        bool HistOverlaid { get; set; }

        /// <summary>
        /// LogicalVector. If True User has declared boundary range []
        /// </summary>
        bool XCatSpecifyBoundaryRange { get; set; }

        /// <summary>
        /// LogicalVector If True User intends to modify boundaries[]
        /// </summary>
        bool XCatEnterUpperBoundary { get; set; }

        /// <summary>
        /// ScaleValue Min.Boundary/ First Boundary[]
        /// </summary>

        double XCatBoundaryMin { get; set; }

        /// <summary>
        /// ScaleValue Interval/Modify Boundary[]
        /// </summary>

        double XCatBoundaryInterval { get; set; }

        /// <summary>
        /// ScaleValue Max.Boundary []
        /// </summary>
        double XCatBoundaryMax { get; set; }

        /// <summary>
        /// ScaleText Boundary List []
        /// </summary>
        string XCatBoundaryText { get; set; }

        /// <summary>
        /// LogicalVector. If True User has declared boundary range
        /// </summary>
        bool YCatSpecifyBoundaryRange { get; set; }


        /// <summary>
        ///  LogicalVector If True User intends to modify boundaries
        /// </summary>
        bool YCatEnterUpperBoundary { get; set; }

        /// <summary>
        /// ScaleValue Min.Boundary/First Boundary
        /// </summary>
        double YCatBoundaryMin { get; set; }



        /// <summary>
        /// ScaleValue Interval/Modify Boundary
        /// </summary>
        double YCatBoundaryInterval { get; set; }


        /// <summary>
        /// ScaleValue Max.Boundary
        /// </summary>
        double YCatBoundaryMax { get; set; }


        /// <summary>
        /// ScaleText Boundary List
        /// </summary>
        string YCatBoundaryText { get; set; }


        /// <summary>
        /// Type of X category boundaries definition
        /// </summary>
        TypeBoundaryDef XCatBoundariesDefintion { get; set; }


        /// <summary>
        /// Type of Y category boundaries definition
        /// </summary>
        TypeBoundaryDef YCatBoundariesDefintion { get; set; }


        /// <summary>
        /// Variable name that represents 2D points labels
        /// </summary>
        string CaseLabelVariable { get; set; }

        /// <summary>
        /// Display case labels.
        /// </summary>
        bool HistDisplayCaseLabels { get; set; }

        /// <summary>
        /// Display text labels.
        /// </summary>
        bool HistDisplayTextLabels { get; set; }

        /// <summary>
        /// Display default title.
        /// </summary>
        bool HistDisplayDefaultTitle { get; set; }

        /// <summary>
        /// Display Footnote.
        /// </summary>
        bool HistDisplayFootnote { get; set; }

        /// <summary>
        /// User-defined or default title position.
        /// </summary>
        PositionOfTitle PositionOfTitleGraph { get; set; }

        /// <summary>
        /// User-defined title text.
        /// </summary>
        string DisplayTitleText { get; set; }

        /// <summary>
        /// User-defined footnote text.
        /// </summary>
        string DisplayFootnoteText { get; set; }

        /// <summary>
        /// Type of case label (variable or cases).
        /// </summary>
        CaseLabelType CaseLabelTypeGraph { get; set; }

        /// <summary>
        /// Axes scale used for graph.
        /// </summary>
        ScaleAxis ScaleAxisGraph { get; set; }

        /// <summary>
        /// Vertical axes scale type for graph.
        /// </summary>
        ScaleType AxisTypesX { get; set; }

        /// <summary>
        /// Horizontal axes scale type for graph.
        /// </summary>
        ScaleType AxisTypesY { get; set; }


        /// <summary>
        /// editHistAppNumCases
        /// </summary>
        int HistAppNumCases { get; set; }

        /// <summary>
        /// editHistAppPercentCases
        /// </summary>
        int HistAppPercentCases { get; set; }

        /// <summary>
        /// HistAppxNumCases
        /// </summary>
        bool HistAppxNumCases { get; set; }

        /// <summary>
        /// HistAppxPercentCases
        /// </summary>
        bool HistAppxPercentCases { get; set; }

        /// <summary>
        /// HistSamplingEnable
        /// </summary>
        bool HistSamplingEnable { get; set; }


        /// <summary>
        /// Rectangular or polar coordinates system
        /// </summary>
        PlotCoordinate CoordinateSystem { get; set; }

        /// <summary>
        /// Axe orientation in polar coords system
        /// </summary>
        PlotOrientation XYAxisPosition { get; set; }

        /// <summary>
        /// Define if fit expression is or not displayed on graph header
        /// </summary>
        FitExpressionOption DisplayFitExpressionInTitle { get; set; }

        /// <summary>
        /// type of polynomial curve
        /// </summary>
        PolynomialOrderType PolynomialOrder { get; set; }

        /// <summary>
        /// base of logarimic function
        /// </summary>
        LogOption LogBase { get; set; }

        /// <summary>
        /// Display non-modal progress bar while rendering the graph.
        /// </summary>
        bool DisplayProgressBar { get; set; }

        /// <summary>
        /// category graph
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }

        /// <summary>
        /// category graph
        /// </summary>
        MultipleSubsetCondition YCatMultipleSubsets { get; set; }
    }
}
