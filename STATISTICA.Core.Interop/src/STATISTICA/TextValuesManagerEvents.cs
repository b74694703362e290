namespace STATISTICA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source interface of TextValuesManager events (the IID its event provider asks for); dispatch-only,
    /// so handlers are reached by DispId, numbered in the order of the event provider.
    /// </summary>
    [ComImport, Guid("C9E2A073-3D45-11D4-9FF4-00C04FA0D540"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface TextValuesManagerEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnMaximumAssociationsExceeded([In] double MaximumAssociations, [In, MarshalAs(UnmanagedType.BStr)] string Label, [In, Out] ref double Value, [In, Out] ref int Action);

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnPerVariableMaxExceeded([In] int spreadsheetIdent, [In] int VarNo, [In] double MaximumAssociations, [In, MarshalAs(UnmanagedType.BStr)] string Label, [In, Out] ref double Value, [In, Out] ref int Action);
    }

    [ComVisible(false)]
    public delegate void TextValuesManagerEvents_OnMaximumAssociationsExceededEventHandler([In] double MaximumAssociations, [In, MarshalAs(UnmanagedType.BStr)] string Label, [In, Out] ref double Value, [In, Out] ref int Action);

    [ComVisible(false)]
    public delegate void TextValuesManagerEvents_OnPerVariableMaxExceededEventHandler([In] int spreadsheetIdent, [In] int VarNo, [In] double MaximumAssociations, [In, MarshalAs(UnmanagedType.BStr)] string Label, [In, Out] ref double Value, [In, Out] ref int Action);
}
