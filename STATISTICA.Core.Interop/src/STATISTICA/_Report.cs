namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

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

        // The DispIds of these two are not confirmed.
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
        // Called by the Data Miner Recipe; its DispId is not confirmed.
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

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic CharacterCount { get; set; }
        dynamic SetSelection(object p1 = null, object p2 = null);
        dynamic SelectionFont { get; set; }
        dynamic get_ContentData(object p1 = null);
    }
}
