namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Gathered from the copies in 041_ProcessDataExplorer;
    // 041_ProcessDataExplorer held the fullest one.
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
    }
}
