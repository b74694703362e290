using STATISTICA;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    #region 3-D ScatterPlots Specifications Tab
    /// <summary>
    /// 3D ScatterPlots Specifications Dialog Extension
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a406-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IScatterPlots3DSpecifications
    {
        /// <summary>
        /// Values of Variables
        /// </summary>
        string Variables { set; get; }

        /// <summary>
        /// 3DScatterplots - type
        /// </summary>
        TypeOf3DScatterPlot GraphType { set; get; }

        /// <summary>
        /// 3DScatterplots - user defined model deviation
        /// </summary>
        double DeviationLevelNumUpDown { set; get; }

        /// <summary>
        /// 3DScatterplots - number of planes
        /// </summary>
        int NumberOfPlanesNumUpDown { set; get; }

        /// <summary>
        /// checkBoxMultiple
        /// </summary>
        bool StatisticsMultiple { set; get; }


        // Display - Categorized
        // category graph

        #region Input fields described by Dialog
        /// <summary>
        /// multiple regression equations checkbox
        /// </summary>
        bool MultipleSubsetSelectionOn { set; get; }

        /// <summary>
        /// multiple subsets of scatterplots
        /// </summary>
        MultipleSubsetCondition MultipleSubsets { set; get; }

        /// <summary>
        /// Graph style file name
        /// </summary>
        string UseGraphStyle { set; get; }

        /// <summary>
        /// Document type (style) file name
        /// </summary>
        string UseDocumentStyle { set; get; }

        /// <summary>
        /// Logical value: no detail for vertical variable?
        /// </summary>
        bool HistYCatOn { set; get; }

        /// <summary>
        /// Logical value: no detail for horizontal variable?
        /// </summary>
        bool HistXCatOn { set; get; }

        /// <summary>
        /// editHistNumXcat
        /// </summary>
        int HistNumXCatCategories { set; get; }

        /// <summary>
        /// editHistNumYcat
        /// </summary>
        int HistNumYCatCategories { set; get; }

        /// <summary>
        /// XCategoryVariable name - used by Scheduler
        /// </summary>
        string XCategoryVariable { set; get; }

        /// <summary>
        /// YCategoryVariable name - used by Scheduler
        /// </summary>
        string YCategoryVariable { set; get; }

        /// <summary>
        /// FifthVariableCode name - used by Scheduler
        /// </summary>
        string FifthVariableCode { set; get; }

        /// <summary>
        /// SixthVariableName name - used by Scheduler
        /// </summary>
        string SixthVariableCode { set; get; }

        /// <summary>
        /// HistXCatIntMode
        /// </summary>
        bool HistXCatIntMode { set; get; }

        /// <summary>
        /// HistXCatAuto
        /// </summary>
        bool HistXCatAuto { set; get; }

        /// <summary>
        /// HistXCatUnique
        /// </summary>
        bool HistXCatUnique { set; get; }

        /// <summary>
        /// HistXCatUnsorted
        /// </summary>
        bool HistXCatUnsorted { set; get; }

        /// <summary>
        /// HistXCatAsc
        /// </summary>
        bool HistXCatAsc { set; get; }

        /// <summary>
        /// SetHistXCatDesc
        /// </summary>
        bool HistXCatDesc { set; get; }

        /// <summary>
        /// HistXCatBoundaries
        /// </summary>
        bool HistXCatBoundaries { set; get; }

        /// <summary>
        /// HistXCatCategories
        /// </summary>
        bool HistXCatCategories { set; get; }

        /// <summary>
        /// HistXCatCodes
        /// </summary>
        bool HistXCatCodes { set; get; }

        /// <summary>
        /// HistXCatSubsets
        /// </summary>
        bool HistXCatSubsets { set; get; }

        /// <summary>
        /// HistYCatIntMode
        /// </summary>
        bool HistYCatIntMode { set; get; }

        /// <summary>
        /// HistYCatAuto
        /// </summary>
        bool HistYCatAuto { set; get; }

        /// <summary>
        /// HistYCatUnique
        /// </summary>
        bool HistYCatUnique { set; get; }

        /// <summary>
        /// HistYCatUnsorted
        /// </summary>
        bool HistYCatUnsorted { set; get; }

        /// <summary>
        /// HistYCatAsc
        /// </summary>
        bool HistYCatAsc { set; get; }

        /// <summary>
        /// HistYCatDesc
        /// </summary>
        bool HistYCatDesc { set; get; }

        /// <summary>
        /// HistYCatBoundaries
        /// </summary>
        bool HistYCatBoundaries { set; get; }

        /// <summary>
        /// HistYCatCategories
        /// </summary>
        bool HistYCatCategories { set; get; }

        /// <summary>
        /// HistYCatCodes
        /// </summary>
        bool HistYCatCodes { set; get; }

        /// <summary>
        /// HistYCatSubsets
        /// </summary>
        bool HistYCatSubsets { set; get; }

        /// <summary>
        /// HistLayout()
        /// </summary>
        bool HistLayout { set; get; }

        /// <summary>
        /// LogicalVector. If True results are Histograms Overlaid []
        /// </summary>
        bool HistOverlaid { set; get; }

        /// <summary>
        /// LogicalVector. If True User has declared boundary range []
        /// </summary>
        bool XCatSpecifyBoundaryRange { set; get; }

        /// <summary>
        /// LogicalVector If True User intends to modify boundaries
        /// </summary>
        bool XCatEnterUpperBoundary { set; get; }

        /// <summary>
        /// ScaleValue Min.Boundary/ First Boundary
        /// </summary>

        double XCatBoundaryMin { set; get; }

        /// <summary>
        /// ScaleValue Interval/Modify Boundary
        /// </summary>

        double XCatBoundaryInterval { set; get; }

        /// <summary>
        /// ScaleValue Max.Boundary
        /// </summary>
        double XCatBoundaryMax { set; get; }

        /// <summary>
        /// ScaleText Boundary List
        /// </summary>
        string XCatBoundaryText { set; get; }

        /// <summary>
        /// LogicalVector. If True User has declared boundary range
        /// </summary>
        bool YCatSpecifyBoundaryRange { set; get; }

        /// <summary>
        /// LogicalVector If True User intends to modify boundaries
        /// </summary>
        bool YCatEnterUpperBoundary { set; get; }

        /// <summary>
        /// ScaleValue Min.Boundary/First Boundary
        /// </summary>
        double YCatBoundaryMin { set; get; }

        /// <summary>
        /// ScaleValue Interval/Modify Boundary
        /// </summary>
        double YCatBoundaryInterval { set; get; }

        /// <summary>
        /// ScaleValue Max.Boundary
        /// </summary>
        double YCatBoundaryMax { set; get; }

        /// <summary>
        /// ScaleText Boundary List
        /// </summary>
        string YCatBoundaryText { set; get; }

        /// <summary>
        /// Type of X category boundaries definition
        /// </summary>
        TypeBoundaryDef XCatBoundariesDefintion { set; get; }

        /// <summary>
        /// Type of Y category boundaries definition
        /// </summary>
        TypeBoundaryDef YCatBoundariesDefintion { set; get; }

        /// <summary>
        /// Variable name that represents 3D points labels
        /// </summary>
        string CaseLabelVariable { set; get; }

        /// <summary>
        /// Display case labels.
        /// </summary>
        bool HistDisplayCaseLabels { set; get; }

        /// <summary>
        /// Display text labels.
        /// </summary>
        bool HistDisplayTextLabels { set; get; }

        /// <summary>
        /// Display default title.
        /// </summary>
        bool HistDisplayDefaultTitle { set; get; }

        /// <summary>
        /// Display Footnote.
        /// </summary>
        bool HistDisplayFootnote { set; get; }

        /// <summary>
        /// User-defined or default title position.
        /// </summary>
        PositionOfTitle PositionOfTitleGraph { set; get; }

        /// <summary>
        /// User-defined title text.
        /// </summary>
        string DisplayTitleText { set; get; }

        /// <summary>
        /// User-defined footnote text.
        /// </summary>
        string DisplayFootnoteText { set; get; }

        /// <summary>
        /// Type of case label (variable or cases).
        /// </summary>
        CaseLabelType CaseLabelTypeGraph { set; get; }

        /// <summary>
        /// Axes scale used for graph.
        /// </summary>
        ScaleAxis ScaleAxisGraph { set; get; }

        /// <summary>
        /// Vertical axes scale type for graph.
        /// </summary>
        ScaleType AxisTypesX { set; get; }

        /// <summary>
        /// Horizontal axes scale type for graph.
        /// </summary>
        ScaleType AxisTypesY { set; get; }

        /// <summary>
        /// editHistAppNumCases
        /// </summary>
        int HistAppNumCases { set; get; }

        /// <summary>
        /// editHistAppPercentCases
        /// </summary>
        int HistAppPercentCases { set; get; }

        /// <summary>
        /// HistAppxNumCases
        /// </summary>
        bool HistAppxNumCases { set; get; }

        /// <summary>
        /// HistAppxPercentCases
        /// </summary>
        bool HistAppxPercentCases { set; get; }

        /// <summary>
        /// HistSamplingEnable
        /// </summary>
        bool HistSamplingEnable { set; get; }


        /// <summary>
        /// Rectangular or polar coordinates system
        /// </summary>
        PlotCoordinate CoordinateSystem { set; get; }

        /// <summary>
        /// Axe orientation in polar coords system
        /// </summary>
        PlotOrientation XYAxisPosition { set; get; }

        /// <summary>
        /// Define if fit expression is or not displayed on graph header
        /// </summary>
        FitExpressionOption DisplayFitExpressionInTitle { set; get; }

        /// <summary>
        /// type of polynomial curve
        /// </summary>
        PolynomialOrderType PolynomialOrder { set; get; }

        /// <summary>
        /// base of logarimic function
        /// </summary>
        LogOption LogBase { set; get; }

        /// <summary>
        /// Display non-modal progress bar while rendering the graph.
        /// </summary>
        bool DisplayProgressBar {set; get; }

        /// <summary>
        /// category graph
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { set; get; }

        /// <summary>
        /// category graph
        /// </summary>
        MultipleSubsetCondition YCatMultipleSubsets { set; get; }
        #endregion
    }
    #endregion
}
