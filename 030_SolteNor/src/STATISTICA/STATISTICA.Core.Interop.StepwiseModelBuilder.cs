using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Types of the host that 013 (Stepwise Model Builder) uses and no decompiled copy holds. Their Guids,
// DispIds and enum values are free ids of this build, not confirmed values of the type library.
namespace STATISTICA
{
    /// <summary>
    /// Analysis ids of the general designs run on the current spreadsheet; 013 casts them to
    /// AnalysisIdentifier. Each is given the id of the module that runs that design.
    /// </summary>
    public enum STAIDENT
    {
        aiGenDesignContinuousCurrSpr = AnalysisIdentifier.scGLM,
        aiGenLogistfailCurrSpr = AnalysisIdentifier.scGLZ,
        aiGenCoxPropHazCurrSpr = AnalysisIdentifier.scCox,
    }

    /// <summary>
    /// What Analysis.Run returns; 013 compares it with 1 elsewhere, the value that means the run
    /// finished and its results are ready.
    /// </summary>
    public enum CloseStatus
    {
        SCRSaveOK = 1,
    }

    /// <summary>
    /// How a graph category (StatsGraphsCategory) splits the cases.
    /// </summary>
    public enum TypeOfCategory
    {
        spc2TrueFalse = 0,
        spcCases = 1,
    }

    /// <summary>
    /// Sort order of the unique values of a category.
    /// </summary>
    public enum CatUniqueSortOrder
    {
        scusoAscending = 0,
    }

    /// <summary>
    /// The 2D scatterplot dialog. Graphs, Options and CategoryOne come from
    /// PlotGraphCreation.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2C110-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Scatterplots2D : PlotGraphCreation
    {
        [DispId(1610809344)]
        string Variables { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610809346)]
        TypeOfFit FitType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] [param: In] set; }
    }

    /// <summary>
    /// The 2D box plot dialog (box plots and categorized means).
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2C111-3D45-11D4-9FF4-00C04FA0D540")]
    public interface BoxPlot2D : PlotGraphCreation
    {
        [DispId(1610809344)]
        string DependentVariable { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610809346)]
        StatsGraphsCategory Intervals { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1610809347)]
        TypeOfBoxPlot GraphType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)] [param: In] set; }

        // Called by 034 (DataMiner node models); DispIds are free ids, not known from these files.
        [DispId(1610809348)]
        BoxPlotMode BoxMode { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809348)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809348)] set; }

        [DispId(1610809349)]
        bool ConnectMiddlePoint { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809349)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809349)] set; }

        [DispId(1610809350)]
        bool DisplayFTestAndP { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809350)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809350)] set; }

        [DispId(1610809351)]
        bool DisplayKruskalWallisTest { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809351)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809351)] set; }

        [DispId(1610809352)]
        TypeOfFit FitType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809352)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809352)] set; }

        [DispId(1610809353)]
        bool FrequencySeverityPlot { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809353)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809353)] set; }

        [DispId(1610809354)]
        BoxJitterOption Jitter { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809354)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809354)] set; }

        [DispId(1610809355)]
        double JitterWidth { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809355)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809355)] set; }

        [DispId(1610809356)]
        MeanBoxValueType MeanBoxValue { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809356)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809356)] set; }

        [DispId(1610809357)]
        MeanWhiskerValueType MeanWhiskerValue { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809357)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809357)] set; }

        [DispId(1610809358)]
        MedianBoxValueType MedianBoxValue { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809358)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809358)] set; }

        [DispId(1610809359)]
        MedianWhiskerValueType MedianWhiskerValue { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809359)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809359)] set; }

        [DispId(1610809360)]
        bool MiddlePointPooledVariance { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809360)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809360)] set; }

        [DispId(1610809361)]
        MidPointStyle MiddlePointStyle { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809361)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809361)] set; }

        [DispId(1610809362)]
        MidPoint MiddlePointValue { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809362)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809362)] set; }

        [DispId(1610809363)]
        Outlier Outliers { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809363)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809363)] set; }

        [DispId(1610809364)]
        double OutliersCoefficient { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809364)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809364)] set; }

        [DispId(1610809365)]
        bool RowWiseCoefficients { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809365)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809365)] set; }

        [DispId(1610809366)]
        bool ShowRawData { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809366)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809366)] set; }

        [DispId(1610809367)]
        double TrimDistribExtremes { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809367)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610809367)] set; }

        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double get_BoxCoefficient([In] MidPoint Index);

        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_BoxCoefficient([In] MidPoint Index, [In] double pVal);

        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double get_WhiskerCoefficient([In] MidPoint Index);

        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_WhiskerCoefficient([In] MidPoint Index, [In] double pVal);
    }
}
