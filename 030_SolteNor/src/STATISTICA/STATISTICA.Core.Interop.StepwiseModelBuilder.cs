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
    }
}
