/*
 * Declares the COM-visible pair for a categorized 3D plot node. ICategorizedPlots3D holds the
 * weight, the case selection and the home object, and exposes a read-only Specifications object.
 * ICategorizedPlots3DSpecifications carries the plot settings as read-write properties. Unlike the
 * 2D categorized interfaces in this document, the interval, sorting, subset and boundary settings
 * here form a single unprefixed group instead of separate X and Y groups.
 */
using STATISTICA;
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The Guid fixes the identifier COM clients use. Member order matters to early-bound callers,
    /// so new members belong at the end.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("c9e2a412-3d45-11d4-9ff4-00c04fa0d540")]    
    public interface ICategorizedPlots3D
    {
        global::AlreRen.DataMinerNodes.ViewModel.Weight Weight { get; set; }

        global::AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }

        /// <summary>
        /// This is read-only: the caller edits the returned concrete specifications object instead
        /// of assigning a new one.
        /// </summary>
        global::AlreRen.DataMinerNodes.ViewModel.CategorizedPlots3DSpecifications Specifications { get; }
        global::AlreRen.DataMinerNodes.ViewModel.Home Home { get; }
    }

    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("c9e2a410-3d45-11d4-9ff4-00c04fa0d540")]    
    public interface ICategorizedPlots3DSpecifications
    {
        string Variables { get; set; }

        string FourthVariableCode { get; set; }

        global::STATISTICA.TypeOf3DScatterPlot GraphType { get; set; }

        global::STATISTICA.TypeOf3DXYZFit FitType { get; set; }
        
        /// <summary>
        /// The interval, sorting and layout choices are independent bools; the interface does not
        /// enforce that only one option in a set is on.
        /// </summary>
        bool IntervalsIntegerMode { get; set; }

        bool IntervalsUniqueValues { get; set; }

        bool IntervalsCategories { get; set; }

        bool IntervalsCodes { get; set; }

        bool IntervalsBoundaries { get; set; }

        bool QuickUnsorted { get; set; }

        bool QuickAsc { get; set; }

        bool QuickDesc { get; set; }

        bool IntervalsSubsets { get; set; }

        /// <summary>
        /// The NumUpDown-suffixed properties are plain int or double, and the interface enforces no
        /// bounds on them.
        /// </summary>
        int CategoriesNumUpDown { get; set; }

        bool IntervalAuto { get; set; }

        bool StatisticsMultiple { get; set; }

        int NumberOfPlanesNumUpDown { get; set; }

        double DeviationLevelNumUpDown { get; set; }

        bool LayoutSeperate { get; set; }

        bool LayoutOverlaid { get; set; }

        global::AlreRen.DataMinerNodes.ViewModel.MultipleSubsetCondition MultipleSubsets { get; set; }

        /// <summary>
        /// There is only one boundary group here: min, interval and max as Double, plus free text
        /// and a TypeBoundaryDef.
        /// </summary>
        bool SpecifyBoundaryRange { get; set; }

        bool EnterUpperBoundary { get; set; }

        Double BoundaryMin { get; set; }

        Double BoundaryInterval { get; set; }

        Double BoundaryMax { get; set; }

        string BoundaryText { get; set; }

        global::STATISTICA.TypeBoundaryDef BoundariesDefintion { get; set; }

        string UseGraphStyle { get; set; }

        string UseDocumentStyle { get; set; }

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
    }
}
