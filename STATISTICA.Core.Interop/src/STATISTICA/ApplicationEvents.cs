namespace STATISTICA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source interface of the application's events (the IID its event provider asks for). Each
    /// event takes the document it concerns first and then the
    /// parameters of that document's own event (SpreadsheetEvents, WorkbookEvents, ReportEvents,
    /// AnalysisEvents, GraphEvents); DispIds follow the order of the event provider.
    /// </summary>
    [ComImport, Guid("C9E2A001-3D45-11D4-9FF4-00C04FA0D540"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface ApplicationEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnInit();

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnClose();

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnActiveDataSet([In, MarshalAs(UnmanagedType.Interface)] _Application App, [MarshalAs(UnmanagedType.Interface)] ref _Spreadsheet Spreadsheet);

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeAddToWorkbook([In, MarshalAs(UnmanagedType.IDispatch)] object Document, [In, Out] ref int Mode);

        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnActiveInputDataSet([In, MarshalAs(UnmanagedType.Interface)] _Application App, [MarshalAs(UnmanagedType.Interface)] ref _Spreadsheet Spreadsheet);

        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeClose([In, Out] ref bool Cancel);

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnActiveDocument([In, MarshalAs(UnmanagedType.Interface)] _Application App, [MarshalAs(UnmanagedType.IDispatch)] ref object Document);

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void OnFileOutput([In, MarshalAs(UnmanagedType.BStr)] string Pathname, [In, MarshalAs(UnmanagedType.BStr)] string targetName, [In, Out] ref bool tookOwnership);

        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetNew([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetOpen([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetActivate([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetDeactivate([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetSelectionChange([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetBeforeDoubleClick([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] int flags, [In] int CaseNo, [In] int VarNo, [In, Out] ref bool Cancel);

        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetBeforeRightClick([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] int flags, [In] int CaseNo, [In] int VarNo, [In, Out] ref bool Cancel);

        [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetDataChanged([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] int flags, [In] int FirstCaseNo, [In] int FirstVarNo, [In] int LastCaseNo, [In] int LastVarNo, [In] bool Last);

        [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetStructureChanged([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] int Code, [In] int Index, [In] int HowMany, [In] int From, [In] bool Last);

        [DispId(18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetBeforeClose([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In, Out] ref bool Cancel);

        [DispId(19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetBeforeSave([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] bool SaveAsUI, [In, Out] ref bool Cancel);

        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetBeforePrint([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In, Out] ref bool Cancel);

        [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetOnClose([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

        [DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetOnQueryRunComplete([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

        [DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetOnQueryRunError([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In, MarshalAs(UnmanagedType.BStr)] string ErrorMessage);

        [DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetBeforeDataChange([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] int flags, [In] int FirstCaseNo, [In] int FirstVarNo, [In] int LastCaseNo, [In] int LastVarNo, [In] bool Last);

        [DispId(25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void SpreadsheetBeforeStructureChange([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] int Code, [In] int Index, [In] int HowMany, [In] int From, [In] bool Last);

        [DispId(26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void WorkbookNew([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void WorkbookOpen([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        [DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void WorkbookActivate([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        [DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void WorkbookDeactivate([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void WorkbookSelectionChanged([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        [DispId(31), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void WorkbookBeforeRightClick([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item, [In, Out] ref bool Cancel);

        [DispId(32), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void WorkbookBeforeClose([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, Out] ref bool Cancel);

        [DispId(33), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void WorkbookBeforeSave([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In] bool SaveAsUI, [In, Out] ref bool Cancel);

        [DispId(34), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void WorkbookBeforePrint([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, Out] ref bool Cancel);

        [DispId(35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void WorkbookOnClose([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        [DispId(36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeInsertObject([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.IDispatch)] object Object, [In, Out] ref bool Cancel);

        [DispId(37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeMultiItemActivate([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item, [In, Out] ref bool Cancel);

        [DispId(38), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void BeforeMultiItemDisplay([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item, [In, Out] ref bool Cancel);

        [DispId(39), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportNew([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

        [DispId(40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportOpen([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

        [DispId(41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportActivate([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

        [DispId(42), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportDeactivate([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

        [DispId(43), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportSelectionChanged([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

        [DispId(44), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportBeforeRightClick([In, MarshalAs(UnmanagedType.Interface)] Report Rp, [In] int flags, [In, Out] ref bool Cancel);

        [DispId(45), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportBeforeClose([In, MarshalAs(UnmanagedType.Interface)] Report Rp, [In, Out] ref bool Cancel);

        [DispId(46), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportBeforeSave([In, MarshalAs(UnmanagedType.Interface)] Report Rp, [In] bool SaveAsUI, [In, Out] ref bool Cancel);

        [DispId(47), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportBeforePrint([In, MarshalAs(UnmanagedType.Interface)] Report Rp, [In, Out] ref bool Cancel);

        [DispId(48), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportOnClose([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

        [DispId(49), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportBeforeAddToWorkbook([In, MarshalAs(UnmanagedType.Interface)] Report Rp, [In, Out] ref int Mode);

        [DispId(50), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportEnterpriseLoad([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

        [DispId(51), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportEnterpriseAfterInsert([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

        [DispId(52), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportEnterpriseBeforeOutput([In, MarshalAs(UnmanagedType.Interface)] Report Rp, [In, Out] ref bool Cancel);

        [DispId(53), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void ReportEnterpriseAfterOutput([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

        [DispId(54), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void AnalysisNew([In, MarshalAs(UnmanagedType.Interface)] Analysis An);

        [DispId(55), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void AnalysisActivate([In, MarshalAs(UnmanagedType.Interface)] Analysis An);

        [DispId(56), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void AnalysisDeactivate([In, MarshalAs(UnmanagedType.Interface)] Analysis An);

        [DispId(57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void AnalysisBeforeClose([In, MarshalAs(UnmanagedType.Interface)] Analysis An, [In, Out] ref bool Cancel);

        [DispId(58), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void AnalysisOnClose([In, MarshalAs(UnmanagedType.Interface)] Analysis An);

        [DispId(59), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void AnalysisBeforeStart([In, MarshalAs(UnmanagedType.Interface)] Analysis An);

        [DispId(60), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void AnalysisBeforeOutput([In, MarshalAs(UnmanagedType.Interface)] Analysis An, [In, MarshalAs(UnmanagedType.IDispatch)] object Doc, [In, Out] ref AnalysisOutputResponse Response);

        [DispId(61), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void AnalysisEnd([In, MarshalAs(UnmanagedType.Interface)] Analysis An);

        [DispId(62), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphNew([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr);

        [DispId(63), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphOpen([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr);

        [DispId(64), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphActivate([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr);

        [DispId(65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphDeactivate([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr);

        [DispId(66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphSelectionChange([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr);

        [DispId(67), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphBeforeDoubleClick([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In] int flags, [In, Out] ref bool Cancel);

        [DispId(68), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphBeforeRightClick([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In] int flags, [In, Out] ref bool Cancel);

        [DispId(69), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphBeforeClose([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, Out] ref bool Cancel);

        [DispId(70), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphBeforeSave([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In] bool SaveAsUI, [In, Out] ref bool Cancel);

        [DispId(71), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphBeforePrint([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, Out] ref bool Cancel);

        [DispId(72), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphOnClose([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr);

        [DispId(73), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphOnEODragSelect([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.GraphicsObject pObj, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.DragData pDragData, [In] SolteNor.ExtraObjectHandleType htype, [In, Out] ref bool pCancel);

        [DispId(74), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphOnEODrag([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.GraphicsObject pObj, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.DragData pDragData, [In] SolteNor.ExtraObjectHandleType htype, [In, Out] ref bool pApply);

        [DispId(75), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphOnEODragEnd([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.GraphicsObject pObj, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.DragData pDragData, [In] SolteNor.ExtraObjectHandleType htype);

        [DispId(76), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphCaseStatesChange([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In] int firstCase, [In] int lastCase, [In, MarshalAs(UnmanagedType.IDispatch)] object pTable, [In] ref System.Array Plots, [In] ref System.Array flags);

        [DispId(77), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphOnToolTipDisplay([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In] bool bScale, [In] ref System.Array scale, [In, MarshalAs(UnmanagedType.IDispatch)] object pObject, [In] int nPlotPoints, [In] ref System.Array PlotPoints, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Text);

        [DispId(78), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphOnPointSelect([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.PointCollection Points, [In, Out] ref bool Cancel);

        [DispId(79), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphOnScaleChange([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.Axis pAxis);

        [DispId(80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphOnGroupingSelect([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, MarshalAs(UnmanagedType.Struct)] object CategoryNames, [In, MarshalAs(UnmanagedType.Struct)] object ClassNames, [In, MarshalAs(UnmanagedType.Struct)] object Types, [In, MarshalAs(UnmanagedType.Struct)] object Roles, [In, MarshalAs(UnmanagedType.IDispatch)] object Plot, [In, Out] ref bool Cancel);

        [DispId(81), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void GraphOnReferenceLineMoved([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In] int AxisID, [In] double NewValue, [In] double OldValue, [In, MarshalAs(UnmanagedType.IDispatch)] object ReferenceLine);

        [DispId(82), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroNew([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

        [DispId(83), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroOpen([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

        [DispId(84), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroActivate([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

        [DispId(85), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroDeactivate([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

        [DispId(86), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroSelectionChanged([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

        [DispId(87), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroBeforeRightClick([In, MarshalAs(UnmanagedType.IDispatch)] object Macro, [In] int flags, [In, Out] ref bool Cancel);

        [DispId(88), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroBeforeClose([In, MarshalAs(UnmanagedType.IDispatch)] object Macro, [In, Out] ref bool Cancel);

        [DispId(89), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroBeforeSave([In, MarshalAs(UnmanagedType.IDispatch)] object Macro, [In] bool SaveAsUI, [In, Out] ref bool Cancel);

        [DispId(90), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroBeforePrint([In, MarshalAs(UnmanagedType.IDispatch)] object Macro, [In, Out] ref bool Cancel);

        [DispId(91), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroOnClose([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

        [DispId(92), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroBegin([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

        [DispId(93), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroEnd([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

        [DispId(94), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroErrorAlert([In, MarshalAs(UnmanagedType.IDispatch)] object Macro, [In, MarshalAs(UnmanagedType.BStr)] string Message);

        [DispId(95), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void MacroCodeChanged([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);
    }

    [ComVisible(false)]
    public delegate void ApplicationEvents_OnInitEventHandler();

    [ComVisible(false)]
    public delegate void ApplicationEvents_OnCloseEventHandler();

    [ComVisible(false)]
    public delegate void ApplicationEvents_OnActiveDataSetEventHandler([In, MarshalAs(UnmanagedType.Interface)] _Application App, [MarshalAs(UnmanagedType.Interface)] ref _Spreadsheet Spreadsheet);

    [ComVisible(false)]
    public delegate void ApplicationEvents_BeforeAddToWorkbookEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Document, [In, Out] ref int Mode);

    [ComVisible(false)]
    public delegate void ApplicationEvents_OnActiveInputDataSetEventHandler([In, MarshalAs(UnmanagedType.Interface)] _Application App, [MarshalAs(UnmanagedType.Interface)] ref _Spreadsheet Spreadsheet);

    [ComVisible(false)]
    public delegate void ApplicationEvents_BeforeCloseEventHandler([In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_OnActiveDocumentEventHandler([In, MarshalAs(UnmanagedType.Interface)] _Application App, [MarshalAs(UnmanagedType.IDispatch)] ref object Document);

    [ComVisible(false)]
    public delegate void ApplicationEvents_OnFileOutputEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Pathname, [In, MarshalAs(UnmanagedType.BStr)] string targetName, [In, Out] ref bool tookOwnership);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetNewEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetOpenEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetActivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetDeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetSelectionChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetBeforeDoubleClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] int flags, [In] int CaseNo, [In] int VarNo, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetBeforeRightClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] int flags, [In] int CaseNo, [In] int VarNo, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetDataChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] int flags, [In] int FirstCaseNo, [In] int FirstVarNo, [In] int LastCaseNo, [In] int LastVarNo, [In] bool Last);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetStructureChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] int Code, [In] int Index, [In] int HowMany, [In] int From, [In] bool Last);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetBeforeCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetBeforeSaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] bool SaveAsUI, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetBeforePrintEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetOnCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetOnQueryRunCompleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetOnQueryRunErrorEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In, MarshalAs(UnmanagedType.BStr)] string ErrorMessage);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetBeforeDataChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] int flags, [In] int FirstCaseNo, [In] int FirstVarNo, [In] int LastCaseNo, [In] int LastVarNo, [In] bool Last);

    [ComVisible(false)]
    public delegate void ApplicationEvents_SpreadsheetBeforeStructureChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] Spreadsheet Sh, [In] int Code, [In] int Index, [In] int HowMany, [In] int From, [In] bool Last);

    [ComVisible(false)]
    public delegate void ApplicationEvents_WorkbookNewEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

    [ComVisible(false)]
    public delegate void ApplicationEvents_WorkbookOpenEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

    [ComVisible(false)]
    public delegate void ApplicationEvents_WorkbookActivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

    [ComVisible(false)]
    public delegate void ApplicationEvents_WorkbookDeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

    [ComVisible(false)]
    public delegate void ApplicationEvents_WorkbookSelectionChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

    [ComVisible(false)]
    public delegate void ApplicationEvents_WorkbookBeforeRightClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_WorkbookBeforeCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_WorkbookBeforeSaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In] bool SaveAsUI, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_WorkbookBeforePrintEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_WorkbookOnCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

    [ComVisible(false)]
    public delegate void ApplicationEvents_BeforeInsertObjectEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.IDispatch)] object Object, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_BeforeMultiItemActivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_BeforeMultiItemDisplayEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] WorkbookItem Item, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportNewEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportOpenEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportActivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportDeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportSelectionChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportBeforeRightClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp, [In] int flags, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportBeforeCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportBeforeSaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp, [In] bool SaveAsUI, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportBeforePrintEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportOnCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportBeforeAddToWorkbookEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp, [In, Out] ref int Mode);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportEnterpriseLoadEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportEnterpriseAfterInsertEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportEnterpriseBeforeOutputEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_ReportEnterpriseAfterOutputEventHandler([In, MarshalAs(UnmanagedType.Interface)] Report Rp);

    [ComVisible(false)]
    public delegate void ApplicationEvents_AnalysisNewEventHandler([In, MarshalAs(UnmanagedType.Interface)] Analysis An);

    [ComVisible(false)]
    public delegate void ApplicationEvents_AnalysisActivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] Analysis An);

    [ComVisible(false)]
    public delegate void ApplicationEvents_AnalysisDeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] Analysis An);

    [ComVisible(false)]
    public delegate void ApplicationEvents_AnalysisBeforeCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] Analysis An, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_AnalysisOnCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] Analysis An);

    [ComVisible(false)]
    public delegate void ApplicationEvents_AnalysisBeforeStartEventHandler([In, MarshalAs(UnmanagedType.Interface)] Analysis An);

    [ComVisible(false)]
    public delegate void ApplicationEvents_AnalysisBeforeOutputEventHandler([In, MarshalAs(UnmanagedType.Interface)] Analysis An, [In, MarshalAs(UnmanagedType.IDispatch)] object Doc, [In, Out] ref AnalysisOutputResponse Response);

    [ComVisible(false)]
    public delegate void ApplicationEvents_AnalysisEndEventHandler([In, MarshalAs(UnmanagedType.Interface)] Analysis An);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphNewEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphOpenEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphActivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphDeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphSelectionChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphBeforeDoubleClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In] int flags, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphBeforeRightClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In] int flags, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphBeforeCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphBeforeSaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In] bool SaveAsUI, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphBeforePrintEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphOnCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphOnEODragSelectEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.GraphicsObject pObj, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.DragData pDragData, [In] SolteNor.ExtraObjectHandleType htype, [In, Out] ref bool pCancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphOnEODragEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.GraphicsObject pObj, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.DragData pDragData, [In] SolteNor.ExtraObjectHandleType htype, [In, Out] ref bool pApply);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphOnEODragEndEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.GraphicsObject pObj, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.DragData pDragData, [In] SolteNor.ExtraObjectHandleType htype);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphCaseStatesChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In] int firstCase, [In] int lastCase, [In, MarshalAs(UnmanagedType.IDispatch)] object pTable, [In] ref System.Array Plots, [In] ref System.Array flags);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphOnToolTipDisplayEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In] bool bScale, [In] ref System.Array scale, [In, MarshalAs(UnmanagedType.IDispatch)] object pObject, [In] int nPlotPoints, [In] ref System.Array PlotPoints, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Text);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphOnPointSelectEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.PointCollection Points, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphOnScaleChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, MarshalAs(UnmanagedType.Interface)] SolteNor.Axis pAxis);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphOnGroupingSelectEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In, MarshalAs(UnmanagedType.Struct)] object CategoryNames, [In, MarshalAs(UnmanagedType.Struct)] object ClassNames, [In, MarshalAs(UnmanagedType.Struct)] object Types, [In, MarshalAs(UnmanagedType.Struct)] object Roles, [In, MarshalAs(UnmanagedType.IDispatch)] object Plot, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_GraphOnReferenceLineMovedEventHandler([In, MarshalAs(UnmanagedType.Interface)] SolteNor.Graph Gr, [In] int AxisID, [In] double NewValue, [In] double OldValue, [In, MarshalAs(UnmanagedType.IDispatch)] object ReferenceLine);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroNewEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroOpenEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroActivateEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroDeactivateEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroSelectionChangedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroBeforeRightClickEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro, [In] int flags, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroBeforeCloseEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroBeforeSaveEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro, [In] bool SaveAsUI, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroBeforePrintEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroOnCloseEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroBeginEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroEndEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroErrorAlertEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro, [In, MarshalAs(UnmanagedType.BStr)] string Message);

    [ComVisible(false)]
    public delegate void ApplicationEvents_MacroCodeChangedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Macro);
}
