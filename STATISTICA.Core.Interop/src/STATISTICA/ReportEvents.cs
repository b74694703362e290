namespace STATISTICA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source interface of Report events (the IID its event provider asks for); dispatch-only,
    /// so handlers are reached by DispId, numbered in the order of the event provider.
    /// </summary>
    [ComImport, Guid("C9E2A017-3D45-11D4-9FF4-00C04FA0D540"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface ReportEvents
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
        void BeforeRightClick([In] int flags, [In, Out] ref bool Cancel);

        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeClose([In, Out] ref bool Cancel);

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeSave([In] bool SaveAsUI, [In, Out] ref bool Cancel);

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforePrint([In, Out] ref bool Cancel);

        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnClose();

        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeAddToWorkbook([In, Out] ref int Mode);

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void EnterpriseLoad();

        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void EnterpriseAfterInsert();

        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void EnterpriseBeforeOutput([In, Out] ref bool Cancel);

        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void EnterpriseAfterOutput();
    }

    [ComVisible(false)]
    public delegate void ReportEvents_OpenEventHandler();

    [ComVisible(false)]
    public delegate void ReportEvents_ActivateEventHandler();

    [ComVisible(false)]
    public delegate void ReportEvents_DeactivateEventHandler();

    [ComVisible(false)]
    public delegate void ReportEvents_SelectionChangedEventHandler();

    [ComVisible(false)]
    public delegate void ReportEvents_BeforeRightClickEventHandler([In] int flags, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ReportEvents_BeforeCloseEventHandler([In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ReportEvents_BeforeSaveEventHandler([In] bool SaveAsUI, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ReportEvents_BeforePrintEventHandler([In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ReportEvents_OnCloseEventHandler();

    [ComVisible(false)]
    public delegate void ReportEvents_BeforeAddToWorkbookEventHandler([In, Out] ref int Mode);

    [ComVisible(false)]
    public delegate void ReportEvents_EnterpriseLoadEventHandler();

    [ComVisible(false)]
    public delegate void ReportEvents_EnterpriseAfterInsertEventHandler();

    [ComVisible(false)]
    public delegate void ReportEvents_EnterpriseBeforeOutputEventHandler([In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ReportEvents_EnterpriseAfterOutputEventHandler();
}
