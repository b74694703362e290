namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid and every DispId must match the application's type library or calls bind to the
    /// wrong member.
    /// </summary>
    [ComImport, Guid("C9E2A000-3D45-11D4-9FF4-00C04FA0D540")]
    public interface _Application
    {
        /// <summary>
        /// DispId 0 is the default member, so late-bound callers reading the object directly get
        /// Name.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            get;
        }

        [DispId(1610743817)]
        Analysis ActiveAnalysis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743817)]
            get;
        }

        [DispId(1610743822)]
        StaDocuments Workbooks
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743822)]
            get;
        }

        [DispId(1610743826)]
        StaDocuments Reports
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743826)]
            get;
        }

        [DispId(1610743827)]
        StaDocuments Spreadsheets
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743827)]
            get;
        }

        [DispId(1610743830)]
        StatisticaOption Option
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743830)]
            get;
        }

        [DispId(1610743833)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743833)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743833)]
            [param: In]
            set;
        }

        [DispId(1610743845)]
        int Handle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743845)]
            get;
        }

        /// <summary>
        /// Analysis and Input travel to the application unchanged; when Input is omitted, COM
        /// interop sends a missing-argument marker rather than null, so the application applies its
        /// own default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743862)]
        Analysis Analysis([In] AnalysisIdentifier AnalysisID, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Input);

        [DispId(1610743863)]
        bool Interactive
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743863)]
            get;
        }

        /// <summary>
        /// Counter bounds default to 1 and 100, so with no arguments each IncreaseCounter call with
        /// its default step of one advances one hundredth of the range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743875)]
        ProgressBar AddProgressBar([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] int MinCounter = 1, [In] int MaxCounter = 100, [In] bool IncludeCancelButton = true, [In] bool Cycle = false);

        /// <summary>
        /// The indexer is exposed under the name Parm2 so that it binds to the same property as
        /// get_Parm2Ex; both share the first int argument.
        /// </summary>
        [IndexerName("Parm2")]
        [DispId(1610743900)]
        string this[[In] int x1, [In][MarshalAs(UnmanagedType.BStr)] string x2]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743900)]
            get;
        }

        /// <summary>
        /// SpecialName marks this as a property accessor that takes an argument; C# cannot declare
        /// it as a property, so it is called as a method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName]
        [DispId(1610743903)]
        object get_Parm2Ex([In] int x1);

        [DispId(1610743914)]
        AddIns AddIns
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743914)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743921)]
        void CheckOutLicense([In][MarshalAs(UnmanagedType.BStr)] string featureName);

        /// <summary>
        /// Optional arguments carry their defaults in DefaultParameterValue, so a caller that omits
        /// them sends "STATISTICA Application" as the top folder, false for both flags and an empty
        /// subfolder name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743938)]
        ApplicationOutput RouteOutput([In][MarshalAs(UnmanagedType.Struct)] object docs, [In][Optional][DefaultParameterValue("STATISTICA Application")][MarshalAs(UnmanagedType.BStr)] string topFolderName, [In][Optional][DefaultParameterValue(false)] bool makeNewTopFolder, [In][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string subFolderName, [In][Optional][DefaultParameterValue(false)] bool newMultipleWorkbook, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Location, [In][Optional][MarshalAs(UnmanagedType.Struct)] object itemTitle);

        [DispId(1610743948)]
        dynamic Dictionary
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743948)]
            get;
        }

        /// <summary>
        /// With the default of true, open workbooks are included when the active spreadsheet is
        /// looked up.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [SpecialName]
        [DispId(1610743950)]
        object get_ActiveSpreadsheetEx([In] bool bIncludeWorkbooks = true);

        [DispId(1610743850)]
        string Path { [DispId(1610743850)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1610743886)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object SelectSpreadsheetDialog([In] bool RequireInputSpreadsheet);

        /// <summary>
        /// Returned as a bare IDispatch, so its members are called late-bound.
        /// </summary>
        [DispId(1610743927)]
        object DebugLog
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743927)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// This and StaSpreadsheetFromSpreadsheet convert between the typed spreadsheet interface
        /// and the late-bound IDispatch object in both directions.
        /// </summary>
        [DispId(1610743953)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet SpreadsheetFromStaSpreadsheet([In]
        [MarshalAs(UnmanagedType.IDispatch)] object staSpreadsheet);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743954)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object StaSpreadsheetFromSpreadsheet([In]
        [MarshalAs(UnmanagedType.Interface)] _Spreadsheet Spreadsheet);


        [DispId(1610743955)]
        object Collection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743955)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Optional arguments left out take the declared defaults: top folder "STATISTICA
        /// Application", no new folders, an empty subfolder name and no multiple workbook.
        /// </summary>
        [DispId(1610743990)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationOutput RouteOutput2([In][MarshalAs(UnmanagedType.Struct)] object docs,
            [In][Optional][DefaultParameterValue("STATISTICA Application")]
            [MarshalAs(UnmanagedType.BStr)] string topFolderName, [In][Optional][DefaultParameterValue(false)] bool makeNewTopFolder,
            [In][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string subFolderName,
            [In][Optional][DefaultParameterValue(false)] bool makeNewSubFolder, [In][Optional][DefaultParameterValue(false)] bool newMultipleWorkbook,
            [In][Optional] [MarshalAs(UnmanagedType.Struct)] object Location, [In][Optional] [MarshalAs(UnmanagedType.Struct)] object itemTitle);

        /// <summary>
        /// All four arguments go over as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743999)]
        void AddAnalysisWarning(
            [MarshalAs(UnmanagedType.BStr)][In] string Message, 
            [MarshalAs(UnmanagedType.BStr)][In] string name1, 
            [MarshalAs(UnmanagedType.BStr)][In] string name2, 
            [MarshalAs(UnmanagedType.BStr)][In] string macrodetails);

        /// <summary>
        /// Returns a bool after waiting up to waitMillis milliseconds.
        /// </summary>
        [DispId(1610744038)]
        bool MessageWait([In] int waitMillis);

        // LogDebug and LogError are called by Statistica.Spotfire (SpotfireUploader); their DispIds
        // are not confirmed.
        [DispId(1610744039)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LogDebug([In][MarshalAs(UnmanagedType.BStr)] string Message);

        [DispId(1610744040)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LogError([In][MarshalAs(UnmanagedType.BStr)] string Message);
        // Called by stat.exe; its DispId is not confirmed.
        [DispId(1610743823)]
        StaDocuments Macros { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743823)] get; }

        [DispId(1610743824)]
        StaDocuments Graphs { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743824)] get; }

        [DispId(1610743825)]
        StaDocuments DataMinerDocs { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743825)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743840)]
        void Quit();

        // Called by SYRANIX: the application's process and a service it hosts (the rules
        // engine), by class ID. DispIds are not confirmed.
        [DispId(1610743842)]
        int ProcessID { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743842)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743843)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_ExternalService([In, MarshalAs(UnmanagedType.Struct)] object ServiceID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743841)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Open([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Visible = false, [In] bool ReadOnly = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744000)]
        void ClearAnalysisWarnings();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet GetAnalysisErrorReport([In] bool Visible);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744002)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveToByteArray([In, MarshalAs(UnmanagedType.IDispatch)] object Document);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610744003)]
        void SWSInfo([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In, MarshalAs(UnmanagedType.BStr)] string Domain, [In, MarshalAs(UnmanagedType.BStr)] string Server, [In, MarshalAs(UnmanagedType.BStr)] string Database, [In, MarshalAs(UnmanagedType.BStr)] string AppName);

        // Called by AlreRen.Workspaces: the active input spreadsheet, or null. Its DispId is not
        // confirmed.
        [DispId(1610743828)]
        Spreadsheet ActiveDataSet { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743828)] get; }
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747020)]
        StaDocuments InPlaceDBDocs { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747020)] get; }

        [DispId(1610747021)]
        StaDocuments DocumentHosts { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747021)] get; }

        [DispId(1610747022)]
        ProcessMD ProcessMD { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747022)] get; }

        // Called by the Reporting Table; DispIds not confirmed.
        /// <summary>The application's named cell formats.</summary>
        [DispId(1610747030)]
        Formats Formats { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747030)] get; }

        [DispId(1610747031)]
        SpreadsheetLayouts SpreadsheetLayouts { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747031)] get; }

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic MatrixObject { get; set; }
        dynamic ExtractEnterpriseData(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null);
        dynamic LoadFromByteArray(object p1 = null, object p2 = null, object p3 = null);
        dynamic Enterprise { get; set; }
        dynamic ImportXLSSheetNames(object p1 = null);
        dynamic ImportXLSAsSpreadsheet(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null);
        dynamic ImportXLSAsSpreadsheetEx(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null, object p12 = null);
        dynamic get_PIAFSettings(object p1 = null, object p2 = null);
        dynamic get_PICompressedDataNP(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null, object p12 = null, object p13 = null);
        dynamic get_PICompressedDataNPSS(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null, object p12 = null, object p13 = null, object p14 = null);
        dynamic get_PICompressedData(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null, object p12 = null);
        dynamic get_PICompressedDataSS(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null, object p12 = null, object p13 = null);
        dynamic get_PIEFSettings(object p1 = null, object p2 = null);
        dynamic get_PIInterpolatedDataItvl(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null);
        dynamic get_PIInterpolatedDataItvlSS(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null, object p12 = null);
        dynamic get_PIInterpolatedDataObs(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null);
        dynamic get_PIInterpolatedDataObsSS(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null, object p12 = null);
        dynamic get_PISummariesDataItvl(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null);
        dynamic get_PISummariesDataItvlSS(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null, object p12 = null);
        dynamic get_PISummariesDataObs(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null);
        dynamic get_PISummariesDataObsSS(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null, object p12 = null);
        dynamic get_PITimedDataSS(object p1 = null, object p2 = null, object p3 = null, object p4 = null, object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null, object p11 = null);
        dynamic Application { get; set; }
        dynamic Version { get; set; }

        // The PI data nodes' host dialogs (sta_net_DMModel), typed from their callers; no DispIds known.
        bool get_PICompressedDataDialog(ref object servers, ref object users, ref object pwds, ref object tags, ref object startDate, ref object stopDate, ref bool numPointsFlag, ref int numPoints, ref int direction, ref int bdry, ref bool filterExprFlag, ref string filterExpr, ref int show, ref bool goodOnly, ref bool mergeResults);
        bool get_PIInterpolatedDataDialog(ref object servers, ref object users, ref object pwds, ref object tags, ref object startDate, ref object stopDate, ref bool sampItvlFlag, ref string sampItvl, ref int obs, ref bool filterExprFlag, ref string filterExpr, ref int show, ref bool goodOnly);
        bool get_PISummariesDataDialog(ref object servers, ref object users, ref object pwds, ref object tags, ref object startDate, ref object stopDate, ref bool sampItvlFlag, ref string sampItvl, ref int obs, ref int summaryType, ref int calculationBasis, ref bool goodOnly);
        bool get_PITimedDataDialog(InputSpreadsheet inputSpreadsheet, ref object servers, ref object users, ref object pwds, ref object tags, ref int dateVariable, ref bool filterExprFlag, ref string filterExpr, ref int show, ref bool discreteOnly, ref bool goodOnly);
    }
}
