/*
 * Declares the COM-visible interfaces for a categorized quantile-quantile plot node. The outer
 * interface carries the weight, the case selection and a home object, and returns its
 * specifications object read-only. The inner interface lists every setting as a read-write
 * property. It has the probability-probability members and adds probability-scale, linear-fit,
 * custom-fit and rank-adjustment properties. Because those additions sit mid-list and the Guids
 * differ, the two specification interfaces are distinct COM types with different slot layouts.
 */
using STATISTICA;
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The Guid is the identifier COM clients request, so it must stay unique and unchanged.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("c9e2a45d-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICategorizedQuantileQuantilePlots2D
    {
        global::AlreRen.DataMinerNodes.ViewModel.Weight Weight { get; set; }

        global::AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }

        /// <summary>
        /// This is get-only and typed as the concrete specifications class; callers write to the
        /// returned object's properties.
        /// </summary>
        global::AlreRen.DataMinerNodes.ViewModel.CategorizedQuantileQuantilePlots2DSpecifications Specifications { get; }

        global::AlreRen.DataMinerNodes.ViewModel.Home Home { get; }

    }

    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("c9e2a45b-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICategorizedQuantileQuantilePlots2DSpecifications
    {
        string Variables { get; set; }

        string SecondVariableCode { get; set; }

        string ThirdVariableCode { get; set; }

        /// <summary>
        /// FitType is fully qualified here, while TypeFitDistConfBandsLevel further down relies on
        /// the using STATISTICA directive.
        /// </summary>
        global::STATISTICA.TypeOfDistribution FitType { get; set; }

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

        bool YCategoriesOn { get; set; }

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

        /// <summary>
        /// ProbabilityScale, DisplayLinearFit and CustomFit sit between DoNotAssignRanks and
        /// DisplayConfBands. From this point on, the slot order differs from the
        /// probability-probability interface, so code that treats the two as one layout would
        /// misread every later member.
        /// </summary>
        bool ProbabilityScale { get; set; }

        bool DisplayLinearFit { get; set; }

        bool CustomFit { get; set; }

        bool DisplayConfBands { get; set; }

        TypeFitDistConfBandsLevel ConfBandsLevel { get; set; }

        /// <summary>
        /// The adjustment and custom-fit values are plain Double, with no range enforced by the
        /// interface.
        /// </summary>
        Double AdjustmentsRankUpDownValue { get; set; }

        Double AdjustmentsNUpDownValue { get; set; }

        Double CustomFitScaleUpDownValue { get; set; }

        Double CustomFitThresholdUpDownValue { get; set; }

        /// <summary>
        /// The NumUpDownValue indices are not contiguous. A new member placed among them would move
        /// every later slot for early-bound COM clients.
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
        /// ProbabilityScaleText is a free string separate from the ProbabilityScale flag; the
        /// interface does not keep the two in step.
        /// </summary>
        string ProbabilityScaleText { get; set; }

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
        /// The sampling counts are plain int, with no range enforced here.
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

        /// <summary>
        /// DisplayProgressBar is the last slot. Members added after it leave the earlier slots
        /// where early-bound COM clients expect them.
        /// </summary>
        bool DisplayProgressBar { get; set; }
    }

}
