namespace STATISTICA
{
    using System.Runtime.InteropServices;

    // Host interfaces and enums named by sta_net_DMModel.
    // Their GUIDs and DispIds are not known, so they are plain dispatch interfaces; members are those the
    // callers use, values not confirmed by the type library.

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface BoxPlot3D
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic DependentVariable { get; set; }
        dynamic Intervals { get; set; }
        dynamic GraphType { get; set; }
        dynamic MiddlePointValue { get; set; }
        dynamic MeanWhiskerValue { get; set; }
        dynamic set_WhiskerCoefficient(object p1 = null, object p2 = null);
        dynamic MedianWhiskerValue { get; set; }
        dynamic MiddlePointPooledVariance { get; set; }
        dynamic DisplayKruskalWallisTest { get; set; }
        dynamic DisplayFTestAndP { get; set; }
        dynamic TrimDistribExtremes { get; set; }
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RangePlot3D
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Variables { get; set; }
        dynamic GraphType { get; set; }
        dynamic RangeValueMode { get; set; }
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ScatterWithBox
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Variables { get; set; }
        dynamic BoxGraphType { get; set; }
        dynamic ScatterPlotFitType { get; set; }
        dynamic MiddlePointValue { get; set; }
        dynamic MeanWhiskerValue { get; set; }
        dynamic set_WhiskerCoefficient(object p1 = null, object p2 = null);
        dynamic MeanBoxValue { get; set; }
        dynamic set_BoxCoefficient(object p1 = null, object p2 = null);
        dynamic MedianWhiskerValue { get; set; }
        dynamic MedianBoxValue { get; set; }
        dynamic MiddlePointStyle { get; set; }
        dynamic Outliers { get; set; }
        dynamic OutliersCoefficient { get; set; }
        dynamic ShowRawData { get; set; }
        dynamic Jitter { get; set; }
        dynamic JitterWidth { get; set; }
        dynamic DisplayRSquare { get; set; }
        dynamic DisplayCorrelationAndP { get; set; }
        dynamic DisplayRegressionEquation { get; set; }
        dynamic XBoxPlotSize { get; set; }
        dynamic YBoxPlotSize { get; set; }
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PieChart
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Intervals { get; set; }
        dynamic CategoryOne { get; set; }
        dynamic CategoryTwo { get; set; }
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
        dynamic Variables { get; set; }
        dynamic GraphType { get; set; }
        dynamic PieShape { get; set; }
        dynamic PieType { get; set; }
        dynamic PieExplodeSlice { get; set; }
        dynamic PieExplodeSliceParam { get; set; }
        dynamic PieLegend { get; set; }
        dynamic PieMode { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface QuantileQuantilePlot
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic CategoryTwo { get; set; }
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
        dynamic Variables { get; set; }
        dynamic ComputeFromData { get; set; }
        dynamic Distribution { get; set; }
        dynamic set_Parameter(object p1 = null, object p2 = null, object p3 = null);
        dynamic set_ComputeParameter(object p1 = null, object p2 = null, object p3 = null);
        dynamic UseLikelihood { get; set; }
        dynamic NoAvgRanks { get; set; }
        dynamic DisplayConfBands { get; set; }
        dynamic ConfBandsLevel { get; set; }
        dynamic OverlaidCat { get; set; }
        dynamic UseProbabilityScale { get; set; }
        dynamic ProbabilityScale { get; set; }
        dynamic DisplayFitLine { get; set; }
        dynamic DisplayCustomLine { get; set; }
        dynamic CustomFitScale { get; set; }
        dynamic Threshold { get; set; }
        dynamic RankAdjustment { get; set; }
        dynamic NAdjustment { get; set; }
        dynamic CategoryOne { get; set; }
        dynamic Overlaid { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ParallelCoordinatePlot
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Variables { get; set; }
        dynamic Normalize { get; set; }
        dynamic DisplayTargetValues { get; set; }
        dynamic Grouping { get; set; }
        dynamic GroupAxesTogether { get; set; }
        dynamic CategoryOne { get; set; }
        dynamic CategoryTwo { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
        dynamic SpecLimitDefinition { get; set; }
        dynamic TargetValuesDefinition { get; set; }
        dynamic set_LSLVariable(object p1 = null, object p2 = null);
        dynamic set_LSLValue(object p1 = null, object p2 = null);
        dynamic set_USLVariable(object p1 = null, object p2 = null);
        dynamic set_USLValue(object p1 = null, object p2 = null);
        dynamic set_LTVariable(object p1 = null, object p2 = null);
        dynamic set_LTValue(object p1 = null, object p2 = null);
        dynamic set_UTVariable(object p1 = null, object p2 = null);
        dynamic set_UTValue(object p1 = null, object p2 = null);
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MissingDataRangePlot
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Variables { get; set; }
        dynamic GraphType { get; set; }
        dynamic CategoryOne { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
        dynamic OverlaidCat { get; set; }
        dynamic set_RangeVariables(object p1 = null, object p2 = null);
        dynamic set_MinRange(object p1 = null, object p2 = null);
        dynamic set_MaxRange(object p1 = null, object p2 = null);
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface XYZPlot3D
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Variables { get; set; }
        dynamic FitType { get; set; }
        dynamic ShowRawDataPoints { get; set; }
        dynamic ContourStyle { get; set; }
        dynamic OverlaidContour { get; set; }
        dynamic TestType { get; set; }
        dynamic DataMin { get; set; }
        dynamic DataMax { get; set; }
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
        dynamic CategoryOne { get; set; }
        dynamic CategoryTwo { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
        dynamic GraphType { get; set; }
        dynamic DisplayMultiple_r_z_xy_p { get; set; }
        dynamic NumberOfPlane { get; set; }
        dynamic DeviationLevel { get; set; }
        dynamic OverlaidCat { get; set; }
        dynamic ShowPointWithImage { get; set; }
        dynamic ImageUsage { get; set; }
        dynamic set_ImageFileName(object p1 = null, object p2 = null);
        dynamic set_ImageUpdate(object p1 = null, object p2 = null);
        dynamic set_ImageTransparentBackground(object p1 = null, object p2 = null);
        dynamic set_ImageSizeOption(object p1 = null, object p2 = null);
        dynamic set_ImageHorizontalSize(object p1 = null, object p2 = null);
        dynamic set_ImageVerticalSize(object p1 = null, object p2 = null);
        dynamic EnableMultipleSubsets { get; set; }
        dynamic set_MultipleSubsetsType(object p1 = null, object p2 = null);
        dynamic set_MultipleSubsets(object p1 = null, object p2 = null);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface StaDoc
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface StaDocument
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface TernaryPlot
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Variables { get; set; }
        dynamic CategoryOne { get; set; }
        dynamic GraphType { get; set; }
        dynamic FitType { get; set; }
        dynamic IgnoreCaseWithInvalidSums { get; set; }
        dynamic ExpectedSum { get; set; }
        dynamic OverlaidCat { get; set; }
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
        dynamic PlotPseudoComponent { get; set; }
        dynamic EnableMultipleSubsets { get; set; }
        dynamic set_MultipleSubsetsType(object p1 = null, object p2 = null);
        dynamic set_MultipleSubsets(object p1 = null, object p2 = null);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface VariabilityPlot
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic DependentVariable { get; set; }
        dynamic GroupingVariables { get; set; }
        dynamic Type { get; set; }
        dynamic IdentifyLastFactors { get; set; }
        dynamic Jitter { get; set; }
        dynamic JitterWidth { get; set; }
        dynamic MiddlePointValue { get; set; }
        dynamic MeanBoxValue { get; set; }
        dynamic MeanWhiskerValue { get; set; }
        dynamic set_BoxCoefficient(object p1 = null, object p2 = null);
        dynamic set_WhiskerCoefficient(object p1 = null, object p2 = null);
        dynamic MedianBoxValue { get; set; }
        dynamic MedianWhiskerValue { get; set; }
        dynamic PutBoxesAroundFactorLabel { get; set; }
        dynamic ShowGrandMeans { get; set; }
        dynamic Replication { get; set; }
        dynamic DisplayEmptyCells { get; set; }
        dynamic set_Connect(object p1 = null, object p2 = null);
        dynamic set_DisplayVerticalLine(object p1 = null, object p2 = null);
        dynamic set_PutBoxAroundGroup(object p1 = null, object p2 = null);
        dynamic set_ShowGroupMeans(object p1 = null, object p2 = null);
        dynamic Factors { get; set; }
        dynamic CategoryOne { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ScatterWithHistogram
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic IntervalsX { get; set; }
        dynamic IntervalsY { get; set; }
        dynamic ScatterPlotFitType { get; set; }
        dynamic HistogramFitType { get; set; }
        dynamic X_HistogramSize { get; set; }
        dynamic Y_HistogramSize { get; set; }
        dynamic BreakBetweenColumns { get; set; }
        dynamic DisplayKolmogorovSmirnovTest { get; set; }
        dynamic DisplayTotalCount { get; set; }
        dynamic DisplayDescriptiveStatistics { get; set; }
        dynamic DisplayShapiroWilkTest { get; set; }
        dynamic DisplayRSquare { get; set; }
        dynamic DisplayCorrelationAndP { get; set; }
        dynamic DisplayRegressionEquation { get; set; }
        dynamic CategoryTwo { get; set; }
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface STBarColumnPlot
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RangePlot2D
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Variables { get; set; }
        dynamic GraphType { get; set; }
        dynamic FitType { get; set; }
        dynamic RangeValueMode { get; set; }
        dynamic MultiplePlotLayout { get; set; }
        dynamic DisplayRangeBorders { get; set; }
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PlotAxisOptions
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic set_AxisType(object p1 = null, object p2 = null);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface NamedProperty
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Name { get; set; }
        dynamic Value { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MatrixPlot
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Variables { get; set; }
        dynamic GraphType { get; set; }
        dynamic FitType { get; set; }
        dynamic MatrixDisplay { get; set; }
        dynamic MissingDataDeletion { get; set; }
        dynamic DisplayRSquare { get; set; }
        dynamic DisplayCorrelationAndP { get; set; }
        dynamic DisplayRegressionEquation { get; set; }
        dynamic Intervals { get; set; }
        dynamic IntervalCommonScale { get; set; }
        dynamic EnableMultipleSubsets { get; set; }
        dynamic set_MultipleSubsetsType(object p1 = null, object p2 = null);
        dynamic set_MultipleSubsets(object p1 = null, object p2 = null);
        dynamic MiddlePointValue { get; set; }
        dynamic MiddlePointStyle { get; set; }
        dynamic Jitter { get; set; }
        dynamic JitterWidth { get; set; }
        dynamic ShowRawData { get; set; }
        dynamic MiddlePointPooledVariance { get; set; }
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface BarColumnPlot
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Variables { get; set; }
        dynamic GraphType { get; set; }
        dynamic set_RefLine(object p1 = null, object p2 = null);
        dynamic set_RefLineValue(object p1 = null, object p2 = null);
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Bagplot
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Variables { get; set; }
        dynamic GraphType { get; set; }
        dynamic Ellipse { get; set; }
        dynamic EllipseCoefficient { get; set; }
        dynamic PointsInBag { get; set; }
        dynamic ShowOutliers { get; set; }
        dynamic WhiskerType { get; set; }
        dynamic FenceCoefficient { get; set; }
        dynamic BagCoefficient { get; set; }
        dynamic EnableMultipleSubsets { get; set; }
        dynamic MultipleSubsetsType { get; set; }
        dynamic MultipleSubsets { get; set; }
        dynamic GraphStyle { get; set; }
        dynamic DocumentStyle { get; set; }
        dynamic CategoryOne { get; set; }
        dynamic CategoryTwo { get; set; }
        dynamic Options { get; set; }
        dynamic Graphs { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface InputSpreadsheetEx
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic AnalyzeSelectionConditions(object p1 = null, object p2 = null, object p3 = null, object p4 = null);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IQuerySpreadsheet
    {

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic Execute(object p1 = null, object p2 = null);
        bool Edit(object input, string query, string layoutData, bool useActiveQueryBuilder, int hwndParent, out string newQuery, out string newLayoutData);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Document
    {
    }

    // Module constants of the type library named by sta_net_DMModel; values not confirmed.
    public static class AlreRenConstants
    {
        public const AnalysisIdentifier STA_ID_DIST_FIT = AnalysisIdentifier.scDistributions;
    }

    public static class Constants
    {
        public const int STA_PIECHARTS = (int)AnalysisIdentifier.sc2dPies;
    }

    public enum RegressionBandOption
    {
        NoBands = 0,
        Confidence = 1,
        Prediction = 2,
    }

    public enum TypeOfVariabilityPlot
    {
        TypeOfVariabilityBoxPlot = 0,
        TypeOfVariabilityWhisker = 1,
        TypeOfVariabilityFloatingBar = 2,
        TypeOfVariabilitySupportingBar = 3,
    }
}
