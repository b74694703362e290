/*
 * Declares the property contracts that expose analysis-node settings to COM clients: options for a
 * descriptive-statistics table, wrappers for several graph nodes with their option sets, and
 * settings for publishing models. Each graph wrapper offers settable Weight and SelectionCondition
 * plus read-only Specifications and Home, so a caller changes options by editing the returned
 * specifications object rather than replacing it. The publishing wrapper has only Specifications
 * and Home. Every COM-visible interface carries a fixed Guid that clients bind to. For early-bound
 * clients the member order is also part of the contract. The types hold no behavior; they only fix
 * names, types and member order.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using STATISTICA;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes;

namespace AlreRen.DataMinerNodes.ViewModel
{
    //  ----------------- INTERFACE  -----------------

    [ComVisible(true), Guid("C9E2A1B9-3D45-11d4-9FF4-00C04FA0D540")]
    public interface INonfactorialtablesSpecifications
    {
        /// <summary>
        /// The variable selection travels as one string rather than a list. The declaration fixes
        /// no format for it, so the parsing rule is whatever the code that reads and writes it
        /// agrees on.
        /// </summary>
        string Variables { get;  set;}
        bool WghtdMomnts { get; set; }
        /// <summary>
        /// DfEqualsWMinus1 and the next flag are independent booleans, so both true or both false
        /// can be represented. Any either-or rule has to be kept by whoever sets them. The same
        /// holds for the casewise and pairwise deletion pair below.
        /// </summary>
        bool DfEqualsWMinus1 { get; set; }
        bool DfEqualsNMinus1 { get; set; }
        bool CasewiseDeletionOfMD { get; set; }
        bool PairwiseDeletionOfMD { get; set; }
        bool Sorted { get; set; }
        bool IncludeMD { get; set; }
        bool ShowTotal { get; set; }
        bool STDV { get; set; }
        bool Variance { get; set; }
        bool CIforSampleSD { get; set; }
        /// <summary>
        /// This is the numeric companion to CIforSampleSD. Only their position links the two, and
        /// the declaration sets no range, so any double can be stored here.
        /// </summary>
        double IntervalForSampleSD { get; set; } 
        bool CoeffVariation { get; set; }
        bool StdErrMean { get; set; }
        bool ConfLimitsforMeans { get; set; }
        /// <summary>
        /// Like IntervalForSampleSD, this is a double next to its switch, with no range in the
        /// declaration.
        /// </summary>
        double LimitsForMeans { get; set; } 
        bool Skewness { get; set; }
        bool StdErrSkewness { get; set; }
        bool Kurtosis { get; set; }
        bool StdErrKurtosis { get; set; }
        bool ValidN { get; set; }
        bool PercentValidN { get; set; }
        bool PercentValidObs { get; set; }
        bool Sums { get; set; }
        bool PercentValidSums { get; set; }
        bool Mode { get; set; }
        bool MedianAndQuartiles { get; set; }
        bool GMean { get; set; }
        bool HMean { get; set; }
        bool Range { get; set; }
        bool MinMax { get; set; }
        bool PercentileBoundaries { get; set; }
        /// <summary>
        /// FirstPercentile and SecondPercentile are separate doubles that nothing here orders, so a
        /// first value above the second can be stored.
        /// </summary>
        double FirstPercentile { get; set; }
        double SecondPercentile { get; set; }

        bool TrimmedMean { get; set; }
        /// <summary>
        /// The percent settings for the trimmed and winsorized means are plain doubles. The
        /// declaration does not say whether they are on a 0 to 100 scale or are fractions, or what
        /// range is accepted.
        /// </summary>
        double TMeanPercentCases { get; set; }

        bool WinsorizedMean { get; set; }
        double WMeanPercentCases { get; set; }

        bool GrubbsTest { get; set; }
        
        /// <summary>
        /// SummaryStatistics, Mean and the percentile members follow GrubbsTest rather than sitting
        /// with related options. Clients bound to the vtable or to default dispatch ids depend on
        /// member position, so new members belong at the end and not in the middle.
        /// </summary>
        bool SummaryStatistics { get; set; }
        bool Mean { get; set; }
        /// <summary>
        /// Percentiles can be described here in three ways: a free-text list, a PercentileOptions
        /// choice, and the interval count below. The declaration gives no rule for which one
        /// applies when more than one is set.
        /// </summary>
        string PercentileBoundaryList { get; set; }
        PercentileOptions PercentileBoundariesType { get; set; }


        int PercentileIntervals { get; set; }
    }

    //  ----------------- INTERFACE  -----------------

    [ComVisible(true), Guid("C9E2A403-3D45-11d4-9FF4-00C04FA0D540")]
    public interface IPieCharts2D
    {
        /// <summary>
        /// Weight and SelectionCondition are settable on the wrapper itself, outside the
        /// Specifications object. Replacing them therefore does not touch the option set.
        /// </summary>
        Weight Weight { get; set;}
        SelectionCondition SelectionCondition { get; set;}
        /// <summary>
        /// Because this property is get-only, a client cannot assign a new specifications object.
        /// Every option change goes through the instance this returns.
        /// </summary>
        PieCharts2DSpecifications Specifications { get;}
        /// <summary>
        /// Home is read-only on every wrapper in this file.
        /// </summary>
        Home Home { get;}

    }

    //  ----------------- INTERFACE  -----------------

    [ComVisible(true), Guid("C9E2A401-3D45-11d4-9FF4-00C04FA0D540")]
    public interface IPieCharts2DSpecifications
    {
        /// <summary>
        /// Pie options mix enums such as GraphType and PieLegend with sibling groups of independent
        /// booleans (Type2D/Type3D, ShapeEllipse/ShapeCircle, QuickUnsorted/QuickAsc/QuickDesc).
        /// Nothing here keeps exactly one flag per group true.
        /// </summary>
        string Variables { get;  set;}
        string FirstVariableCode { get;  set;}
        TypeOfPiePlot GraphType { get; set; }
        PiePlotMode GraphTypes2 { get; set; }
        PieLegendStyle PieLegend { get; set; }
        bool Type2D { get; set; }
        bool Type3D { get; set; }
        bool ShapeEllipse { get; set; }
        bool ShapeCircle { get; set; }
        bool ExplodedSlice { get; set; }
        int ExplodeSliceNumUpDown { get; set; }
        bool IntervalsIntegerMode { get; set; }
        bool IntervalsUniqueValues { get; set; }
        bool IntervalsCategories { get; set; }
        bool IntervalsCodes { get; set; }
        bool IntervalsBoundaries { get; set; }
        bool QuickUnsorted { get; set; }
        bool QuickAsc { get; set; }
        bool QuickDesc { get; set; }
        bool IntervalsSubsets { get; set; }
        int CategoriesNumUpDown { get; set; }
        bool IntervalAuto { get; set; }
        MultipleSubsetCondition MultipleSubsets { get; set; }
        /// <summary>
        /// BoundaryMin, BoundaryInterval and BoundaryMax are three unrelated doubles. A minimum
        /// above the maximum, or a zero or negative interval, can be represented.
        /// </summary>
        bool SpecifyBoundaryRange { get; set; }
        bool EnterUpperBoundary { get; set; }
        double BoundaryMin { get; set; }
        double BoundaryInterval { get; set; }
        double BoundaryMax { get; set; }
        string BoundaryText { get; set; }
        /// <summary>
        /// The misspelled Defintion is part of the public member name. Renaming it here or on the
        /// X/Y variants breaks clients that call it by name.
        /// </summary>
        TypeBoundaryDef BoundariesDefintion { get; set; }

        // 2D Graph Specifications

        string UseGraphStyle { get; set; }
        /// <summary>
        /// From UseGraphStyle to the end, these members repeat name for name and in the same order
        /// in the normal-probability and probability-probability specification interfaces below. No
        /// base interface is shared, so a change to this block has to be copied into the others by
        /// hand.
        /// </summary>
        string UseDocumentStyle { get; set; }

        bool HistYCatOn { get; set; }

        bool HistXCatOn { get; set; }
        
        int HistNumXCatCategories { get; set; }

        int HistNumYCatCategories { get; set; }

        string XCategoryVariable { get; set; }

        string YCategoryVariable { get; set; }

        string FifthVariableCode { get; set; }

        string SixthVariableCode { get; set; }

        /// <summary>
        /// The X-category grouping choices are ten separate flags, mirrored by ten for Y below.
        /// None of them excludes another in the declaration.
        /// </summary>
        bool HistXCatIntMode { get; set; }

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
        /// The X and Y category boundaries repeat the Min, Interval and Max trio with the same lack
        /// of ordering between the values.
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
        TypeBoundaryDef XCatBoundariesDefintion { get; set; }

        TypeBoundaryDef YCatBoundariesDefintion { get; set; }

        string CaseLabelVariable { get; set; }

        bool HistDisplayCaseLabels { get; set; }

        bool HistDisplayTextLabels { get; set; }

        bool HistDisplayDefaultTitle { get; set; }

        bool HistDisplayFootnote { get; set; }

        PositionOfTitle PositionOfTitleGraph { get; set; }

        string DisplayTitleText { get; set; }

        string DisplayFootnoteText { get; set; }

        CaseLabelType CaseLabelTypeGraph { get; set; }

        ScaleAxis ScaleAxisGraph { get; set; }

        ScaleType AxisTypesX { get; set; }

        ScaleType AxisTypesY { get; set; }

        /// <summary>
        /// Sampling is described by a case count and a case percentage, each an int with its own
        /// flag, all under HistSamplingEnable. The value properties are spelled HistApp and the
        /// flags HistAppx. Because the percentage is an int, a value such as 12.5 percent cannot be
        /// expressed.
        /// </summary>
        int HistAppNumCases { get; set; }

        int HistAppPercentCases { get; set; }

        bool HistAppxNumCases { get; set; }

        bool HistAppxPercentCases { get; set; }

        bool HistSamplingEnable { get; set; }

        PlotCoordinate CoordinateSystem { get; set; }

        PlotOrientation XYAxisPosition { get; set; }

        FitExpressionOption DisplayFitExpressionInTitle { get; set; }

        PolynomialOrderType PolynomialOrder { get; set; }

        LogOption LogBase { get; set; }

        bool DisplayProgressBar { get; set; }
        /// <summary>
        /// The two category multiple-subset members sit after DisplayProgressBar rather than with
        /// the other XCat and YCat members. That position is part of the COM layout.
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }
        MultipleSubsetCondition YCatMultipleSubsets { get; set; }
    }

    //  ----------------- INTERFACE  -----------------

    [ComVisible(true), Guid("C9E2A271-3D45-11d4-9FF4-00C04FA0D540")]
    public interface INormalProbabilityPlots2D
    {
        /// <summary>
        /// This wrapper has the same four-member shape as IPieCharts2D; only the type returned by
        /// Specifications differs.
        /// </summary>
        Weight Weight { get; set;}
        SelectionCondition SelectionCondition { get; set;}
        NormalProbabilityPlots2DSpecifications Specifications { get;}
        Home Home { get;}

    }

    //  ----------------- INTERFACE  -----------------

    [ComVisible(true), Guid("C9E2A26F-3D45-11d4-9FF4-00C04FA0D540")]
    public interface INormalProbabilityPlots2DSpecifications
    {
        string Variables { get;  set;}
        /// <summary>
        /// Only the members from here to ConfBandsLevel are specific to normal probability plots.
        /// UseGraphStyle onward is the block shared with the pie and probability-probability
        /// specifications.
        /// </summary>
        TypeProbabilityPlot GraphType { get; set; }
        bool PlotLayout { get; set; }
        bool ShapiroWilkTest { get; set; }
        bool DoNotAssignRanks { get; set; }
        bool DisplayConfBands { get; set; }
        /// <summary>
        /// The confidence-band level is an enum rather than a double, so only the levels that
        /// TypeFitDistConfBandsLevel defines can be chosen.
        /// </summary>
        TypeFitDistConfBandsLevel ConfBandsLevel { get; set; }
        string UseGraphStyle { get; set; }
        string UseDocumentStyle { get; set; }
        bool HistYCatOn { get; set; }
        bool HistXCatOn { get; set; }
        int HistNumXCatCategories { get; set; }
        int HistNumYCatCategories { get; set; }
        string XCategoryVariable { get; set; }
        string YCategoryVariable { get; set; }
        string FifthVariableCode { get; set; }
        string SixthVariableCode { get; set; }
        bool HistXCatIntMode { get; set; }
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
        TypeBoundaryDef XCatBoundariesDefintion { get; set; }
        TypeBoundaryDef YCatBoundariesDefintion { get; set; }
        string CaseLabelVariable { get; set; }
        bool HistDisplayCaseLabels { get; set; }
        bool HistDisplayTextLabels { get; set; }
        bool HistDisplayDefaultTitle { get; set; }
        bool HistDisplayFootnote { get; set; }
        PositionOfTitle PositionOfTitleGraph { get; set; }
        string DisplayTitleText { get; set; }
        string DisplayFootnoteText { get; set; }
        CaseLabelType CaseLabelTypeGraph { get; set; }
        ScaleAxis ScaleAxisGraph { get; set; }
        ScaleType AxisTypesX { get; set; }
        ScaleType AxisTypesY { get; set; }
        int HistAppNumCases { get; set; }
        int HistAppPercentCases { get; set; }
        bool HistAppxNumCases { get; set; }
        bool HistAppxPercentCases { get; set; }
        bool HistSamplingEnable { get; set; }
        PlotCoordinate CoordinateSystem { get; set; }
        PlotOrientation XYAxisPosition { get; set; }
        FitExpressionOption DisplayFitExpressionInTitle { get; set; }
        PolynomialOrderType PolynomialOrder { get; set; }
        LogOption LogBase { get; set; }
        bool DisplayProgressBar { get; set; }
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }
        MultipleSubsetCondition YCatMultipleSubsets { get; set; }

    }

    //  ----------------- INTERFACE  -----------------

    [ComVisible(true), Guid("C9E2A449-3D45-11d4-9FF4-00C04FA0D540")]
    public interface IProbabilityProbabilityPlots2D
    {
        /// <summary>
        /// This wrapper has the same shape as the other graph wrappers.
        /// </summary>
        Weight Weight { get; set;}
        SelectionCondition SelectionCondition { get; set;}
        ProbabilityProbabilityPlots2DSpecifications Specifications { get;}
        Home Home { get; }

    }

    //  ----------------- INTERFACE  -----------------

    [ComVisible(true), Guid("C9E2A447-3D45-11d4-9FF4-00C04FA0D540")]
    public interface IProbabilityProbabilityPlots2DSpecifications
    {
        string Variables { get;  set;}
        /// <summary>
        /// ComputeFromData and UseMaxLikelihood are independent flags next to DistributionType. The
        /// declaration does not settle how they combine when both are set.
        /// </summary>
        TypeOfDistribution DistributionType { get; set; }
        bool ComputeFromData { get; set; }
        bool UseMaxLikelihood { get; set; }
        bool MultPlotsGraph { get; set; }
        bool DoNotAssignRanks { get; set; }
        bool DisplayConfBands { get; set; }
        TypeFitDistConfBandsLevel ConfBandsLevel { get; set; }        
        /// <summary>
        /// The NumUpDownValue members do not form a full grid. Row 2 lacks _2 and _6, row 3 lacks
        /// _0 and _3, and row 4 has only _1. Code that walks these names by index cannot assume
        /// every combination exists.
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
        string UseGraphStyle { get; set; }
        string UseDocumentStyle { get; set; }
        bool HistYCatOn { get; set; }
        bool HistXCatOn { get; set; }
        int HistNumXCatCategories { get; set; }
        int HistNumYCatCategories { get; set; }
        string XCategoryVariable { get; set; }
        string YCategoryVariable { get; set; }
        string FifthVariableCode { get; set; }
        string SixthVariableCode { get; set; }
        bool HistXCatIntMode { get; set; }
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
        TypeBoundaryDef XCatBoundariesDefintion { get; set; }
        TypeBoundaryDef YCatBoundariesDefintion { get; set; }
        string CaseLabelVariable { get; set; }
        bool HistDisplayCaseLabels { get; set; }
        bool HistDisplayTextLabels { get; set; }
        bool HistDisplayDefaultTitle { get; set; }
        bool HistDisplayFootnote { get; set; }
        PositionOfTitle PositionOfTitleGraph { get; set; }
        string DisplayTitleText { get; set; }
        string DisplayFootnoteText { get; set; }
        CaseLabelType CaseLabelTypeGraph { get; set; }
        ScaleAxis ScaleAxisGraph { get; set; }
        ScaleType AxisTypesX { get; set; }
        ScaleType AxisTypesY { get; set; }
        int HistAppNumCases { get; set; }
        int HistAppPercentCases { get; set; }
        bool HistAppxNumCases { get; set; }
        bool HistAppxPercentCases { get; set; }
        bool HistSamplingEnable { get; set; }
        PlotCoordinate CoordinateSystem { get; set; }
        PlotOrientation XYAxisPosition { get; set; }
        FitExpressionOption DisplayFitExpressionInTitle { get; set; }
        PolynomialOrderType PolynomialOrder { get; set; }
        LogOption LogBase { get; set; }
        bool DisplayProgressBar { get; set; }
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }
        MultipleSubsetCondition YCatMultipleSubsets { get; set; }

    }

    //  ----------------- INTERFACE  -----------------

    [ComVisible(true), Guid("C9E2A549-3D45-11d4-9FF4-00C04FA0D540")]
    public interface IParallelCoordinate2D
    {
        /// <summary>
        /// This wrapper has the same shape as the other graph wrappers.
        /// </summary>
        Weight Weight { get; set;}
        SelectionCondition SelectionCondition { get; set;}
        ParallelCoordinate2DSpecifications Specifications { get;}
        Home Home { get;}

    }

    //  ----------------- INTERFACE  -----------------

    [ComVisible(true), Guid("C9E2A547-3D45-11d4-9FF4-00C04FA0D540")]
    public interface IParallelCoordinate2DSpecifications
    {
        string Variables { get;  set;}
        /// <summary>
        /// SLDefinition and TVDefinition share the enum type TypeOfPCPlotDefinition, so any value
        /// accepted by one is accepted by the other.
        /// </summary>
        TypeOfPCPlotNormalize Normalize { get; set; }
        TypeOfPCPlotDefinition SLDefinition { get; set; }
        TypeOfPCPlotDefinition TVDefinition { get; set; }
        TypeOfPCGrouping Grouping { get; set; }
        bool DisplayTargetValues { get; set; }
        bool GroupAxesTogether { get; set; }

        /// <summary>
        /// The Int32 lists and Double lists come in matching prefixes (LSL, USL, LTV, UTV). The
        /// declaration keeps no length relation between a prefix's two lists.
        /// </summary>
        List<Int32> LSLVariables { get; set; }
        List<Int32> USLVariables { get; set; }

        List<Int32> LTVVariables { get; set; }
        List<Int32> UTVVariables { get; set; }

        List<Double> LSLValues { get; set; }
        List<Double> USLValues { get; set; }

        List<Double> LTVValues { get; set; }
        List<Double> UTVValues { get; set; }

        /// <summary>
        /// From UseGraphStyle on, these members match the shared graph block of the other
        /// specification interfaces, with two gaps. The category-split members, HistYCatOn through
        /// YCatBoundariesDefintion, are absent, and so are the two trailing multiple-subset
        /// members.
        /// </summary>
        string UseGraphStyle { get; set; }
        string UseDocumentStyle { get; set; }

        string CaseLabelVariable { get; set; }

        bool HistDisplayCaseLabels { get; set; }

        bool HistDisplayTextLabels { get; set; }

        bool HistDisplayDefaultTitle { get; set; }

        bool HistDisplayFootnote { get; set; }

        PositionOfTitle PositionOfTitleGraph { get; set; }

        string DisplayTitleText { get; set; }

        string DisplayFootnoteText { get; set; }

        CaseLabelType CaseLabelTypeGraph { get; set; }

        ScaleAxis ScaleAxisGraph { get; set; }

        ScaleType AxisTypesX { get; set; }

        ScaleType AxisTypesY { get; set; }

        int HistAppNumCases { get; set; }

        int HistAppPercentCases { get; set; }

        bool HistAppxNumCases { get; set; }

        bool HistAppxPercentCases { get; set; }

        bool HistSamplingEnable { get; set; }

        PlotCoordinate CoordinateSystem { get; set; }

        PlotOrientation XYAxisPosition { get; set; }

        FitExpressionOption DisplayFitExpressionInTitle { get; set; }

        PolynomialOrderType PolynomialOrder { get; set; }

        LogOption LogBase { get; set; }

        bool DisplayProgressBar { get; set; }
    }

    //  ----------------- INTERFACE  -----------------

    [ComVisible(true), Guid("C9E2A53C-3D45-11d4-9FF4-00C04FA0D540")]
    public interface IPublishModels
    {
        /// <summary>
        /// Unlike the graph wrappers, this one has no Weight or SelectionCondition.
        /// </summary>
        PublishModelsSpecifications Specifications { get;}
        Home Home { get;}

    }

    //  ----------------- INTERFACE  -----------------

    [ComVisible(true), Guid("C9E2A53D-3D45-11d4-9FF4-00C04FA0D540")]
    public interface IPublishModelsSpecifications
    {
        /// <summary>
        /// Every member carries the AMS_ prefix and is a plain string or boolean. The declaration
        /// fixes no format for any of the strings.
        /// </summary>
        string AMS_URL { get;  set;}
        string AMS_Password { get;  set;}
        string AMS_Username { get;  set;}
        string AMS_ProjectName { get;  set;}
        string AMS_FolderName { get;  set;}
        bool AMS_CommitForApproval { get;  set;}
        string AMS_CheckinComment { get;  set;}
        bool AMS_AutoApprove { get;  set;}
        string AMS_ReviewComment { get;  set;}
        bool AMS_PushToStreamBase { get;  set;}
        string AMS_StreamBase_ServiceName { get;  set;}
        string AMS_StreamBase_Operator { get;  set;}

        /// <summary>
        /// This member comes last. Keeping additions at the end leaves the positions of earlier
        /// members unchanged for early-bound clients.
        /// </summary>
        string AMS_PMMLModelsInfo { get;  set; }
    }

    //  ----------------- INTERFACE  -----------------

    public interface IPublishModelsMVM
    {
        /// <summary>
        /// Both methods take and return a single string, and the signatures have no separate error
        /// result. This interface is the only one in the file without ComVisible or Guid
        /// attributes.
        /// </summary>
        string EncryptPassword(string s);
        string DecryptPassword(string s);
    }

    //  ----------------- INTERFACE  -----------------

    [ComVisible(true), Guid("C9E2A462-3D45-11d4-9FF4-00C04FA0D540")]
    public interface IQuantileQuantilePlots2D
    {
        /// <summary>
        /// This wrapper has the same shape as the other graph wrappers.
        /// </summary>
        Weight Weight { get; set;}
        SelectionCondition SelectionCondition { get; set;}
        QuantileQuantilePlots2DSpecifications Specifications { get;}
        Home Home { get;}

    }
}
