/*
 * Declares managed views of COM dual interfaces and enums so .NET code can work with a COM
 * server's SQL syntax settings, data monitor criteria, display formats, options and monitor tasks.
 * The runtime wraps each COM object and sends each member call through its vtable slot or through
 * IDispatch with the given DispId, because every member here is marked InternalCall and has no
 * managed body. Strings cross as BSTR, object parameters as VARIANT, and the format collection is
 * walked through IEnumVARIANT. Some interfaces hand out others: the criteria return a
 * LabelCriteria, and a monitor task returns its Taskset parent and its TaskColorCodes.
 */
namespace TalreRix
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;


    /// <summary>
    /// With no InterfaceType attribute, a ComImport interface defaults to dual, so early-bound
    /// calls use vtable slots in declaration order after the IDispatch methods. Reordering,
    /// inserting or removing members shifts every later slot and calls the wrong native method. The
    /// Guid must match the interface ID the server answers to, or the cast to this interface fails.
    /// </summary>
    [ComImport, Guid("86C68DA4-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface SQLSyntaxInfo
    {
        /// <summary>
        /// Getter and setter share one DispId, and each following read-write property in this
        /// interface is two higher.
        /// </summary>
        [DispId(0x60020000)]
        string Quote { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x60020002)]
        string DateFormat { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x60020004)]
        string TimeFormat { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x60020006)]
        string DateTimeFormat { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    }

    /// <summary>
    /// The explicit int values are what the server receives and returns, so renumbering them
    /// changes the meaning of every call that passes one.
    /// </summary>
    public enum SSLErrorAction : int
    {
        swcSSLErrorAction_ReportAsError = 0,
        swcSSLErrorAction_Ignore = 1,
    }

    /// <summary>
    /// There is no setter, so callers cannot replace the criteria object and can only use the one
    /// the server returns.
    /// </summary>
    [ComImport, Guid("86C68D6D-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface SVBDataMonitorCriteria
    {
        [DispId(0x60020000)]
        LabelCriteria LabelCriteria { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    }

    /// <summary>
    /// Inheriting IEnumerable lets C# foreach walk the collection through the GetEnumerator
    /// declared below.
    /// </summary>
    [ComImport, Guid("86C68D5D-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface SVBDataMonitorDisplayFormats : IEnumerable
    {
        [DispId(0x60020000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        /// <summary>
        /// DispId -4 is the standard new-enum member. The custom marshaler wraps the returned
        /// IEnumVARIANT as a managed IEnumerator, and new hides IEnumerable.GetEnumerator so this
        /// marshaled version is the one bound. The restricted flag keeps it from macro-level
        /// clients.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(((short)(TypeLibFuncFlags.FRestricted)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this the default member. The index travels as a VARIANT, so the server
        /// decides which kinds of key it accepts, and both accessors address one format string.
        /// </summary>
        [DispId(0)]
        string this[[MarshalAs(UnmanagedType.Struct), In] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Unlike the indexer, this takes a plain int and returns two values through out BSTR
        /// parameters: a column target name and its format.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        void Get([In] int Index, [MarshalAs(UnmanagedType.BStr)] out string ColumnTargetName, [MarshalAs(UnmanagedType.BStr)] out string Format);
        /// <summary>
        /// Item is a VARIANT like the indexer key, while Format crosses as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        void Add([MarshalAs(UnmanagedType.Struct), In] object Item, [MarshalAs(UnmanagedType.BStr), In] string Format);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void RemoveAllSpecific();
        /// <summary>
        /// Count, BuiltInFormatCount and SpecificFormatCount are three separate server calls, and
        /// nothing here sets a relation among them.
        /// </summary>
        [DispId(0x60020008)]
        int BuiltInFormatCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] get; }
        [DispId(0x60020009)]
        int SpecificFormatCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)] get; }
    }

    [ComImport, Guid("86C68D5C-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface SVBDataMonitorOption
    {
        /// <summary>
        /// On a COM interface a bool is marshaled by default as VARIANT_BOOL, which is how every
        /// bool option in this interface crosses.
        /// </summary>
        [DispId(0x60020000)]
        bool ShowDefiningDataDialog { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [param: In] set; }
        
        [DispId(0x60020002)]
        bool ShowFilteringDialog { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [param: In] set; }
        
        [DispId(0x60020004)]
        string FileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x60020006)]
        string IQCChartHeader { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x60020008)]
        bool IncludeIQCChartHeader { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] [param: In] set; }
        
        [DispId(0x6002000a)]
        string DataFileHeader { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x6002000c)]
        bool IncludeDataFileHeader { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] [param: In] set; }
        
        /// <summary>
        /// MaxCases, LockFlag and WeekStartDay are plain 32-bit ints, and this declaration sets no
        /// range for them, so any limit is left to the server.
        /// </summary>
        [DispId(0x6002000e)]
        int MaxCases { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)] [param: In] set; }
        
        [DispId(0x60020010)]
        int LockFlag { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)] [param: In] set; }
        
        [DispId(0x60020012)]
        bool ShowMultipleIQCProjectes { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)] [param: In] set; }
        
        [DispId(0x60020014)]
        bool HideIQCDialog { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020014)] [param: In] set; }
        
        [DispId(0x60020016)]
        int WeekStartDay { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)] [param: In] set; }
        
        [DispId(0x60020018)]
        bool SuppressProgressBar { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)] [param: In] set; }
    }

    /// <summary>
    /// Many members below are aliases that share the int of an swc member. They compare equal, a
    /// switch cannot list two names with the same value, and Enum.ToString or Enum.GetName on such
    /// a value may return any one of its names.
    /// </summary>
    public enum SVBMonitorSubType : int
    {
        /// <summary>
        /// The swc members hold the distinct values 0 through 8, and the aliases add no new values.
        /// </summary>
        swcSVBMonitorSubType_None = 0,
        swcADEMonitor = 1,
        swcRapidDeployment = 2,
        swcMSPC = 3,
        swcDataMinerRecipe = 4,
        swcDataMinerWorkspace = 5,
        swcRules = 6,
        swcReportingTable = 7,
        swcProcessDataExplorer = 8,
        // the names of a later type library that stat.exe uses; PMML models are deployed by
        // Rapid Deployment
        svbWorkspace = swcDataMinerWorkspace,
        svbRules = swcRules,
        svbPMML = swcRapidDeployment,
        // names the copy tool uses: a DataMiner workspace, rules, the visual monitor setup
        svbmModel = swcDataMinerWorkspace,
        eSVBRulesResults = swcDataMinerWorkspace,
        svbmAnalysisConfiguration = swcRules,
        eSVBModelResults = swcRules,
        SPC_SMON_VISUAL_SETUP = swcADEMonitor,
        // names the Live Score deployment tool uses: the plain SVB monitor and the model monitors
        StandardMonitor = swcSVBMonitorSubType_None,
        FormulaMonitor = swcRapidDeployment,
        VariableImportanceMonitor = swcADEMonitor,
        // names the monitor wizard uses for the monitors it deploys: custom code, recipe, data
        // mining (PMML) and MSPC models
        smstUnknown = swcSVBMonitorSubType_None,
        smsbDMRMQC = swcDataMinerRecipe,
        smstMiningQC = swcRapidDeployment,
        smsbMSPCQC = swcMSPC,
    }

    /// <summary>
    /// Groups one task's read-only identity values, a VARIANT monitor slot, its return codes, a
    /// revision number and its colors.
    /// </summary>
    [ComImport, Guid("86C68CD4-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface SVBMonitorTask
    {
        [DispId(0x60020000)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        
        [DispId(0x60020001)]
        int Index { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] get; }
        
        /// <summary>
        /// Monitor crosses as a VARIANT, so the getter returns whatever type the server stores, and
        /// callers must cast the result.
        /// </summary>
        [DispId(0x60020002)]
        object Monitor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        
        /// <summary>
        /// A C# property setter cannot take its value by ref, so ReturnCodes is declared as a
        /// get_/set_ method pair marked SpecialName that shares one DispId, and callers invoke the
        /// methods directly. The getter turns a SAFEARRAY of BSTR into a string array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] get_ReturnCodes();
        
        /// <summary>
        /// The array travels by reference as an in/out SAFEARRAY, so the caller's variable can
        /// point to a different array when the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020004)]
        void set_ReturnCodes([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] ref string[] ReturnCodes);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void Remove();
        
        [DispId(0x60020007)]
        Taskset Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Revision is the only read-write int on this interface, while ID, Index and MonitorID
        /// have getters only.
        /// </summary>
        [DispId(0x60020008)]
        int Revision { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] [param: In] set; }
        
        [DispId(0x6002000a)]
        int MonitorID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] get; }
        
        [DispId(0x6002000b)]
        TaskColorCodes Colors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
