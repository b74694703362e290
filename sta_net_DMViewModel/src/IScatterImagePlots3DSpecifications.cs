using STATISTICA;
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Settings contract for image scatterplots in 3D, exposed to COM automation. COM clients bind
    /// to this interface through the fixed Guid below, and interop lays out its members in
    /// declaration order. Renaming, reordering, inserting or removing a member, or changing the
    /// Guid, therefore breaks callers built against the current layout; new members belong at the
    /// end. Change a property type only together with every COM client that sets it, because a
    /// Boolean or an enum crosses the boundary as a different type from a string or a double.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4eb-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IScatterImagePlots3DSpecifications
    {
        /// <summary>
        /// List of variables to analyze - for images: (index,red,green,blue,index=-1 for no index)
        /// </summary>
        string Variables { get; set; }

        /// <summary>
        /// Determine if point should have image or just color
        /// </summary>
        Boolean ShowPointWithImage { get; set; }

        /// <summary>
        /// Inform about image variables usage - blue,green,red or YUV 444,422,420
        /// </summary>
        TypeOfImageUsage ImageUsage { get; set; }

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
        Boolean HistYCatOn { get; set; }

        /// <summary>
        /// Logical value: no detail for horizontal variable?
        /// </summary>
        Boolean HistXCatOn { get; set; }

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
        Boolean HistXCatIntMode { get; set; }

        /// <summary>
        /// HistXCatAuto
        /// </summary>
        Boolean HistXCatAuto { get; set; }

        /// <summary>
        /// HistXCatUnique
        /// </summary>
        Boolean HistXCatUnique { get; set; }

        /// <summary>
        /// HistXCatUnsorted
        /// </summary>
        Boolean HistXCatUnsorted { get; set; }

        /// <summary>
        /// HistXCatAsc
        /// </summary>
        Boolean HistXCatAsc { get; set; }

        /// <summary>
        /// SetHistXCatDesc
        /// </summary>
        Boolean HistXCatDesc { get; set; }

        /// <summary>
        /// HistXCatBoundaries
        /// </summary>
        Boolean HistXCatBoundaries { get; set; }

        /// <summary>
        /// HistXCatCategories
        /// </summary>
        Boolean HistXCatCategories { get; set; }

        /// <summary>
        /// HistXCatCodes
        /// </summary>
        Boolean HistXCatCodes { get; set; }

        /// <summary>
        /// HistXCatSubsets
        /// </summary>
        Boolean HistXCatSubsets { get; set; }

        /// <summary>
        /// HistYCatIntMode
        /// </summary>
        Boolean HistYCatIntMode { get; set; }

        /// <summary>
        /// HistYCatAuto
        /// </summary>
        Boolean HistYCatAuto { get; set; }

        /// <summary>
        /// HistYCatUnique
        /// </summary>
        Boolean HistYCatUnique { get; set; }

        /// <summary>
        /// HistYCatUnsorted
        /// </summary>
        Boolean HistYCatUnsorted { get; set; }

        /// <summary>
        /// HistYCatAsc
        /// </summary>
        Boolean HistYCatAsc { get; set; }

        /// <summary>
        /// HistYCatDesc
        /// </summary>
        Boolean HistYCatDesc { get; set; }

        /// <summary>
        /// HistYCatBoundaries
        /// </summary>
        Boolean HistYCatBoundaries { get; set; }

        /// <summary>
        /// HistYCatCategories
        /// </summary>
        Boolean HistYCatCategories { get; set; }

        /// <summary>
        /// HistYCatCodes
        /// </summary>
        Boolean HistYCatCodes { get; set; }

        /// <summary>
        /// HistYCatSubsets
        /// </summary>
        Boolean HistYCatSubsets { get; set; }

        /// <summary>
        /// HistLayout()
        /// </summary>
        Boolean HistLayout { get; set; }

        /// <summary>
        /// LogicalVector. If True results are Histograms Overlaid []
        /// </summary>
        Boolean HistOverlaid { get; set; }

        /// <summary>
        /// LogicalVector. If True User has declared boundary range []
        /// </summary>
        Boolean XCatSpecifyBoundaryRange { get; set; }

        /// <summary>
        /// LogicalVector If True User intends to modify boundaries[]
        /// </summary>
        Boolean XCatEnterUpperBoundary { get; set; }

        /// <summary>
        /// ScaleValue Min.Boundary/First Boundary []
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
        /// ScaleText BoundaryList []
        /// </summary>
        string XCatBoundaryText { get; set; }

        /// <summary>
        /// LogicalVector. If True User has declared boundary range
        /// </summary>
        Boolean YCatSpecifyBoundaryRange { get; set; }

        /// <summary>
        /// LogicalVector If True User intends to modify boundaries
        /// </summary>
        Boolean YCatEnterUpperBoundary { get; set; }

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
        /// ScaleText BoundaryList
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
        /// Variable name that represents 3D points labels
        /// </summary>
        string CaseLabelVariable { get; set; }

        /// <summary>
        /// Display case labels.
        /// </summary>
        Boolean HistDisplayCaseLabels { get; set; }

        /// <summary>
        /// Display text labels.
        /// </summary>
        Boolean HistDisplayTextLabels { get; set; }

        /// <summary>
        /// Display default title.
        /// </summary>
        Boolean HistDisplayDefaultTitle { get; set; }

        /// <summary>
        /// Display Footnote.
        /// </summary>
        Boolean HistDisplayFootnote { get; set; }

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
        Boolean HistAppxNumCases { get; set; }

        /// <summary>
        /// HistAppxPercentCases
        /// </summary>
        Boolean HistAppxPercentCases { get; set; }

        /// <summary>
        /// HistSamplingEnable
        /// </summary>
        Boolean HistSamplingEnable { get; set; }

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
        Boolean DisplayProgressBar { get; set; }

        /// <summary>
        /// X Categories multiple subset conditions
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }

        /// <summary>
        /// Y Categories multiple subset conditions
        /// </summary>
        MultipleSubsetCondition YCatMultipleSubsets { get; set; }

        /// <summary>
        /// Collection of fitted distribution functions
        /// </summary>
        object DistributionsCollection { get; set; }      
    }
}
