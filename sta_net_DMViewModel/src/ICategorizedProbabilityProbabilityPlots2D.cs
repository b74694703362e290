/*
 * Declares the COM-visible interfaces for a categorized probability-probability plot node. The
 * outer interface carries the weight, the case selection and a home object, and returns its
 * specifications object read-only. The inner interface lists every setting as a read-write
 * property. These cover X and Y categorization groups, distribution-fit options, a block of Double
 * values, subset conditions, two boundary groups, and shared display and sampling options.
 * TypeOfDistribution and TypeFitDistConfBandsLevel are written without a namespace and resolve
 * only through the using STATISTICA directive.
 */
using STATISTICA;
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The Guid is the identifier COM clients request, so it must stay unique and unchanged.
    /// Early-bound callers also rely on member order.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("c9e2a44e-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICategorizedProbabilityProbabilityPlots2D
    {
        global::AlreRen.DataMinerNodes.ViewModel.Weight Weight { get; set; }

        global::AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }

        /// <summary>
        /// This is get-only and typed as the concrete specifications class; settings change by
        /// writing to the returned object.
        /// </summary>
        global::AlreRen.DataMinerNodes.ViewModel.CategorizedProbabilityProbabilityPlots2DSpecifications Specifications { get; }

        global::AlreRen.DataMinerNodes.ViewModel.Home Home { get; }

    }

    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("c9e2a44c-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICategorizedProbabilityProbabilityPlots2DSpecifications
    {
        string Variables { get; set; }

        string SecondVariableCode { get; set; }

        string ThirdVariableCode { get; set; }

        /// <summary>
        /// FitType here is a TypeOfDistribution, not the TypeOfFit used by the scatter interface,
        /// so the FitType properties of the two are not interchangeable.
        /// </summary>
        TypeOfDistribution FitType { get; set; }

        bool XUnsorted { get; set; }

        bool XAsc { get; set; }

        bool XDesc { get; set; }

        int XCategories { get; set; }

        int YCategories { get; set; }

        bool XIntervalsIntegerMode { get; set; }

        bool XIntervalsUniqueValues { get; set; }

        bool XIntervalsCategories { get; set; }

        bool XIntervalsCodes { get; set; }

        bool YUnsorted { get; set; }

        bool YAsc { get; set; }

        bool YDesc { get; set; }

        bool YIntervalsIntegerMode { get; set; }

        bool YIntervalsUniqueValues { get; set; }

        bool YIntervalsCategories { get; set; }

        bool YIntervalsCodes { get; set; }

        /// <summary>
        /// YCategoriesOn is a separate switch from the YCategories count; the interface does not
        /// tie one to the other.
        /// </summary>
        bool YCategoriesOn { get; set; }

        /// <summary>
        /// LayoutOverlaid and LayoutSeperate are independent bools; nothing here keeps them
        /// mutually exclusive.
        /// </summary>
        bool LayoutOverlaid { get; set; }

        bool LayoutSeperate { get; set; }

        bool XIntervalsBoundaries { get; set; }

        bool YIntervalsBoundaries { get; set; }

        bool XIntervalsSubsets { get; set; }

        bool YIntervalsSubsets { get; set; }

        int HistAdvCategories { get; set; }

        bool HistIntervalAuto { get; set; }

        bool YHistIntervalAuto { get; set; }

        bool ComputeFromData { get; set; }

        bool UseMaxLikelihood { get; set; }

        bool MultPlotsGraph { get; set; }

        bool DoNotAssignRanks { get; set; }

        bool DisplayConfBands { get; set; }

        TypeFitDistConfBandsLevel ConfBandsLevel { get; set; }

        /// <summary>
        /// The NumUpDownValue indices are not contiguous. The names must stay exactly as they
        /// stand, because a member inserted into a gap would shift every later slot for early-bound
        /// COM clients.
        /// </summary>
        Double NumUpDownValue1_0 { get; set; }

        Double NumUpDownValue1_1 { get; set; }

        Double NumUpDownValue1_2 { get; set; }

        Double NumUpDownValue1_3 { get; set; }

        Double NumUpDownValue1_4 { get; set; }

        Double NumUpDownValue1_5 { get; set; }

        Double NumUpDownValue1_6 { get; set; }

        Double NumUpDownValue1_7 { get; set; }

        Double NumUpDownValue2_0 { get; set; }

        Double NumUpDownValue2_1 { get; set; }
        
        Double NumUpDownValue2_3 { get; set; }
        
        Double NumUpDownValue2_4 { get; set; }
        
        Double NumUpDownValue2_5 { get; set; }
        
        Double NumUpDownValue2_7 { get; set; }
        
        Double NumUpDownValue3_1 { get; set; }
        
        Double NumUpDownValue3_2 { get; set; }
        
        Double NumUpDownValue3_4 { get; set; }
        
        Double NumUpDownValue3_5 { get; set; }
        
        Double NumUpDownValue3_6 { get; set; }
        
        Double NumUpDownValue3_7 { get; set; }
        
        Double NumUpDownValue4_1 { get; set; }

        /// <summary>
        /// The X and Y subset conditions are settable as whole objects.
        /// </summary>
        global::AlreRen.DataMinerNodes.ViewModel.MultipleSubsetCondition XMultipleSubsets { get; set; }

        global::AlreRen.DataMinerNodes.ViewModel.MultipleSubsetCondition YMultipleSubsets { get; set; }

        /// <summary>
        /// The unprefixed boundary group comes first, then a Y-prefixed one. Each has min, interval
        /// and max as Double, plus free text and a TypeBoundaryDef.
        /// </summary>
        bool SpecifyBoundaryRange { get; set; }

        bool EnterUpperBoundary { get; set; }

        Double BoundaryMin { get; set; }

        Double BoundaryInterval { get; set; }

        Double BoundaryMax { get; set; }

        string BoundaryText { get; set; }

        global::STATISTICA.TypeBoundaryDef BoundariesDefintion { get; set; }

        bool YSpecifyBoundaryRange { get; set; }

        bool YEnterUpperBoundary { get; set; }

        Double YBoundaryMin { get; set; }

        Double YBoundaryInterval { get; set; }

        Double YBoundaryMax { get; set; }

        string YBoundaryText { get; set; }

        global::STATISTICA.TypeBoundaryDef YBoundariesDefintion { get; set; }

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

        /// <summary>
        /// The sampling counts are plain int; the interface enforces no range on them.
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
    }
}
