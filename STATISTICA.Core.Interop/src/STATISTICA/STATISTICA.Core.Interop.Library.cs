namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Types and members that stat.exe calls: the library (the application as the library factory
    // creates it in process), macros, and what the run, output and workbook comparison reach.

    /// <summary>
    /// The coclass interface of the library: the application the library factory creates, under
    /// the Guid of its default interface, like Application.
    /// </summary>
    [ComImport]
    [Guid("C9E2A000-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Library : _Application, ApplicationEvents_Event
    {
    }

    public enum MacroType
    {
        scMacroTypeMacro = 0,
        scMacroTypeClassModule = 1,
        scMacroTypeGlobalMacro = 2,
        scMacroTypeObjectModule = 3,
    }

    [ComImport, Guid("C9E2A01C-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _Macro
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(0)] get; }

        [DispId(1610743809)]
        string FullName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743809)] get; }

        /// <summary>The macro's source text.</summary>
        [DispId(1610743810)]
        string Code { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743810)] set; }

        [DispId(1610743811)]
        MacroType Type { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743811)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void Execute();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void Close([Optional, In, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool SaveAs([In, MarshalAs(UnmanagedType.BStr)] string Name, [Optional, DefaultParameterValue(0), In, MarshalAs(UnmanagedType.Struct)] object Overwrite);
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747120)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610747120)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747120)] set; }

        [DispId(1610747121)]
        Window Window { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747121)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610747122)]
        void Activate();

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic ExecuteWithArgument(object p1 = null);
    }

    [ComImport]
    [Guid("C9E2A01C-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Macro : _Macro
    {
    }
}

namespace STATISTICA
{
    using System.Runtime.InteropServices;

    // Enums and coclasses that stat.exe uses. Values follow the order of the
    // names. The coclasses' Guids are not confirmed; stat.exe creates them by CLSID.

    public enum WorkbookItemType
    {
        // the names of other versions that the Data Miner Recipe uses
        Unknown = -1, // any item type
        _0_Folder = scWorkbookItemTypeFolder,
        wbitFolder = scWorkbookItemTypeFolder,
        witFolder = scWorkbookItemTypeFolder,
        TreeNode = scWorkbookItemTypeFolder,
        _1_Spreadsheet = scWorkbookItemTypeSpreadsheet,
        SPREADSHEET = scWorkbookItemTypeSpreadsheet,
        Spreadsheet = scWorkbookItemTypeSpreadsheet,
        SpreadsheetItem = scWorkbookItemTypeSpreadsheet,
        wbitSpreadsheetItem = scWorkbookItemTypeSpreadsheet,
        wbt_Spreadsheet = scWorkbookItemTypeSpreadsheet,
        witSpreadsheet = scWorkbookItemTypeSpreadsheet,
        wiTypeFile = scWorkbookItemTypeSpreadsheet,
        wiSpreadsheet = scWorkbookItemTypeSpreadsheet,
        Graph2D = scWorkbookItemTypeGraph,
        wbitGraphItem = scWorkbookItemTypeGraph,
        witGraph = scWorkbookItemTypeGraph,
        Report = scWorkbookItemTypeReport,
        witReport = scWorkbookItemTypeReport,
        wbt_Log = scWorkbookItemTypeReport,
        Macro = scWorkbookItemTypeMacro,
        witMacro = scWorkbookItemTypeMacro,
        witLayout = 7, // a layout item; its value is not confirmed
        // the names stat.exe uses, last: ToString gives the last of several names of one value, and
        // stat.exe cuts the item kind out of it
        scWorkbookItemTypeFolder = 0,
        scWorkbookItemTypeSpreadsheet = 1,
        scWorkbookItemTypeGraph = 2,
        scWorkbookItemTypeReport = 3,
        scWorkbookItemTypeMacro = 4,
        scWorkbookItemTypeProject = 5,
        scWorkbookItemTypeForeignDocument = 6,
    }

    public enum WorkbookExtractOptions
    {
        scWorkbookExtractMove = 0,
        scWorkbookExtractCopy = 1,
        // the names of other versions that the Data Miner Recipe uses
        _0_Overwrite = scWorkbookExtractMove,
        wbextractCopy = scWorkbookExtractCopy,
        wbExtractClone = scWorkbookExtractCopy,
        EXTRACT_AS_NEW_WORKBOOK = scWorkbookExtractCopy,
        wbxoAutomaticImport = scWorkbookExtractCopy,
        SmartExtraction = scWorkbookExtractCopy,
        // the recipe takes the first spreadsheet out and reads the next one as the first
        WorkbookExtractItems = scWorkbookExtractMove,
        AllReportItems = scWorkbookExtractCopy,
        doDeepSearch = scWorkbookExtractCopy,
        startFromCurrentSelection = scWorkbookExtractMove,
        HasNonBreakingError = scWorkbookExtractCopy,
        woAllOptions = scWorkbookExtractCopy,
        woAllSpreadsheets = scWorkbookExtractCopy,
        woLastSpreadsheets = scWorkbookExtractCopy,
        woSpreadsheetsWithStringInName = scWorkbookExtractCopy,
        woWorkbookItemNonValueIgnoreIfLocal = scWorkbookExtractCopy
    }

    public enum AnalysisOutputPlacement
    {
        scOutputToWindow = 0,
        scOutputToWorkbook = 1,
        scOutputToReport = 2,
        // the name the Weight of Evidence solution uses
        _WORKBOOK = scOutputToWorkbook,
    }

    public enum TextEncoding
    {
        scTextEncodingANSI = 0,
        scTextEncodingUTF8 = 1,
        scTextEncodingUnicode = 2,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        tencANSI = scTextEncodingANSI,
        tencUTF8 = scTextEncodingUTF8,
        tencUTF8B = 5,
    }

    /// <summary>A workbook not attached to an open application window.</summary>
    [ComImport, Guid("C9E28016-3D45-11D4-9FF4-00C04FA0D540"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class WorkbookClass
    {
    }

    [ComImport, Guid("C9E28007-3D45-11D4-9FF4-00C04FA0D540"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ReportClass
    {
    }
}
