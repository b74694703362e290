/*
 * Declares two COM-imported dual interfaces through which managed code reads and changes objects
 * that live on the native side. The first exposes a large set of application settings as
 * properties, plus get-only properties that return nested option objects. The second is a
 * countable, indexable and enumerable collection of graph category items with Add and Remove.
 * Neither interface has a managed body. Each member is an InternalCall stub whose attributes set
 * its DispId, its vtable position and how each value is converted to a BSTR, a VARIANT, a
 * VARIANT_BOOL or an interface pointer as it crosses. No CoClass is declared, so instances come
 * only from COM calls that return them.
 */
namespace CALTELIX
{
    using STATISTICA;

    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this ComImport interface as dual.
    /// Early-bound calls go through vtable slots laid out in declaration order, with each
    /// property's getter before its setter. Inserting, removing or reordering a member shifts every
    /// later slot and sends calls to the wrong native function. The Guid must equal the native
    /// interface ID, or casting a COM object to this type fails with an invalid cast.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("64146D58-2B68-11D4-9714-00E029434088")]
    public interface CaltelixOption
    {
        /// <summary>
        /// Application and Parent both return _Application pointers. MarshalAs Interface makes the
        /// runtime wrap the returned pointer in a runtime callable wrapper rather than treat it as
        /// a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        _Application Application
        {
            // Every accessor here is InternalCall with no body, so the runtime supplies the call.
            // The accessor repeats the property's DispId so that IDispatch callers and early-bound
            // callers agree on the member.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Parent has the same _Application type as Application but its own DispId and vtable slot,
        /// so the two getters are separate native calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        _Application Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// StartupMaximized is the first read-write property. From here the DispIds rise by two
        /// after each read-write property and by one after each get-only one. For example, this one
        /// is 1610743810 and StartupDocument is 1610743812, while get-only Spreadsheet at
        /// 1610743828 is followed by Output at 1610743829. A new member's id has to come from the
        /// type library, not from this pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        bool StartupMaximized
        {
            // A bool in a COM interface method marshals by default as VARIANT_BOOL, so true
            // crosses as -1 and false as 0.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            get;
            // The setter shares the getter's DispId because IDispatch tells a property get from a
            // put by the invoke flags, not by id. [In] marks the new value as flowing only into
            // the native call.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// StartupDocument has no MarshalAs, like Percentiles, the three import settings,
        /// AutoSaveSizeThresholdAction, RTFImport and LogLevel. Its value therefore crosses by the
        /// default marshaling of its declared type, and nothing here restricts which values a
        /// caller may assign.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        StartupDocument StartupDocument
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743812)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743812)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Percentiles is read-write, which is why the next property, DataFileLocation, starts at
        /// 1610743816 rather than 1610743815.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743814)]
        PercentilesType Percentiles
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743814)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743814)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// String settings marshal as BSTR in both directions. The setter builds a BSTR from the
        /// managed string for the call. The getter turns the returned BSTR into a new managed
        /// string and frees the native one, so callers never handle native memory. A null string
        /// crosses as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743816)]
        string DataFileLocation
        {
            // Reading gives a managed string with no link back to the setting, so a change takes
            // effect only through the setter.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743816)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743816)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// IniFileLocation follows the same BSTR pattern as DataFileLocation. The interface does
        /// not check that the path exists or is well formed before the value crosses to COM.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743818)]
        string IniFileLocation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743818)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743818)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Integer settings such as MaximumRecentFile cross as a signed 32-bit int with no unit or
        /// range declared here. A negative or very large value therefore reaches the native setter
        /// unchanged, and native code decides whether to accept it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743820)]
        int MaximumRecentFile
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743820)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743820)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// ExcelImport, TextImport and HTMLImport share the ImportType type but have their own
        /// DispIds and slots, so each is read and written by its own call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743822)]
        ImportType ExcelImport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743822)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743822)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610743824)]
        ImportType TextImport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743824)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743824)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610743826)]
        ImportType HTMLImport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743826)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743826)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Spreadsheet is get-only and returns an interface pointer, as do Output, Analysis, Macro,
        /// Workbook, Report, Graph, CustomLists, DataMiner, InPlaceDB, BackgroundImage, Server,
        /// SharePointOptions and RIntegration. A caller changes nested settings by reading one of
        /// these and then using the returned object. None of these sub-objects can be replaced
        /// through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743828)]
        SpreadsheetOption Spreadsheet
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743828)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Each read of a sub-option getter is a separate COM call that returns a wrapper. Keeping
        /// the returned object saves repeated crossings when several of its values are set in a
        /// row.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743829)]
        OutputOption Output
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743829)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743830)]
        AnalysisOption Analysis
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743830)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743831)]
        MacroOption Macro
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743831)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743832)]
        WorkbookOption Workbook
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743832)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743833)]
        ReportOption Report
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743833)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743834)]
        GraphOption Graph
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743834)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743835)]
        CustomLists CustomLists
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743835)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// AutoSaveTime, AutoSave, AutoSavePath, AutoSaveSizeThreshold and
        /// AutoSaveSizeThresholdAction are separate read-write properties with even DispIds from
        /// 1610743836 to 1610743844. Setting several of them is a sequence of independent calls;
        /// the interface offers no way to apply them together.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743836)]
        int AutoSaveTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743836)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743836)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// AutoSave is a VARIANT_BOOL flag like StartupMaximized. Nothing in this interface ties it
        /// to AutoSaveTime, so each one has to be set on its own.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743838)]
        bool AutoSave
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743838)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743838)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// AutoSavePath crosses as a BSTR, so a null string reaches native code as a null BSTR
        /// rather than an empty one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743840)]
        string AutoSavePath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743840)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743840)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// AutoSaveSizeThreshold is a plain int with no unit declared here; the value is passed
        /// through as given.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743842)]
        int AutoSaveSizeThreshold
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743842)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743842)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The action setting is a separate property from the threshold it sits beside, so changing
        /// the threshold leaves this value as it was on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743844)]
        AutoSaveActionType AutoSaveSizeThresholdAction
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743844)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743844)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// DataMiner and InPlaceDB are get-only sub-option objects with consecutive DispIds
        /// 1610743846 and 1610743847, the one-step spacing this interface gives get-only
        /// properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743846)]
        DataMinerOption DataMiner
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743846)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743847)]
        InPlaceDBOption InPlaceDB
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743847)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// RememberDirectories, AskSaveProject and the following flags are VARIANT_BOOL settings,
        /// each with its own getter and setter slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743848)]
        bool RememberDirectories
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743848)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743848)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610743850)]
        bool AskSaveProject
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743850)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743850)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// AutoShutdownDisabled, AutoShutdownTimeOut and AutoShutdownAutosave are three independent
        /// settings. Writing one does not write the others through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743852)]
        bool AutoShutdownDisabled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743852)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743852)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The timeout is a plain int with no unit or range declared here, so zero or negative
        /// values reach native code unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743854)]
        int AutoShutdownTimeOut
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743854)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743854)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610743856)]
        bool AutoShutdownAutosave
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743856)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743856)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// BackgroundImage and Server are get-only interface properties at 1610743858 and
        /// 1610743859, and the indexer after them takes 1610743860.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743858)]
        BackgroundImage BackgroundImage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743858)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743859)]
        ServerOption Server
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743859)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// IndexerName gives this indexer the metadata name StatOpts, so its accessors are
        /// get_StatOpts and set_StatOpts instead of the default Item. In C# it is still used as
        /// options[id]. EntryID is an unsigned 32-bit key whose meaning is not defined here. The
        /// value is a VARIANT, so a caller has to know which managed type each entry holds.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("StatOpts")]
        [System.Runtime.InteropServices.DispId(1610743860)]
        object this[[System.Runtime.InteropServices.In] uint EntryID]
        {
            // FHidden keeps the accessor out of object browsers and completion lists in tools that
            // honor the type library flag, but it can still be called. UnmanagedType.Struct on an
            // object means VARIANT, so the result comes back boxed and must be cast; an entry held
            // as VT_I4, for example, arrives as a boxed Int32.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispId(1610743860)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // The setter turns the supplied object into a VARIANT by its runtime type, so passing
            // 5 sends VT_I4 and passing a string sends VT_BSTR. A null object crosses as an empty
            // VARIANT.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743860)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// ReadOnlyWarningDisabled comes right after the read-write indexer, which is why its
        /// DispId is 1610743862.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743862)]
        bool ReadOnlyWarningDisabled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743862)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743862)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610743864)]
        bool UseRibbonBar
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743864)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743864)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// RTFImport uses its own type, RTFImportType, rather than the ImportType shared by the
        /// Excel, text and HTML import settings.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743866)]
        RTFImportType RTFImport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743866)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743866)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// QueryRowsMax is an int passed through unchanged. The interface declares no special value
        /// for zero or negatives, so any meaning they have is decided natively.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743868)]
        int QueryRowsMax
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743868)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743868)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610743870)]
        bool QueryFitSpreadsheet
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743870)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743870)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// SharePointOptions is get-only, so its DispId 1610743872 is followed by 1610743873 for
        /// QueryTextColumnMaxSize. That read-write property then pushes QueryOleColumnMaxSize to
        /// 1610743875.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743872)]
        SharePointOptions SharePointOptions
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743872)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// QueryTextColumnMaxSize and QueryOleColumnMaxSize are plain ints with no unit or bound
        /// declared here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743873)]
        int QueryTextColumnMaxSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743873)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743873)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610743875)]
        int QueryOleColumnMaxSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743875)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743875)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// RIntegration is the last get-only sub-option object. It occupies DispId 1610743877, one
        /// step after the read-write QueryOleColumnMaxSize pair of ids.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743877)]
        RIntegrationOption RIntegration
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743877)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// ImportExcelRemapLabels and ImportExcelExpandMergedCells are declared as int, not bool,
        /// so they travel as 32-bit integers rather than VARIANT_BOOL. Callers pass numbers, and
        /// which numbers are accepted is not listed here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743878)]
        int ImportExcelRemapLabels
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743878)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743878)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610743880)]
        int ImportExcelExpandMergedCells
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743880)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743880)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// ReportLogging and FileLogging are separate VARIANT_BOOL switches; setting one does not
        /// set the other through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743882)]
        bool ReportLogging
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743882)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743882)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610743884)]
        bool FileLogging
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743884)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743884)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// LogPath crosses as a BSTR like the other path settings, and nothing here checks it
        /// before it reaches native code.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743886)]
        string LogPath
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743886)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743886)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// LogLevel is the last member, so it holds the highest vtable slot of this interface. A
        /// member added to match the type library goes after it, so every earlier slot stays where
        /// native code expects it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743888)]
        LogLevel LogLevel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743888)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743888)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }

    /// <summary>
    /// A dual COM collection interface. It derives from IEnumerable so foreach works, but a
    /// ComImport interface does not take base-interface members into its vtable, which is why
    /// GetEnumerator is declared again here with new. Its slot order is Application, Parent, Count,
    /// the indexer, GetEnumerator, Add and Remove, and changing that order breaks early-bound
    /// calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C9E2A085-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface StatsGraphsCategories : System.Collections.IEnumerable
    {
        /// <summary>
        /// Application and Parent reuse DispIds 1610743808 and 1610743809 from CaltelixOption.
        /// DispIds are scoped to each interface, so matching numbers across the two interfaces do
        /// not conflict.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        _Application Application
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743809)]
        _Application Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Count is get-only and returned as a 32-bit int. Nothing here says whether the indexer's
        /// N starts at 0 or 1, so a loop bounded by Count must use the base the native collection
        /// expects.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            get;
        }

        /// <summary>
        /// DispId 0 makes this indexer the collection's default member, so late-bound callers can
        /// write categories(n) without naming it; in C# it is categories[n], with the default
        /// metadata name Item. It is get-only, so items change through Add and Remove, not
        /// assignment.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        StatsGraphsCategory this[[System.Runtime.InteropServices.In] int N]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard id for a collection's _NewEnum member, and FRestricted hides
        /// it from macro languages, which use it only implicitly for For Each. The custom marshaler
        /// wraps the returned IEnumVARIANT as a managed IEnumerator. Each item therefore arrives as
        /// an object that must be cast, for example to StatsGraphsCategory, which performs a
        /// QueryInterface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Add takes its argument as a VARIANT, so the compiler accepts any object and a null
        /// argument crosses as an empty VARIANT. Whether a single value, an array or something else
        /// is valid is decided by the native collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Vars);

        /// <summary>
        /// Remove also takes a VARIANT, so Index can be a boxed int or any other type; passing a C#
        /// int sends VT_I4. This differs from the indexer, which accepts only an int N, so the two
        /// do not share one parameter type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743814)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
    }
}
