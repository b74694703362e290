namespace STATISTICA
    {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    ///A managed wrapper around the STATISTICA Spreadsheet IDispatch encapsulation.
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C9E2A002-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface SelectionCondition {
        
        /// <summary>
        /// DispIds here are fixed by the type library; changing one would call a different member
        /// at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        STATISTICA._Spreadsheet Parent {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
        }
        
        /// <summary>
        /// CaseNo is the case to test against the current condition; the result says whether that
        /// case is selected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Evaluate([System.Runtime.InteropServices.InAttribute()] int CaseNo);
        
        /// <summary>
        ///Selection condition is in effect only when this property is set to true.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        bool Enabled {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        ///expression defining a condition for including cases used when the SelectionCondition source is scSourceLocal
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        string IncludeExpression {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        ///expression defining a condition for excluding cases used when the SelectionCondition source is scSourceLocal
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        string ExcludeExpression {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// Opens the condition for interactive editing, so it needs a user session to respond.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Edit();
        
        /// <summary>
        ///list of case numbers to be included (separated by commas) - used when the SelectionCondition source is scSourceSpreadsheet
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        string IncludeList {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        ///list of case numbers to be excluded (separated by commas) - used when the SelectionCondition source is scSourceSpreadsheet
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        string ExcludeList {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// caseNumbers is marshalled as a VARIANT, so a single number or an array can be passed;
        /// when bRange is true the values are read as ranges, and Mode decides how they combine
        /// with the current list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ModifyIncludeList([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object caseNumbers, [System.Runtime.InteropServices.InAttribute()] STATISTICA.ModifyMode Mode, [System.Runtime.InteropServices.InAttribute()] bool bRange = false);
        
        /// <summary>
        /// Same contract as ModifyIncludeList, applied to the exclude list instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ModifyExcludeList([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object caseNumbers, [System.Runtime.InteropServices.InAttribute()] STATISTICA.ModifyMode Mode, [System.Runtime.InteropServices.InAttribute()] bool bRange = false);
        
        /// <summary>
        /// The indexer is exposed to COM under the name IncludeListArray; bRange selects whether
        /// the returned array holds ranges rather than single case numbers, matching the bRange
        /// flag of ModifyIncludeList.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("IncludeListArray")]
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        object this[[System.Runtime.InteropServices.InAttribute()] bool bRange = false] {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
        }
        
        /// <summary>
        /// Declared as a plain method rather than a second indexer because a C# interface can carry
        /// only one indexer with a given signature; it shares the bRange meaning of
        /// IncludeListArray.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object get_ExcludeListArray([System.Runtime.InteropServices.InAttribute()] bool bRange = false);
        
        /// <summary>
        ///A Dialog representation of the Selection Condition (Hidden)
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        string UIRep {
            // TypeLibFunc flag 64 marks this member hidden in the type library, so it does not
            // appear in normal object browsers but is still callable.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
        }
        
        /// <summary>
        /// All five strings are returned through out parameters in one call; the bool result is the
        /// call's own return value and the out strings are assigned by the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_EditParams([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string display, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string IncludeList, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string IncludeExpression, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ExcludeList, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ExcludeExpression);
        
        /// <summary>
        /// ForRecording is passed in to choose the form of the returned parameters; the out strings
        /// carry the same four fields as the matching properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_Params([System.Runtime.InteropServices.InAttribute()] bool ForRecording, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string IncludeList, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string IncludeExpression, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ExcludeList, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ExcludeExpression);
    }
    
    /// <summary>
    /// Picks which members of SelectionCondition apply: scSourceSpreadsheet uses IncludeList and
    /// ExcludeList, scSourceLocal uses IncludeExpression and ExcludeExpression.
    /// </summary>
    public enum SelectionConditionSource {
        scSourceSpreadsheet,

        /// <summary>
        ///local expression
        ///</summary>
        scSourceLocal,
        // names used by sta_net_DMModel; values not confirmed by the type library
        SELECTED_IN_DIALOG_DEFINITIONS = 2,
        NONE = 3,
        SelectionMode = 4,
    }
    
    /// <summary>
    /// Values run from 0 in declaration order, so reordering members would change the numbers sent
    /// over COM.
    /// </summary>
    public enum SelectionConditionType1 {
        
        /// <summary>
        ///Includes cases based on a user-specified Boolean expression.
        ///</summary>
        scSelectionConditionIncludeIf,

        /// <summary>
        ///Select cases based on case numbers entered in a custom dialog.
        ///</summary>
        scSelectionConditionIncludeCases,

        /// <summary>
        ///Exclude cases based on a user-specified Boolean expression.
        ///</summary>
        scSelectionConditionExcludeIf,

        /// <summary>
        ///Exclude cases based on case numbers entered in a custom dialog.
        ///</summary>
        scSelectionConditionExcludeCases,
    }
    
    /// <summary>
    ///A managed wrapper around the STATISTICA Sequential3DApp IDispatch encapsulation.
    ///This represents an instance of the STATISTICA Sequential3D plot type.
    ///</summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C9E2A045-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Sequential3D : PlotGraphCreation {
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Unlike SelectionCondition, whose Parent is a spreadsheet, the parent here is the
        /// application itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        STATISTICA._Application Parent {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        object Graphs {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        string GraphStyle {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        string DocumentStyle {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        STATISTICA.StatsGraphsOptions Options {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        STATISTICA.SelectionCondition SelectionCondition {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        STATISTICA.StatsGraphsCategory CategoryOne {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        STATISTICA.StatsGraphsCategory CategoryTwo {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Setting this to true overlays slides from each response category on the same graph.
        ///Setting this to false displays the slices from each response category on separate graphs.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        bool OverlaidCat {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)] 
            set;
        }
        
        /// <summary>
        /// This DispId lies in a separate range from the members above, so it belongs to a
        /// different interface level in the type library and must be kept as is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        STATISTICA.TypeOf3DRawDataPlot GraphType {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Returns the variable selection as a string even though it can be assigned from any
        /// VARIANT through set_Variables.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_Variables();
        
        /// <summary>
        /// The getter and setter share one DispId but are declared as separate methods because the
        /// setter takes a VARIANT while the getter returns a string; a single C# property cannot
        /// express that asymmetry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Variables([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables);
    }
    
    
    /// <summary>
    ///A managed wrapper around the STATISTICA Server Options IDispatch encapsulation.
    ///</summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C9E2A08D-3D45-11D4-9FF4-00C04FA0D540")]
    public interface ServerOption {
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        STATISTICA._Application Parent {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Other connection settings only matter while this is true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        bool Enabled {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        ///Determines whether the STATISTICA Client will use windows integrated login to log in to the STATISTICA Server.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        bool IntegratedLogin {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        bool LoginOnStartup {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        ///Server Host
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        string Host {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        ///if this is set to true then these settings will override the default settings in the Client configuration.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        bool CustomSettings {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// Port is a plain int; no range check is done on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        int Port {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        string Site {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        ///default extensions of all objects that can be saved (STRING)
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        string Extensions {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        ///Indicates of scripting is (hidden)
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        STATISTICA.ScriptingAccessType ScriptingAccess {
            // Both accessors carry the hidden TypeLibFunc flag 64, keeping this setting out of
            // object browsers.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            set;
        }
        
        /// <summary>
        ///URL for STATISTICA BI Server (previous "WnServer"), ending with "/"
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        string DashboardServerURL {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        ///STATISTICA Enterprise Suite | Network Analytics Server URL <remarks>1.0.1.0</remarks>
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        string NetworkAnalyticsServerURL {
            // Hidden in the type library through TypeLibFunc flag 64, like ScriptingAccess.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            set;
        }
        
        /// <summary>
        ///URL for STATISTICA BI Server (previous "WnServer") Livy REST API
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        string LivyServerURL {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        ///if this is set to true then 'LivyServerURL' will override the default 'Dashboard Server URL + "livy/"' url.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        bool UseCustomLivyServer {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        ///representation of Spark parameters using data stream.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        string LivySparkConfiguration {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
    }
    
    /// <summary>
    ///A managed wrapper around the Sharepoint URL array IDispatch encapsulation.
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("D8ACFC54-4BB7-4836-A3F2-D08FB92284BB")]
    public interface SharePointOptions {
        
        /// <summary>
        ///Returns the Number of items in the array
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///adds a server to the array
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddServer([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UrlPathName);
        
        /// <summary>
        ///Removes the URL at position from the array
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([System.Runtime.InteropServices.InAttribute()] int Position);
        
        /// <summary>
        ///Clears all URLs from the array
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
        
        /// <summary>
        /// The indexer is exposed to COM under the name Enabled, so each position in the server
        /// array carries its own on/off flag alongside the URL returned by get_Server.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Enabled")]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        bool this[[System.Runtime.InteropServices.InAttribute()] int Position] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        ///Gets the URL at position in the array
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Server([System.Runtime.InteropServices.InAttribute()] int Position);
    }
    
    /// <summary>
    /// Underlying values are 0 for inches and 1 for centimeters; the order must stay as declared to
    /// match the COM side.
    /// </summary>
    public enum SizeUnits {
        
        scUnitsInches,

        scUnitsCentimeters,
    }
    
    /// <summary>
    /// Underlying values 0, 1 and 2 in declaration order are what the COM server receives.
    /// </summary>
    public enum SortOption {
        
        /// <summary>
        ///No sorting
        ///</summary>
        scSortOptionUnsorted,

        scSortOptionAscending,

        scSortOptionDescending,
        // the names of other versions that the Data Miner Recipe uses
        SortColumn = scSortOptionAscending
    }
    
    /// <summary>
    /// Values are passed by position, so the member order must not change.
    /// </summary>
    public enum SortPerformanceWarningOption {
        
        scDisplayWarning,

        scIncludeCellFormatting,

        scRemoveCellFormatting,
    }

    /// <summary>
    /// Four options from 0 to 3; only this set includes scReplaceFormula.
    /// </summary>
    public enum SpreadSheetTransformOption {
        
        /// <summary>
        ///Don't transform
        ///</summary>
        scIgnoreFormula,

        /// <summary>
        ///Transform and save current values with command
        ///</summary>
        scBeforeFormula,

        /// <summary>
        ///Transform and save results of formulas after transform
        ///</summary>
        scAfterFormula,

        /// <summary>
        ///Replace formula with results
        ///</summary>
        scReplaceFormula,
        // names used by sta_net_DMModel; values not confirmed by the type library
        sstrMerge = 4,
        TransformRows = 5,
    }
    
    /// <summary>
    /// Same numbering as SpreadSheetTransformOption for the first three members, without the
    /// replace option, so a value of 3 has no member here.
    /// </summary>
    public enum SpreadSheetTransformOptionII {
        
        /// <summary>
        ///Don't transform
        ///</summary>
        scIgnoreFormulaII,

        /// <summary>
        ///Transform and save current values with command
        ///</summary>
        scBeforeFormulaII,

        /// <summary>
        ///Transform and save results of formulas after transform
        ///</summary>
        scAfterFormulaII,
        // names used by sta_net_DMModel; values not confirmed by the type library
        tsoReadTransformationFromArray = 3,
    }
    
    /// <summary>
    /// Values 0 to 2 in declaration order, where scLocked is 2.
    /// </summary>
    public enum SpreadsheetAutoUpdateMethod {
        
        /// <summary>
        ///auto update
        ///</summary>
        scAuto,

        /// <summary>
        ///manual update
        ///</summary>
        scManual,

        /// <summary>
        ///update is locked
        ///</summary>
        scLocked,
        // names used by sta_net_DMModel; values not confirmed by the type library
        ONLY_CREATE_ONE_SINGLE_PASS = 3,
        staAddNewSheet = 4,
        SpreadsheetAutoUpdateMethodAlways = 5,
    }
}
