namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Gathered from the copies in 041_ProcessDataExplorer;
    // 041_ProcessDataExplorer held the fullest one.
    [ComImport, Guid("C9E2A019-3D45-11D4-9FF4-00C04FA0D540")]
    public interface _Report
    {
        [DispId(1610743843)]
        bool TreeVisible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743843)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743843)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743881)]
        ReportObject InsertFile([In][MarshalAs(UnmanagedType.BStr)] string FilePath);

        // No copy holds these two; their DispIds were made up for this build.
        [DispId(0)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743900)]
        string SelectionText
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743900)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743900)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        // Called by 016 (Data Miner Recipe); its DispId is not known from these files.
        [DispId(1610747050)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747050)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747050)] set; }

        [DispId(1610747051)]
        Window Window { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747051)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610747052)]
        void SelectAll();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610747053)]
        void Activate();

        // Used by sta_net_DMModel; no copy holds these, so no DispIds and loose types.
        dynamic CharacterCount { get; set; }
        dynamic SetSelection(object p1 = null, object p2 = null);
        dynamic SelectionFont { get; set; }
        dynamic get_ContentData(object p1 = null);
    }
}
