namespace STATISTICA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source interface of Spreadsheet events (the IID its event provider asks for); dispatch-only,
    /// so handlers are reached by DispId, numbered in the order of the event provider.
    /// </summary>
    [ComImport, Guid("C9E2A007-3D45-11D4-9FF4-00C04FA0D540"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface SpreadsheetEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeAddToWorkbook([In, Out] ref int Mode);

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeClose([In, Out] ref bool Cancel);

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeDataChange([In] int flags, [In] int FirstCaseNo, [In] int FirstVarNo, [In] int LastCaseNo, [In] int LastVarNo, [In] bool Last);

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeDoubleClick([In] int flags, [In] int CaseNo, [In] int VarNo, [In, Out] ref bool Cancel);

        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforePrint([In, Out] ref bool Cancel);

        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeRightClick([In] int flags, [In] int CaseNo, [In] int VarNo, [In, Out] ref bool Cancel);

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeSave([In] bool SaveAsUI, [In, Out] ref bool Cancel);

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeStructureChange([In] int Code, [In] int Index, [In] int HowMany, [In] int From, [In] bool Last);

        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void DataChanged([In] int flags, [In] int FirstCaseNo, [In] int FirstVarNo, [In] int LastCaseNo, [In] int LastVarNo, [In] bool Last);

        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnClose();

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnQueryRunComplete();

        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnQueryRunError([In, MarshalAs(UnmanagedType.BStr)] string ErrorMessage);

        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void Open();

        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SelectionChange();

        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void StructureChanged([In] int Code, [In] int Index, [In] int HowMany, [In] int From, [In] bool Last);

        [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void Activate();

        [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void Deactivate();
    }

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforeAddToWorkbookEventHandler([In, Out] ref int Mode);

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforeCloseEventHandler([In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforeDataChangeEventHandler([In] int flags, [In] int FirstCaseNo, [In] int FirstVarNo, [In] int LastCaseNo, [In] int LastVarNo, [In] bool Last);

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforeDoubleClickEventHandler([In] int flags, [In] int CaseNo, [In] int VarNo, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforePrintEventHandler([In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforeRightClickEventHandler([In] int flags, [In] int CaseNo, [In] int VarNo, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforeSaveEventHandler([In] bool SaveAsUI, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_BeforeStructureChangeEventHandler([In] int Code, [In] int Index, [In] int HowMany, [In] int From, [In] bool Last);

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_DataChangedEventHandler([In] int flags, [In] int FirstCaseNo, [In] int FirstVarNo, [In] int LastCaseNo, [In] int LastVarNo, [In] bool Last);

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_OnCloseEventHandler();

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_OnQueryRunCompleteEventHandler();

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_OnQueryRunErrorEventHandler([In, MarshalAs(UnmanagedType.BStr)] string ErrorMessage);

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_OpenEventHandler();

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_SelectionChangeEventHandler();

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_StructureChangedEventHandler([In] int Code, [In] int Index, [In] int HowMany, [In] int From, [In] bool Last);

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_ActivateEventHandler();

    [ComVisible(false)]
    public delegate void SpreadsheetEvents_DeactivateEventHandler();
}
