namespace STAITrees
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The startup dialog of the interactive trees analysis (the analysis' Dialog before its first Run),
    /// with the members 023 (Weight of Evidence) and 034 set. No copy holds it: the Guid follows the one of
    /// ITreesSpecification and the DispIds are free ids, not known from these files.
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
