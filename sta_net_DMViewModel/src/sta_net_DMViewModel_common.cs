#pragma warning disable IDE0060

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Microsoft.Win32;
using Newtonsoft.Json;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The fixed Guid gives this interface a stable COM identity across builds. COM callers bind to
    /// members by declaration order and by name. Reordering, renaming or retyping a member here
    /// breaks clients built against the current layout, so new members go at the end.
    /// </summary>
    [ComVisible(true), Guid("c9e2a259-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBagPlots2D
    {
        /// <summary>
        /// Settable, so a client can assign a different weight object or clear it, unlike
        /// Specifications and Home below.
        /// </summary>
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        /// <summary>
        /// Get-only, so a COM client cannot swap in another specifications object. It can only
        /// change properties on the instance the node returns.
        /// </summary>
        BagPlots2DSpecifications Specifications { get; }

        /// <summary>
        /// Read-only back-reference; the interface gives callers no way to repoint it.
        /// </summary>
        Home Home { get; }
    }

    /// <summary>
    /// A separate Guid from the node interface above. A client that queries for this contract gets
    /// the graph settings by themselves, without the node's weight and selection members.
    /// </summary>
    [ComVisible(true), Guid("c9e2a257-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBagPlots2DSpecifications
    {
        string Variables { get; set; }
        TypeOfScatterPlot GraphType { get; set; }

        /// <summary>
        /// The interface declares three independent flags and puts no limit on which combination a
        /// client sets. Any exclusivity among them is left to the implementing class.
        /// </summary>
        bool EllipseOff { get; set; }
        bool EllipseNormal { get; set; }
        bool EllipseRange { get; set; }
        double EllipseCoefficientNumUpDown { get; set; }
        double FenceCoefficientNumUpDown { get; set; }
        /// <summary>
        /// Declared int, while the two coefficients just above are double, so this setting takes
        /// whole numbers only through this contract.
        /// </summary>
        int BagCoefficientNumUpDown { get; set; }
        BagPlotWhiskerType WhiskerType { get; set; }
        bool ShowPointsInBag { get; set; }
        bool ShowOutliers { get; set; }
        /// <summary>
        /// Pairs with MultipleSubsets below: one property holds the on/off flag and the other holds
        /// the condition itself.
        /// </summary>
        bool MultipleSubsetSelectionOn { get; set; }
        MultipleSubsetCondition MultipleSubsets { get; set; }

        string UseGraphStyle { get; set; }

        string UseDocumentStyle { get; set; }

        /// <summary>
        /// The X and Y category settings run as mirrored blocks: HistXCat* and HistYCat* list the
        /// same flags in the same order.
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
        /// Boundary settings again come as an X block and a matching Y block. Each holds range
        /// flags, three doubles for minimum, interval and maximum, and a free-text alternative.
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
        /// The spelling of these two names is part of the COM contract. Late-bound clients look
        /// members up by name, so correcting it would break them.
        /// </summary>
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
        /// The count and percent values sit next to the two flags below that choose between them,
        /// plus an overall enable flag.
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
        /// Per-axis subset conditions, separate from the MultipleSubsets property that the earlier
        /// flag controls.
        /// </summary>
        MultipleSubsetCondition XCatMultipleSubsets { get; set; }
        MultipleSubsetCondition YCatMultipleSubsets { get; set; }
    }

    /// <summary>
    /// Same member shape as IBagPlots2D but with its own Guid and specifications type, so COM
    /// treats the two as unrelated interfaces.
    /// </summary>
    [ComVisible(true), Guid("c9e2a276-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBarColumnPlots2D
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        BarColumnPlots2DSpecifications Specifications { get; }

        Home Home { get; }
    }

    [ComVisible(true), Guid("c9e2a274-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBarColumnPlots2DSpecifications
    {
        /// <summary>
        /// The graph type here uses TypeOfBarColumnPlot rather than the scatter-plot enum that the
        /// bag plot uses.
        /// </summary>
        string Variables { get; set; }
        TypeOfBarColumnPlot GraphType { get; set; }
        /// <summary>
        /// Four reference lines, each with a numeric position here and a matching enable flag
        /// below: Y1, Y2, X1, X2 in the same order.
        /// </summary>
        double Y1NumUpDown { get; set; }
        double Y2NumUpDown { get; set; }
        double X1NumUpDown { get; set; }
        double X2NumUpDown { get; set; }
        bool ReferenceLineY1 { get; set; }
        bool ReferenceLineY2 { get; set; }
        bool ReferenceLineX1 { get; set; }
        bool ReferenceLineX2 { get; set; }

        /// <summary>
        /// From here the members repeat the style, label, title, scale, sampling and coordinate
        /// block of the bag plot specifications, with the same names and types.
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

    /// <summary>
    /// Unlike the graph nodes, each Bas* interface adds OutputDocumentType, typed with its own enum
    /// so a client can only pick among that analysis's outputs.
    /// </summary>
    [ComVisible(true), Guid("c9e2a1b1-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBasBreakdownANOVAIndividualTablesSpecifications
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        BreakdownANOVAIndividualTablesSpecs Specifications { get; }

        Home Home { get; }

        /// <summary>
        /// Uses BreakdownANOVAIndividualTablesOutputDocumentTypes, whose values are scNone = 0 and
        /// scBreakdownDescriptives = 1.
        /// </summary>
        BreakdownANOVAIndividualTablesOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [ComVisible(true), Guid("c9e2a1b4-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBasCorrelationMatrices
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        CorrelationsSpecs Specifications { get; }

        Home Home { get; }

        /// <summary>
        /// Values are scNone = 0, scSummaryCorrelations = 1 and scCorrelationMatrix = 2.
        /// </summary>
        CorrelationMatricesOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [ComVisible(true), Guid("c9e2a196-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBasCrosstabulationTables
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        CrosstabulationTablesSpecs Specifications { get; }

        Home Home { get; }

        CrosstabulationTablesOutputDocumentTypes OutputDocumentType { get; set; }

        /// <summary>
        /// This interface and IBasFrequencyTables are the only node interfaces in this file that
        /// add a string OutputVariable beside the output document choice.
        /// </summary>
        string OutputVariable { get; set; }
    }

    [ComVisible(true), Guid("c9e2a1b7-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBasDescriptiveStatistics
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        DescriptivesSpecs Specifications { get; }

        Home Home { get; }

        DescriptiveStatisticsOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [ComVisible(true), Guid("c9e2a1cd-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBasFrequencyTables
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        FrequencyTablesSpecs Specifications { get; }

        Home Home { get; }

        FrequencyTablesOutputDocumentTypes OutputDocumentType { get; set; }

        /// <summary>
        /// Same extra OutputVariable member as the crosstabulation interface, under a different
        /// Guid.
        /// </summary>
        string OutputVariable { get; set; }
    }

    [ComVisible(true), Guid("c9e2a1ca-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBasIndependentTTestByGroups
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        IndependentTTestByGroupsSpecs Specifications { get; }

        Home Home { get; }

        /// <summary>
        /// TTestOutputDocumentTypes is shared by the four t-test interfaces in this file, so a
        /// change to that enum reaches all of them at once.
        /// </summary>
        TTestOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [ComVisible(true), Guid("c9e2a1bd-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBasIndependentTTestByVariables
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        IndependentTTestByVariablesSpecs Specifications { get; }

        Home Home { get; }

        TTestOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [ComVisible(true), Guid("c9e2a1c7-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBasSingleTTests
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        SingleSampleTTestSpecs Specifications { get; }

        Home Home { get; }

        TTestOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [ComVisible(true), Guid("c9e2a194-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBasStubAndBannerTables
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        StubAndBannerTablesSpecs Specifications { get; }

        Home Home { get; }

        StubAndBannerTablesOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [ComVisible(true), Guid("c9e2a1c0-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBasTTestForDependentSamples
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        DependentTTestSpecs Specifications { get; }

        Home Home { get; }

        TTestOutputDocumentTypes OutputDocumentType { get; set; }
    }

    /// <summary>
    /// Its output choice uses BreakdownNonfactorialOutputDocumentTypes. That enum has the same
    /// numbers as the ANOVA breakdown enum but is a distinct type, so the two do not convert
    /// implicitly.
    /// </summary>
    [ComVisible(true), Guid("c9e2a1ba-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBasUniqueCombinationBreakdown
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        BreakdownNonfactorialtablesSpecs Specifications { get; }

        Home Home { get; }

        BreakdownNonfactorialOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [ComVisible(true), Guid("c9e2a3d6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBivariateHistograms3D
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        BivariateHistograms3DSpecifications Specifications { get; }

        Home Home { get; }
    }

    /// <summary>
    /// Unlike the bag and bar specifications, this interface names its X settings without a prefix,
    /// both for the sort and interval flags and for the boundary block further down, while the Y
    /// versions carry a Y prefix.
    /// </summary>
    [ComVisible(true), Guid("c9e2a3d4-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBivariateHistograms3DSpecifications
    {
        string Variables { get; set; }
        string FirstVariableCode { get; set; }
        string SecondVariableCode { get; set; }

        /// <summary>
        /// The three sort flags are independent booleans. The contract does not force exactly one
        /// to be set.
        /// </summary>
        bool XUnsorted { get; set; }
        bool XAsc { get; set; }
        bool XDesc { get; set; }
        /// <summary>
        /// Category counts for each axis sit together here, apart from the rest of the X and Y
        /// blocks.
        /// </summary>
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
        bool XIntervalsBoundaries { get; set; }
        bool YIntervalsBoundaries { get; set; }
        bool XIntervalsSubsets { get; set; }
        bool YIntervalsSubsets { get; set; }
        /// <summary>
        /// The X auto flag has no X prefix, while its Y twin is YHistIntervalAuto.
        /// </summary>
        bool HistIntervalAuto { get; set; }
        bool YHistIntervalAuto { get; set; }
        bool TotalCount { get; set; }
        bool ChiSquare { get; set; }

        /// <summary>
        /// The unprefixed boundary block is the X axis, and the Y-prefixed block that follows
        /// mirrors it field for field.
        /// </summary>
        bool SpecifyBoundaryRange { get; set; }
        bool EnterUpperBoundary { get; set; }
        double BoundaryMin { get; set; }
        double BoundaryInterval { get; set; }
        double BoundaryMax { get; set; }
        string BoundaryText { get; set; }
        TypeBoundaryDef BoundariesDefintion { get; set; }
        bool YSpecifyBoundaryRange { get; set; }
        bool YEnterUpperBoundary { get; set; }
        double YBoundaryMin { get; set; }
        double YBoundaryInterval { get; set; }
        double YBoundaryMax { get; set; }
        string YBoundaryText { get; set; }
        TypeBoundaryDef YBoundariesDefintion { get; set; }
        MultipleSubsetCondition XIntervalMultipleSubsets { get; set; }
        MultipleSubsetCondition YIntervalMultipleSubsets { get; set; }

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

    /// <summary>
    /// Exposes BoxPlots2DSpecifications through the same four members as the other graph node
    /// interfaces.
    /// </summary>
    [ComVisible(true), Guid("c9e2a263-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBoxPlots2D
    {
        Weight Weight { get; set; }

        SelectionCondition SelectionCondition { get; set; }

        BoxPlots2DSpecifications Specifications { get; }

        Home Home { get; }
    }

    /// <summary>
    /// scNone is pinned at 0, so a zero-initialised field of this type means no output document.
    /// Members after it count up by one, so inserting a member renumbers every later one and
    /// changes the codes COM clients send.
    /// </summary>
    [ComVisible(true), Guid("c23b297c-750a-4986-9c03-0a43431813d2")]
    public enum BreakdownANOVAIndividualTablesOutputDocumentTypes
    {
        scNone = 0,
        scBreakdownDescriptives
    }

    [ComVisible(true), Guid("f5ab50c7-2621-40d9-8ad4-e2d3189f2a16")]
    public enum CorrelationMatricesOutputDocumentTypes
    {
        scNone = 0,
        scSummaryCorrelations,
        scCorrelationMatrix
    }

    /// <summary>
    /// scSummaryTables = 1 and scDetailedTwoWayTables = 2, following the same counting rule.
    /// </summary>
    [ComVisible(true), Guid("820e65f6-18e6-4fa7-b674-58a495b7d623")]
    public enum CrosstabulationTablesOutputDocumentTypes
    {
        scNone = 0,
        scSummaryTables,
        scDetailedTwoWayTables
    }

    /// <summary>
    /// scPredictedValues = 1 and scPredictorImportance = 2.
    /// </summary>
    [ComVisible(true), Guid("aaeef894-0b0d-41f8-8df4-bed1d9ab284b")]
    public enum DataMiningOutputDocumentTypes
    {
        scNone = 0,
        scPredictedValues,
        scPredictorImportance
    }

    [ComVisible(true), Guid("6f08ff98-c1c5-47a2-80a6-4aafa7c56d99")]
    public enum DescriptiveStatisticsOutputDocumentTypes
    {
        scNone = 0,
        scSummaryDescriptives
    }

    /// <summary>
    /// Marked not visible to COM, so it needs no Guid. Its implicit values run ShowDialogAgain = 0,
    /// CloseDialog = 1, CallUIMethod = 2.
    /// </summary>
    [ComVisible(false)]
    public enum DialogAction
    {
        ShowDialogAgain, CloseDialog, CallUIMethod
    }

    /// <summary>
    /// scRawData is 0, so a default-initialised field of this type holds scRawData.
    /// </summary>
    [ComVisible(true), Guid("eb665e67-b0bd-4fbf-868b-6f948c8edcac")]
    public enum FactorAnalysisInputFileType
    {
        scRawData = 0,
        scCorrelationMatrix
    }

    /// <summary>
    /// scSummaryFactorLoadings = 1 through scReproducedAndResidualCorres = 5.
    /// </summary>
    [ComVisible(true), Guid("56c8778f-3b46-40b9-b536-744eceaa9fa9")]
    public enum FactorAnalysisOutputDocumentTypes
    {
        scNone = 0,
        scSummaryFactorLoadings,
        scEigenvalues,
        scFactorScoreCoefficients,
        scCommunalities,
        scReproducedAndResidualCorres
    }

    /// <summary>
    /// Numbering starts at 1, so the values run 1 to 6. default(FactorExtractionMethod) is 0, which
    /// matches no named member, so a field of this type that was never assigned holds an unnamed
    /// value.
    /// </summary>
    [ComVisible(true), Guid("caf0adac-a402-4010-89ba-3c5ae172b7ee")]
    public enum FactorExtractionMethod
    {
        PrincipalComponents = 1,
        CommunalitiesEqualsMultipleRSquare,
        IteratedCommunalitiesMINRES,
        MaximumLikelihoodFactors,
        CentroidMethod,
        PrincipalAxisMethod
    }

    /// <summary>
    /// Also starts at 1 (Casewise = 1, Pairwise = 2, Meansubstitution = 3), so 0 is again an
    /// unnamed value.
    /// </summary>
    [ComVisible(true), Guid("7cfdbd30-3636-4c95-8fcf-3b8203179e74")]
    public enum FactorMDDeletion
    {
        Casewise = 1,
        Pairwise,
        Meansubstitution
    }

    [ComVisible(true), Guid("a570b925-82c3-4ee5-922a-4da15a133ca1")]
    public enum FactorRotation
    {
        Unrotated,
        Varimax_raw,
        Varimax_normalized,
        Biquartimax_raw,
        Biquartimax_normalized,
        Quartimax_raw,
        Quartimax_normalized,
        Equamax_raw,
        /// <summary>
        /// Equamax_normalized implicitly equals 8. The explicit values below start at 9, so no two
        /// names in this enum share a code.
        /// </summary>
        Equamax_normalized,
        // names used by sta_net_DMModel; values not confirmed
        VARIMAX = 9,
        EquamaxS = 10,
        QUARTIMAX = 11,
        PromaxWithKappa = 12,
        ObliqueWithDeltaClosedtoZeroCarroll = 13,
        ObliqueWithGamma0OrthProcrustes = 14,
        ObliqueWithDeltasClosedtoOneORTHOBLIQUE = 15,
        ObliqueWithKappaJennrich = 16
    }

    /// <summary>
    /// scFrequencyTables = 1 and scSummaryDescriptives = 2. The second name matches a member of
    /// DescriptiveStatisticsOutputDocumentTypes but belongs to a different enum type.
    /// </summary>
    [ComVisible(true), Guid("bacb04db-444a-40bf-8e78-afbd3ea57030")]
    public enum FrequencyTablesOutputDocumentTypes
    {
        scNone = 0,
        scFrequencyTables,
        scSummaryDescriptives
    }

    [ComVisible(true), Guid("1de8c01b-4eec-43b4-83aa-5229f1862b72")]
    public enum BreakdownNonfactorialOutputDocumentTypes
    {
        scNone = 0,
        scBreakdownDescriptives
    }

    /// <summary>
    /// Numbering starts at 1, giving 1 to 4. The trailing comma after the last member is legal C#
    /// and adds nothing.
    /// </summary>
    public enum BoxWhisker
    {
        Median_Quartiles_Range = 1,
        Mean_SE_SD,
        Mean_SD,
        Mean_SE,
    }

    /// <summary>
    /// Implicit values Carriagereturn = 0, Linefeed = 1, Others = 2.
    /// </summary>
    public enum CaseDelimiterOption
    {
        Carriagereturn,
        Linefeed,
        Others
    }

    /// <summary>
    /// Both values are explicit, so 0 is not a named member of this enum.
    /// </summary>
    public enum DFforWghts
    {
        WMinus1 = 1, NMinus1 = 2
    }
}
