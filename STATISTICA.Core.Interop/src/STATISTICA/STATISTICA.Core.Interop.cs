/*
 * Declares managed views of COM types that a host application exposes through IDispatch and dual
 * interfaces, so C# code can call into it and receive its notifications. None of the members has a
 * managed body: ComImport together with InternalCall makes the runtime route each call to the COM
 * object. The event interfaces DBTableEvents and DocumentHostEvents fix the dispatch IDs of their
 * notifications. Each is paired with ComVisible(false) delegates of matching signature that
 * managed handlers attach to. DocumentHostClass and EnterpriseReportExtensionClass stand for COM
 * classes, DataMinerOption is a dual interface made mostly of read/write properties, and the enums
 * give the integer codes these members pass. Several enums add alias names that share a value with
 * an earlier member, so one number can be reached through many names.
 */
namespace STATISTICA {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;


    /// <summary>
    /// Dispatch-only event interface: its flags mark it hidden and callable only through IDispatch.
    /// The host therefore reaches each method by its DispId, 1 to 11, not by vtable position, and a
    /// changed ID would deliver that notification to a different method or to none.
    /// </summary>
    [GuidAttribute("C9E2A06D-3D45-11D4-9FF4-00C04FA0D540")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable))]
    [ComImportAttribute()]
    public interface DBTableEvents {
        
        /// <summary>
        /// PreserveSig keeps each signature exactly as declared instead of rewriting it as an
        /// HRESULT-returning call. InternalCall with ComImport means the runtime supplies the
        /// implementation, so none of these methods has a managed body.
        /// </summary>
        [DispIdAttribute(1)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void Open();
        
        [DispIdAttribute(2)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void Activate();
        
        [DispIdAttribute(3)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void Deactivate();
        
        /// <summary>
        /// flags, CaseNo and VarNo are input only, while Cancel is marshaled in and out, so a value
        /// the implementer writes to it is copied back to the caller when the call returns.
        /// </summary>
        [DispIdAttribute(4)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void BeforeDoubleClick(
            [InAttribute()] int flags, 
            [InAttribute()] int CaseNo, 
            [InAttribute()] int VarNo, 
            [InAttribute(), OutAttribute()] ref bool Cancel);
        
        [DispIdAttribute(5)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void BeforeRightClick(
            [InAttribute()] int flags, 
            [InAttribute()] int CaseNo, 
            [InAttribute()] int VarNo, 
            [InAttribute(), OutAttribute()] ref bool Cancel);
        
        [DispIdAttribute(6)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void BeforeClose([InAttribute(), OutAttribute()] ref bool Cancel);
        
        [DispIdAttribute(7)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void BeforeSave(
            [InAttribute()] bool SaveAsUI, 
            [InAttribute(), OutAttribute()] ref bool Cancel);
        
        [DispIdAttribute(8)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void BeforePrint([InAttribute(), OutAttribute()] ref bool Cancel);
        
        [DispIdAttribute(9)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void OnClose();
        
        /// <summary>
        /// Mode is an in/out integer: the caller's value is readable on entry, and whatever is
        /// assigned before returning is what the caller receives.
        /// </summary>
        [DispIdAttribute(10)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void BeforeAddToWorkbook([InAttribute(), OutAttribute()] ref int Mode);
        
        /// <summary>
        /// Both strings are marshaled as BSTRs; a null BSTR arrives as a null string, so either
        /// argument can be null here.
        /// </summary>
        [DispIdAttribute(0x0000000B)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void OnQueryChanged(
            [InAttribute(), MarshalAs(UnmanagedType.BStr)] string conn_str, 
            [InAttribute(), MarshalAs(UnmanagedType.BStr)] string Query);
    }
    
    
    /// <summary>
    /// The delegates below mirror the DBTableEvents methods one for one, with the same parameter
    /// lists and in/out markings. ComVisible(false) keeps them out of anything exported to COM,
    /// leaving them for managed handlers only.
    /// </summary>
    [ComVisible(false)]
    public delegate void DBTableEvents_OpenEventHandler();
    
    [ComVisible(false)]
    public delegate void DBTableEvents_ActivateEventHandler();
    
    [ComVisible(false)]
    public delegate void DBTableEvents_DeactivateEventHandler();
    
    /// <summary>
    /// When several handlers are attached to one delegate of this type, invocation passes the same
    /// Cancel variable to each in turn. A later handler therefore sees and can overwrite what an
    /// earlier one wrote, and the caller gets the value the last one left.
    /// </summary>
    [ComVisible(false)]
    public delegate void DBTableEvents_BeforeDoubleClickEventHandler(
        [InAttribute()] int flags, 
        [InAttribute()] int CaseNo, 
        [InAttribute()] int VarNo, 
        [InAttribute(), OutAttribute()] ref bool Cancel);
    
    [ComVisible(false)]
    public delegate void DBTableEvents_BeforeRightClickEventHandler(
        [InAttribute()] int flags, 
        [InAttribute()] int CaseNo, 
        [InAttribute()] int VarNo, 
        [InAttribute(), OutAttribute()] ref bool Cancel);
    
    [ComVisible(false)]
    public delegate void DBTableEvents_BeforeCloseEventHandler(
        [InAttribute(), OutAttribute()] ref bool Cancel);
    
    [ComVisible(false)]
    public delegate void DBTableEvents_BeforeSaveEventHandler(
        [InAttribute()] bool SaveAsUI, 
        [InAttribute(), OutAttribute()] ref bool Cancel);
    
    [ComVisible(false)]
    public delegate void DBTableEvents_BeforePrintEventHandler(
        [InAttribute(), OutAttribute()] ref bool Cancel);

    [ComVisible(false)]
    public delegate void DBTableEvents_OnCloseEventHandler();

    /// <summary>
    /// Mode follows the same multicast rule as Cancel: each attached handler receives the value the
    /// previous one left in it.
    /// </summary>
    [ComVisible(false)]
    public delegate void DBTableEvents_BeforeAddToWorkbookEventHandler(
        [InAttribute(), OutAttribute()] ref int Mode);

    [ComVisible(false)]
    public delegate void DBTableEvents_OnQueryChangedEventHandler(
        [InAttribute(), MarshalAs(UnmanagedType.BStr)] string conn_str, 
        [InAttribute(), MarshalAs(UnmanagedType.BStr)] string Query);

    
    /// <summary>
    /// Each value is a single bit, so several changes combine with bitwise OR; for example
    /// scNotifyDCData | scNotifyDCVars is 3. The type lacks [Flags], so ToString on such a
    /// combination prints the number instead of member names. A member is tested with (value &amp;
    /// member) != 0.
    /// </summary>
    public enum DataChangeType {
        
        scNotifyDCData = 1,
        
        scNotifyDCVars = 2,
        
        scNotifyDCCases = 4,
        
        scNotifyDCHeader = 8,
        
        scNotifyDCInfo = 16,
        
        scNotifyDCDataFmt = 32,
        
        scNotifyDCVarsFmt = 64,
        
        scNotifyDCCasesFmt = 128,
        
        scNotifyDCHeaderFmt = 256,
        
        scNotifyDCInfoFmt = 512,
        
        /// <summary>
        /// No member uses bits 1024 and 2048, so the step from 512 to 4096 leaves two bits that map
        /// to no name.
        /// </summary>
        scNotifyDCSelCond = 4096,
        
        scNotifyDCCaseWeight = 8192,
        
        scNotifyDCVarMetaData = 16384,
        
        scNotifyDCCaseStates = 32768,
        
        scNotifyDCVarBundle = 65536,
        
        scNotifyDCLocking = 131072,
        
        scNotifyDCLogging = 262144,
        
        /// <summary>
        /// 1073741824 is bit 30, the highest bit below the sign bit.
        /// </summary>
        scNotifyDCCaseStatesSelectionOnly = 1073741824,
        
        /// <summary>
        /// -2147483648 is int.MinValue, the sign bit, so any combination including it is negative
        /// and a test such as value &gt; 0 misjudges it. For example scNotifyDCFromRecalc |
        /// scNotifyDCData is -2147483647, so only a bitwise test finds either bit.
        /// </summary>
        scNotifyDCFromRecalc = -2147483648,
    }
    
    
    /// <summary>
    /// Several names share one value, so a switch over this type cannot list two aliases of the
    /// same number as separate cases, because the compiler rejects duplicate case values.
    /// Enum.ToString or GetName on a shared value may return any of its names, so comparing stored
    /// names as text is unreliable, while Enum.Parse accepts every alias.
    /// </summary>
    public enum DatabaseType {
        scDBTypeUnknown = 0,
        scSQLServer = 1,
        scOracle = 2,
        scMySQL = 3,
        scTeradata = 4,
        scAccess = 5,
        scHive = 6,
        scStaOLEDB = 7,
        scApacheSpark = 8,
        // names used by sta_net_DMModel: the same databases as above; the four without one, values not confirmed
        dctMsSqlServer = scSQLServer,
        dctOracle = scOracle,
        /// <summary>
        /// 11, 12, 14 and 16 belong to no other member, and 9, 10, 13 and 15 have no name at all.
        /// Casting one of those four integers gives a value Enum.IsDefined rejects.
        /// </summary>
        dctSqlAnywhere = 11,
        dctPostgreSql = 12,
        dctMySql = scMySQL,
        dctSybase = 14,
        dctTeradata = scTeradata,
        dctSnowflake = 16,
        dctUndefined = scDBTypeUnknown,
        DatabaseType_SQLServer = scSQLServer,
        dbtMSSQL = scSQLServer,
        dbtAccess = scAccess,
        dbtHive = scHive,
        dbtMySQL = scMySQL,
        dbtSpark = scApacheSpark,
        dbtStaOLE = scStaOLEDB,
        dbtOracle = scOracle,
        dbtTeradata = scTeradata,
        dbtUnknown = scDBTypeUnknown,
        DatabaseType_Unknown = scDBTypeUnknown,
        DatabaseType_Oracle = scOracle,
        DatabaseType_MySQL = scMySQL,
        DatabaseType_Teradata = scTeradata,
        DatabaseType_Access = scAccess,
        DatabaseType_Hive = scHive,
        DatabaseType_StaOLEDB = scStaOLEDB,
        DatabaseType_ApacheSpark = scApacheSpark,
        ciDB4Hadoop = scHive,
        /// <summary>
        /// These short names are still aliases: DatabaseType.SQL == DatabaseType.scSQLServer is
        /// true because both are 1.
        /// </summary>
        SQL = scSQLServer,
        HIVE = scHive,
        Oracle = scOracle,
        Teradata = scTeradata,
        MySQL = scMySQL,
    }
    
    /// <summary>
    /// COM class marked creatable in the type library. Its events come from the DocumentHostEvents
    /// dispinterface named in ComSourceInterfaces, whose argument is a null-delimited list of
    /// interface names. ClassInterfaceType.None means no class interface is generated, so members
    /// are reached through the interfaces it implements.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("F520B3A2-6E80-11DA-B41D-00111171342D")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("STATISTICA.DocumentHostEvents\0")]
    [ComImportAttribute()]
    public class DocumentHostClass : _DocumentHost, DocumentHost, DocumentHostEvents_Event {
        
        /// <summary>
        /// Each method is virtual extern with InternalCall and goes to the COM object under the
        /// dispatch ID shown. These members lack PreserveSig, so a failing HRESULT is raised as an
        /// exception by the interop layer.
        /// </summary>
        [DispIdAttribute(1610743814)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void CreateNew([In(), MarshalAs(UnmanagedType.BStr)] string ProgID);
        
        [DispIdAttribute(1610743817)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Open([MarshalAs(UnmanagedType.BStr)] string FullFilePath);
        
        [DispIdAttribute(1610743819)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Activate();
        
        [DispIdAttribute(1610743820)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void PrintOut();
        
        [DispIdAttribute(1610743824)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        
        /// <summary>
        /// Name is sent as a BSTR and Overwrite as a VARIANT. If a caller omits Overwrite,
        /// DefaultParameterValue(0) makes the compiler pass a boxed 0, and the bool result comes
        /// back from the COM call.
        /// </summary>
        [DispIdAttribute(1610743825)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool SaveAs([In(), MarshalAs(UnmanagedType.BStr)] string Name, [In(), Optional(), DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Overwrite);
        
        /// <summary>
        /// Both arguments are optional VARIANTs with no default, so a C# caller that omits them
        /// passes Type.Missing, which COM receives as a missing argument rather than as a value.
        /// </summary>
        [DispIdAttribute(1610743826)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Close([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object FileName);
        
        [DispIdAttribute(1610743828)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Synchronize();

        /// <summary>
        /// Attaching a handler to either event subscribes through the connection point for
        /// DocumentHostEvents. The delegate types match that interface's two methods.
        /// </summary>
        public virtual extern event DocumentHostEvents_OnCloseEventHandler OnClose;
        public virtual extern event DocumentHostEvents_BeforeCloseEventHandler BeforeClose;
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747080)]
        public virtual extern string Pathname { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610747080)] get; }
        /// <summary>
        /// Method form of a parameterized read: the six ints are input only, the three trailing
        /// VARIANTs are optional, and the result is an IDispatch pointer wrapped in a plain object.
        /// Callers must cast it or use dynamic before reaching its members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610747081)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get_DataSet([In] int Sheet, [In] int FirstRow, [In] int FirstColumn, [In] int LastRow, [In] int LastColumn, [In] int Options, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CaseNames, [In, Optional, MarshalAs(UnmanagedType.Struct)] object VariableNames, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Range);
    }
    
    /// <summary>
    /// Dispatch-only source interface with two notifications, DispIds 1 and 2; the delegate pair
    /// below mirrors it for managed handlers.
    /// </summary>
    [GuidAttribute("F520B3A4-6E80-11DA-B41D-00111171342D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImportAttribute()]
    public interface DocumentHostEvents {
        
        [DispIdAttribute(1)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void OnClose();
        
        [DispIdAttribute(2)]
        [MethodImplAttribute((MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall))]
        void BeforeClose([InAttribute(), OutAttribute()] ref bool Cancel);
    }
    
    [ComVisible(false)]
    public delegate void DocumentHostEvents_OnCloseEventHandler();
    
    [ComVisible(false)]
    public delegate void DocumentHostEvents_BeforeCloseEventHandler(
        [InAttribute(), OutAttribute()] ref bool Cancel);
    
    /// <summary>
    /// Values 0 to 11 are consecutive. scDocTypeSpreadsheet is a second name for 1, so a switch can
    /// use only one of the two as a case label.
    /// </summary>
    public enum DocumentType {
        
        scNoDocument = 0,
        
        scSpreadsheet = 1,
        
        // the name stat.exe uses
        scDocTypeSpreadsheet = scSpreadsheet,
        
        scGraph = 2,
        
        scReport = 3,
        
        scScript = 4,
        
        scWorkbook = 5,
        
        scDataMiner = 6,
        
        scInPlaceDB = 7,
        
        scBrowserWindow = 8,
        
        scAnalysisExplorer = 9,
        
        scAnalysis = 10,
        
        scDashboard = 11,
    }
    
    /// <summary>
    /// Each of the three DateOperation enums names just two codes, 0 and 1; casting any other
    /// integer still compiles and yields an unnamed value.
    /// </summary>
    public enum DateOperationDateMethod {
        
        scDateCreate = 0,
        
        scDateSplit = 1,
    }
    
    public enum DateOperationTransformMode {

        scVar2VarWithTextValue = 0,

        scVarWithTextValue2DateVar = 1,
    }

    public enum DateOperationUsageMode
    {

        scV5Label = 0,

        scV6Label = 1,
    }

    /// <summary>
    /// Routing codes 0 to 3, read and written through DataMinerOption.ReportNodeRouting.
    /// </summary>
    public enum DMReportNodeRouting {
        
        scDMWorkbook = 0,
        
        scDMIndividual = 1,
        
        scDMReport = 2,
        
        scDMCommonWorkbook = 3,
    }
    
    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this ComImport interface as dual,
    /// and early-bound calls use vtable slots in declaration order, each getter before its setter.
    /// Reordering, inserting or removing members shifts those slots and sends calls to the wrong
    /// entries, even though late-bound callers would still match by DispId.
    /// </summary>
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    [GuidAttribute("C9E2A06E-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImportAttribute()]
    public interface DataMinerOption {
        
        /// <summary>
        /// Application and Parent both return _Application, marshaled as a COM interface pointer,
        /// and have no setter.
        /// </summary>
        [DispIdAttribute(1610743808)]
        _Application Application {
            [DispIdAttribute(1610743808)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743809)]
        _Application Parent {
            [DispIdAttribute(1610743809)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Each read/write property sits two DispIds after the one before (…10, …12, …14), while
        /// the read-only ScriptPath below moves on by one. The IDs are therefore not simply
        /// sequential, and each has to match the host's.
        /// </summary>
        [DispIdAttribute(1610743810)]
        DMReportNodeRouting ReportNodeRouting {
            [DispIdAttribute(1610743810)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743810)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743812)]
        int BackgroundColor {
            [DispIdAttribute(1610743812)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743812)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743814)]
        int TextColor {
            [DispIdAttribute(1610743814)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743814)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743816)]
        int DirtyNodeColor {
            [DispIdAttribute(1610743816)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743816)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743818)]
        int ReportConnectionColor {
            [DispIdAttribute(1610743818)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743818)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743820)]
        int OtherConnectionColor {
            [DispIdAttribute(1610743820)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743820)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743822)]
        bool OpenPreviouslyOpenAtStartup {
            [DispIdAttribute(1610743822)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743822)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743824)]
        bool EmbedInputFiles {
            [DispIdAttribute(1610743824)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743824)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743826)]
        bool ShowFixedToolbar {
            [DispIdAttribute(1610743826)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743826)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743828)]
        bool EmbedResultsFiles {
            [DispIdAttribute(1610743828)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743828)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// NodeBrowserFile crosses as a BSTR in both directions; [param: In] on the setter marks
        /// the assigned value as input only.
        /// </summary>
        [DispIdAttribute(1610743830)]
        string NodeBrowserFile {
            [DispIdAttribute(1610743830)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1610743830)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Both accessors carry TypeLibFuncFlags.FHidden, so type library browsers hide this
        /// property, though it can still be called.
        /// </summary>
        [DispIdAttribute(1610743832)]
        bool UseLargeIcons {
            [DispIdAttribute(1610743832)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743832)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743834)]
        bool AutoConnectSelected {
            [DispIdAttribute(1610743834)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743834)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispIdAttribute(1610743836)]
        bool UseGdiPlus {
            [DispIdAttribute(1610743836)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743836)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispIdAttribute(1610743838)]
        bool ScriptedNodesUseModernUI {
            [DispIdAttribute(1610743838)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743838)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743840)]
        bool LegacyConnectionDrawing {
            [DispIdAttribute(1610743840)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743840)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743842)]
        int InDBAnalyticsQueryTimeoutMinutes {
            [DispIdAttribute(1610743842)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743842)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743844)]
        bool OutputCustomizationDisabled {
            [DispIdAttribute(1610743844)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743844)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// ScriptPath declares only a getter, so assigning to it does not compile.
        /// </summary>
        [DispIdAttribute(1610743846)]
        string ScriptPath {
            [DispIdAttribute(1610743846)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(1610743847)]
        bool UseDocTitleInOutputId {
            [DispIdAttribute(1610743847)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743847)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743849)]
        bool DeleteIntermediateResults {
            [DispIdAttribute(1610743849)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743849)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743851)]
        bool NodeMetaDataCache {
            [DispIdAttribute(1610743851)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743851)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Last member: appending after it leaves the existing slots unchanged, but the COM object
        /// must provide a matching entry for anything added.
        /// </summary>
        [DispIdAttribute(1610743853)]
        int IntervalCheckEnterpriseRevision {
            [DispIdAttribute(1610743853)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743853)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
    
    
    /// <summary>
    /// SMTPRecipients is exposed as explicit get_ and set_ methods marked SpecialName. Both share
    /// one DispId, so they reach the same COM property.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("9C01F073-8315-4B19-89BC-4D86FF9529DE")]
    [ComImportAttribute()]
    public class EnterpriseReportExtensionClass : _EnterpriseReportExtension, EnterpriseReportExtension {
        
        [DispIdAttribute(1610743824)]
        [SpecialName()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern System.Array get_SMTPRecipients();
        
        /// <summary>
        /// Recipients is passed by reference, so the callee can replace the array the caller's
        /// variable refers to by the time the call returns.
        /// </summary>
        [DispIdAttribute(1610743824)]
        [SpecialName()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void set_SMTPRecipients([In()] ref System.Array Recipients);
    }
    
    /// <summary>
    /// Off and NoEllipse both equal scEllipseOff, so they cannot appear together as switch cases.
    /// </summary>
    public enum EllipseOption {
        
        scEllipseOff = 0,
        
        scEllipesNormal = 1,
        
        scEllipesRange = 2,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        Off = scEllipseOff,
        Normal = scEllipesNormal,
        /// <summary>
        /// Interquartile takes 5, which leaves 3 and 4 with no name.
        /// </summary>
        Interquartile = 5,
        NoEllipse = scEllipseOff,
        NormalEllipse = scEllipesNormal,
        Range = scEllipesRange,
    }

    /// <summary>
    /// Three variable kinds, 0 to 2; any other integer cast to this type is unnamed.
    /// </summary>
    public enum ExcelAnalyisVariableType {

        scExcelAnalyisVariableTypeNumeric = 0,

        scExcelAnalyisVariableTypeNumericWithTextLabels = 1,

        scExcelAnalyisVariableTypeText = 2,
    }
}
