namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C9E2A01B-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    public interface Window
    {
      /// <summary>
      /// Returned as IDispatch, so callers need late binding to use it.
      /// </summary>
      [DispId(1610743833)]
      dynamic Dictionary
      {
        [DispId(1610743833)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
      }
      // Called by stat.exe; its DispId is not confirmed.
      [DispId(1610743860)]
      DocumentType Type { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743860)] get; }

      [DispId(1610743861)]
      string DocumentId { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743861)] get; }

      /// <summary>A copy of the window's document, as IDispatch.</summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1610743862)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      object Clone();
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747110)]
        int Handle { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747110)] get; }
        // Called by WorkspacePub to centre its dialogs on the window; their DispIds are not confirmed.
        [DispId(1610747111)]
        int Left { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747111)] get; }
        [DispId(1610747112)]
        int Top { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747112)] get; }
        [DispId(1610747113)]
        int Width { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747113)] get; }
        [DispId(1610747114)]
        int Height { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747114)] get; }
    }
}
