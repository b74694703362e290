namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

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
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747031)]
        bool ShowWarnings { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747031)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747031)] set; }

        [DispId(1610747032)]
        bool DisplayProgressBar { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747032)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747032)] set; }

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic AutoVariableClassification { get; set; }
        dynamic AutoVariableClassificationMaxCases { get; set; }
    }
}
