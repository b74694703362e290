namespace STATISTICA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source interface of Workbook events (the IID its event provider asks for); dispatch-only,
    /// so handlers are reached by DispId, numbered in the order of the event provider.
    /// </summary>
    [ComImport, Guid("C9E2A014-3D45-11D4-9FF4-00C04FA0D540"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface WorkbookEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void Open();

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void Activate();

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void Deactivate();

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SelectionChanged();

        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeRightClick([In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item, [In, Out] ref bool Cancel);

        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeClose([In, Out] ref bool Cancel);

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeSave([In] bool SaveAsUI, [In, Out] ref bool Cancel);

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforePrint([In, Out] ref bool Cancel);

        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnClose();

        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeInsertObject([In, MarshalAs(UnmanagedType.IDispatch)] object Object, [In, Out] ref bool Cancel);

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeMultiItemActivate([In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item, [In, Out] ref bool Cancel);

        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeMultiItemDisplay([In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item, [In, Out] ref bool Cancel);
    }

    [ComVisible(false)]
    public delegate void WorkbookEvents_OpenEventHandler();

    [ComVisible(false)]
    public delegate void WorkbookEvents_ActivateEventHandler();

    [ComVisible(false)]
    public delegate void WorkbookEvents_DeactivateEventHandler();

    [ComVisible(false)]
    public delegate void WorkbookEvents_SelectionChangedEventHandler();

    [ComVisible(false)]
    public delegate void WorkbookEvents_BeforeRightClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void WorkbookEvents_BeforeCloseEventHandler([In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void WorkbookEvents_BeforeSaveEventHandler([In] bool SaveAsUI, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void WorkbookEvents_BeforePrintEventHandler([In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void WorkbookEvents_OnCloseEventHandler();

    [ComVisible(false)]
    public delegate void WorkbookEvents_BeforeInsertObjectEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Object, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void WorkbookEvents_BeforeMultiItemActivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void WorkbookEvents_BeforeMultiItemDisplayEventHandler([In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item, [In, Out] ref bool Cancel);
}
