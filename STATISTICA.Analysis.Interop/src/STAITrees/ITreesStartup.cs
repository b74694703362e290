namespace STAITrees
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The startup dialog of the interactive trees analysis (the analysis' Dialog before its first Run),
    /// with the members the Weight of Evidence solution and sta_net_DMModel set. The Guid (after the one of
    /// ITreesSpecification) and the DispIds are not confirmed.
    /// </summary>
    [Guid("C9E2C300-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface ITreesStartup : StaAnalysisDialog
    {
        [DispId(0x60030000)]
        int PredictionMethod { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [param: In] set; }

        [DispId(0x60030002)]
        int TreeAnalysis { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)] [param: In] set; }
    }
}
