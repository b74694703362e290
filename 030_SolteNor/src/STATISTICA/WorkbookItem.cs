namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Gathered from the copies in 041_ProcessDataExplorer;
    // 041_ProcessDataExplorer held the fullest one.
    [Guid("C9E2A016-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    public interface WorkbookItem
    {
      [DispId(1610743810)]
      string Name
      {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
      }

      [DispId(1610743813)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Activate();

      /// <summary>
      /// Both arguments are optional. A bare Select() selects only this item, using
      /// scWorkbookSelectSingle with SelectItem true.
      /// </summary>
      [DispId(1610743816)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Select([In] bool SelectItem = true, [In] STATISTICA.WorkbookSelectionMode Mode = STATISTICA.WorkbookSelectionMode.scWorkbookSelectSingle);
    }
}
