namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Gathered from the copies in 041_ProcessDataExplorer;
    // 041_ProcessDataExplorer held the fullest one.
    [Guid("C9E2A028-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    public interface AnalysisOption
    {
      [DispId(1610743812)]
      bool AutoMinimize
      {
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
      }
        // Called by 016 (Data Miner Recipe); its DispId is not known from these files.
        [DispId(1610747031)]
        bool ShowWarnings { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747031)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747031)] set; }

        [DispId(1610747032)]
        bool DisplayProgressBar { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747032)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747032)] set; }

        // Used by sta_net_DMModel; no copy holds these, so no DispIds and loose types.
        dynamic AutoVariableClassification { get; set; }
        dynamic AutoVariableClassificationMaxCases { get; set; }
    }
}
