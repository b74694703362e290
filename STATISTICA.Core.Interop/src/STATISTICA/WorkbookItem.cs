namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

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
      // Called by stat.exe; its DispId is not confirmed.
      [DispId(1610743820)]
      WorkbookItemType Type { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743820)] get; }

      [DispId(1610743821)]
      bool Lock { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743821)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743821)] set; }

      /// <summary>The document the item holds, as IDispatch.</summary>
      [DispId(1610743822)]
      object Object { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)][DispId(1610743822)] get; }

      [DispId(1610743823)]
      WorkbookItem Child { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743823)] get; }

      [DispId(1610743824)]
      WorkbookItem Next { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743824)] get; }

      [DispId(1610743825)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      object Extract([In] WorkbookExtractOptions Options);
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747070)]
        WorkbookItem Parent { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747070)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610747071)]
        void Delete();
    }
}
