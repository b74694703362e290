/*
 * Declares COM-visible settings for 3D contour plots as flat get/set properties. Most categorizing
 * options appear twice, once for an X category and once for a Y category. Each HistXCat or XCat
 * member has a HistYCat or YCat counterpart of the same type, so a change to one axis usually
 * needs the matching change on the other. No logic lives here, and implementers decide how the
 * flags combine. The Guid attribute fixes the interface identity for registered COM clients.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a465-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IContourPlots3DSpecifications
    {
        string Variables { get; set;}

        bool ShowRawDataPoints { get; set;}

        bool ContourStyleLines { get; set;}

        bool ContourStyleAreas { get; set;}

        bool OverlaidContourPlot { get; set;}

        global::STATISTICA.TypeOf3DXYZFit FitType { get; set;}

        /// <summary>
        /// DistributionsCollection is typed object, so any value compiles and COM marshals it as a
        /// VARIANT. Callers need to know which concrete type the implementation expects.
        /// </summary>
        object DistributionsCollection { get; set;}

        string UseGraphStyle { get; set;}

        string UseDocumentStyle { get; set;}

        /// <summary>
        /// HistYCatOn and HistXCatOn are declared apart from the category counts and variable
        /// names, and the interface does not bind them together.
        /// </summary>
        bool HistYCatOn { get; set;}

        bool HistXCatOn { get; set;}

        int HistNumXCatCategories { get; set;}

        int HistNumYCatCategories { get; set;}

        string XCategoryVariable { get; set;}

        string YCategoryVariable { get; set;}

        string FifthVariableCode { get; set;}

        string SixthVariableCode { get; set;}

        /// <summary>
        /// The X interval-mode flags and the Unsorted, Asc and Desc sort flags are independent
        /// bools, so this contract allows several of them to be true at once.
        /// </summary>
        bool HistXCatIntMode { get; set;}

        bool HistXCatAuto { get; set;}

        bool HistXCatUnique { get; set;}

        bool HistXCatUnsorted { get; set;}

        bool HistXCatAsc { get; set;}

        bool HistXCatDesc { get; set;}

        bool HistXCatBoundaries { get; set;}

        bool HistXCatCategories { get; set;}

        bool HistXCatCodes { get; set;}

        bool HistXCatSubsets { get; set;}

        bool HistYCatIntMode { get; set;}

        bool HistYCatAuto { get; set;}

        bool HistYCatUnique { get; set;}

        bool HistYCatUnsorted { get; set;}

        bool HistYCatAsc { get; set;}

        bool HistYCatDesc { get; set;}

        bool HistYCatBoundaries { get; set;}

        bool HistYCatCategories { get; set;}

        bool HistYCatCodes { get; set;}

        bool HistYCatSubsets { get; set;}

        bool HistLayout { get; set;}

        bool HistOverlaid { get; set;}

        /// <summary>
        /// Boundary settings are split per axis into a range flag, an upper-boundary flag, three
        /// doubles and a free-text string. The interface declares no relation among the three
        /// doubles.
        /// </summary>
        bool XCatSpecifyBoundaryRange { get; set;}

        bool XCatEnterUpperBoundary { get; set;}

        double XCatBoundaryMin { get; set;}

        double XCatBoundaryInterval { get; set;}

        double XCatBoundaryMax { get; set;}

        string XCatBoundaryText { get; set;}

        bool YCatSpecifyBoundaryRange { get; set;}

        bool YCatEnterUpperBoundary { get; set;}

        double YCatBoundaryMin { get; set;}

        double YCatBoundaryInterval { get; set;}

        double YCatBoundaryMax { get; set;}

        string YCatBoundaryText { get; set;}

        /// <summary>
        /// COM vtable slots follow declaration order, so moving these two boundary-definition
        /// members or inserting members before them breaks early-bound clients.
        /// </summary>
        global::STATISTICA.TypeBoundaryDef XCatBoundariesDefintion { get; set;}

        global::STATISTICA.TypeBoundaryDef YCatBoundariesDefintion { get; set;}

        string CaseLabelVariable { get; set;}

        bool HistDisplayCaseLabels { get; set;}

        bool HistDisplayTextLabels { get; set;}

        bool HistDisplayDefaultTitle { get; set;}

        bool HistDisplayFootnote { get; set;}

        global::STATISTICA.PositionOfTitle PositionOfTitleGraph { get; set;}

        string DisplayTitleText { get; set;}

        string DisplayFootnoteText { get; set;}

        global::STATISTICA.CaseLabelType CaseLabelTypeGraph { get; set;}

        global::STATISTICA.ScaleAxis ScaleAxisGraph { get; set;}

        global::STATISTICA.ScaleType AxisTypesX { get; set;}

        global::STATISTICA.ScaleType AxisTypesY { get; set;}

        int HistAppNumCases { get; set;}

        int HistAppPercentCases { get; set;}

        bool HistAppxNumCases { get; set;}

        bool HistAppxPercentCases { get; set;}

        bool HistSamplingEnable { get; set;}

        global::STATISTICA.PlotCoordinate CoordinateSystem { get; set;}

        global::STATISTICA.PlotOrientation XYAxisPosition { get; set;}

        global::STATISTICA.FitExpressionOption DisplayFitExpressionInTitle { get; set;}

        global::STATISTICA.PolynomialOrderType PolynomialOrder { get; set;}

        global::STATISTICA.LogOption LogBase { get; set;}

        bool DisplayProgressBar { get; set;}

        /// <summary>
        /// The two subset conditions are declared last. Members added after them leave the earlier
        /// vtable slots where they are, while members inserted before them would shift those slots.
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { get; set;}

        MultipleSubsetCondition YCatMultipleSubsets { get; set;}

    }
}
