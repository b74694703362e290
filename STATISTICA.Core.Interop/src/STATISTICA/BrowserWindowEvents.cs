namespace STATISTICA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source interface of BrowserWindow events (the IID its event provider asks for); dispatch-only,
    /// so handlers are reached by DispId, numbered in the order of the event provider.
    /// </summary>
    [ComImport, Guid("D3707C08-C631-426E-A461-FEA95C10DC25"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface BrowserWindowEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void Open();

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void Activate();

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void Deactivate();

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeRightClick([In] int flags, [In, Out] ref bool Cancel);

        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeClose([In, Out] ref bool Cancel);

        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeSave([In] bool SaveAsUI, [In, Out] ref bool Cancel);

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforePrint([In, Out] ref bool Cancel);

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnClose();
    }

    [ComVisible(false)]
    public delegate void BrowserWindowEvents_OpenEventHandler();

    [ComVisible(false)]
    public delegate void BrowserWindowEvents_ActivateEventHandler();

    [ComVisible(false)]
    public delegate void BrowserWindowEvents_DeactivateEventHandler();

    [ComVisible(false)]
    public delegate void BrowserWindowEvents_BeforeRightClickEventHandler([In] int flags, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void BrowserWindowEvents_BeforeCloseEventHandler([In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void BrowserWindowEvents_BeforeSaveEventHandler([In] bool SaveAsUI, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void BrowserWindowEvents_BeforePrintEventHandler([In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void BrowserWindowEvents_OnCloseEventHandler();
}
