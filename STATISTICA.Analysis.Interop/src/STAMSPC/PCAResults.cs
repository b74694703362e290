/*
 * Declares the managed view of a COM dual interface for a results dialog object. Client code casts
 * an existing COM object to it, sets options, and reads back further COM objects such as
 * spreadsheets, graphs and code generators. Every member is an InternalCall stub, so the runtime
 * sends each call to the native object. Early-bound calls go through the vtable, and late-bound
 * callers use IDispatch with the listed DispId. Arguments are marshaled between managed types and
 * BSTR, VARIANT, IDispatch and plain integers or doubles. Nothing here creates the object or holds
 * state of its own.
 */
namespace STAMSPC
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid means the runtime never implements the interface. A cast of a
    /// runtime callable wrapper to it succeeds only if the COM object answers QueryInterface for
    /// this IID. FDual and FDispatchable mark it as usable both through IDispatch and through the
    /// vtable, so the order of member declarations must match the native slot order exactly.
    /// </summary>
    [ComImport]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2C335-3D45-11D4-9FF4-00C04FA0D540")]
    public interface PCAResults : StaAnalysisDialog
    {
        /// <summary>
        /// The members with DispIds 0 to 12 repeat those of StaAnalysisDialog because a ComImport
        /// interface builds its vtable only from its own declarations. They must come first and
        /// stay in this order, or every later call would reach the wrong native slot. DispId 0 is
        /// the COM default-value id, which matches DefaultMember("Name"), so a late-bound read of
        /// the object with no member name returns Name.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Application and Parent are marshaled as IDispatch and arrive as object. Callers reach
        /// their members by late binding or by casting to another imported interface.
        /// </summary>
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// OK passes the native int result back unchanged. Neither OK nor Cancel is PreserveSig, so
        /// a failing HRESULT from either call is raised as a managed exception instead of being
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        /// <summary>
        /// DispIds 5 through 12 have setters only, so managed code can write these values but
        /// cannot read them back through this interface. MarshalAs Struct sends the object as a
        /// VARIANT, and the marshaler picks the VARIANT type from the value's runtime type, so a
        /// string, a number or an array are all accepted at this level.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Unlike its neighbours, ResultsOption takes a plain 32-bit int with no VARIANT wrapping,
        /// so only integer values compile here.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// From here on, DispIds start at 0x60020000 and go up by one per accessor. A read-only
        /// property such as Summary uses one id. A get/set pair shares its id, and the next member
        /// skips one, so SortVariablesByImportance at 0x60020002 is followed by 0x60020004.
        /// Late-bound callers resolve names to these exact numbers, so they must not be renumbered.
        /// </summary>
        [DispId(0x60020000)]
        object Summary { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020001)]
        object SummaryView { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// This and many later switches are typed int rather than bool. The value crosses to COM
        /// unchanged as a 4-byte integer, so callers pass the number the native side expects.
        /// </summary>
        [DispId(0x60020002)]
        int SortVariablesByImportance { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [param: In] set; }
        [DispId(0x60020004)]
        object SpreadsheetOfImportanceOfPredictors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020005)]
        object GraphOfImportanceOfPredictors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020006)]
        object TSquareChart { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020007)]
        object SPEQChart { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020008)]
        object TSquareSpreadsheet { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020009)]
        object SPEQSpreadsheet { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// The limit properties are double and are marshaled as 8-byte floating-point values.
        /// TSquareWarning at 0x6002000c and TSquareWarningLimit at 0x6002000e are separate
        /// properties with their own DispIds.
        /// </summary>
        [DispId(0x6002000a)]
        double TSquareControlLimit { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] [param: In] set; }
        [DispId(0x6002000c)]
        int TSquareWarning { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] [param: In] set; }
        [DispId(0x6002000e)]
        double TSquareWarningLimit { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)] [param: In] set; }
        /// <summary>
        /// This value is declared as explicit get_ and set_ methods rather than a property because
        /// the getter returns a BSTR string while the setter takes a VARIANT object. A C# property
        /// must have one type for both accessors. SpecialName and the shared DispId 0x60020010
        /// still tie the two methods to one COM property, but C# callers must call the methods
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedFirstListOfComponents();
        /// <summary>
        /// The parameter is any object marshaled as a VARIANT, so passing back the string read from
        /// get_SelectedFirstListOfComponents is valid at the marshaling level.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020010)]
        void set_SelectedFirstListOfComponents([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020012)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedSecondListOfComponents();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020012)]
        void set_SelectedSecondListOfComponents([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// LabelWithNames, LabelWithNumbers and NoLabels are three independent int properties.
        /// Nothing in this declaration links them, so setting one does not change the others on the
        /// managed side.
        /// </summary>
        [DispId(0x60020014)]
        int LabelWithNames { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020014)] [param: In] set; }
        [DispId(0x60020016)]
        int LabelWithNumbers { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)] [param: In] set; }
        [DispId(0x60020018)]
        int NoLabels { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)] [param: In] set; }
        [DispId(0x6002001a)]
        int ComputeScoreLimitFromStdDev { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001a)] [param: In] set; }
        [DispId(0x6002001c)]
        int ComputeScoreLimitFromP { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001c)] [param: In] set; }
        /// <summary>
        /// ScoreControlLimit and ScoreWarningLimit follow the same double layout as the T-square
        /// limits above, each with its own int switch between them.
        /// </summary>
        [DispId(0x6002001e)]
        double ScoreControlLimit { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001e)] [param: In] set; }
        [DispId(0x60020020)]
        int ScoreWarning { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020020)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020020)] [param: In] set; }
        [DispId(0x60020022)]
        double ScoreWarningLimit { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020022)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020022)] [param: In] set; }
        /// <summary>
        /// Output getters like this one return an IDispatch pointer as object. Each read is a call
        /// into the COM object, so whether repeated reads give the same object or a new one is
        /// decided there, not by the wrapper.
        /// </summary>
        [DispId(0x60020024)]
        object LineplotsOfScores { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020024)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020025)]
        object ScatterplotsOfScores { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020025)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020026)]
        object ScoreControlSpreadsheet { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020026)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020027)]
        object ScoreScatterSpreadsheet { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020027)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020028)]
        object LineplotsOfLoadings { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020028)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020029)]
        object ScatterplotsOfLoadings { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020029)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// ContributionObservation uses the same split get_/set_ pattern at DispId 0x6002002a,
        /// because its getter type (BSTR) and setter type (VARIANT) differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6002002a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ContributionObservation();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6002002a)]
        void set_ContributionObservation([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x6002002c)]
        object ContributionPlot { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002c)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6002002d)]
        object ContributionSpreadsheet { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002d)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// TypeOfControlChart is typed as the MSPCTypeOfQuality enum and is marshaled as its
        /// underlying integer. A number cast to the enum reaches COM without any managed check that
        /// it names a defined member.
        /// </summary>
        [DispId(0x6002002e)]
        MSPCTypeOfQuality TypeOfControlChart { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002e)] [param: In] set; }
        [DispId(0x60020030)]
        int UsingUserDefinedTarget { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020030)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020030)] [param: In] set; }
        /// <summary>
        /// UserDefinedTarget and UserDefinedStdDev are each paired with an int property just before
        /// them. The pairs are independent properties with consecutive even DispIds.
        /// </summary>
        [DispId(0x60020032)]
        double UserDefinedTarget { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020032)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020032)] [param: In] set; }
        [DispId(0x60020034)]
        int UsingUserDefinedStdDev { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020034)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020034)] [param: In] set; }
        [DispId(0x60020036)]
        double UserDefinedStdDev { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020036)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020036)] [param: In] set; }
        /// <summary>
        /// SampleSize and MinObservationsPerSample are plain ints passed by value, so any range
        /// checking is left to the COM object.
        /// </summary>
        [DispId(0x60020038)]
        int SampleSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020038)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020038)] [param: In] set; }
        [DispId(0x6002003a)]
        int MinObservationsPerSample { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002003a)] [param: In] set; }
        /// <summary>
        /// SelectedControlVariable and the SelectedControlComponent pair after it also split their
        /// accessors into methods, for the same reason of differing getter and setter types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6002003c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedControlVariable();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6002003c)]
        void set_SelectedControlVariable([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6002003e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedControlComponent();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6002003e)]
        void set_SelectedControlComponent([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x60020040)]
        object ControlChartForVariable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020040)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020041)]
        object ControlChartForScore { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020041)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020042)]
        object ControlSpreadsheetForVariable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020042)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020043)]
        object ControlSpreadsheetForScore { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020043)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020044)]
        int IncludingTestSamples { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020044)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020044)] [param: In] set; }
        [DispId(0x60020046)]
        object Residuals { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020046)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020047)]
        object ScaledData { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020047)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020048)]
        object ScoreSpreadsheet { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020048)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// SaveScores is a read-only IDispatch getter even though its name reads like an action.
        /// Accessing it is a call into the COM object that returns an object.
        /// </summary>
        [DispId(0x60020049)]
        object SaveScores { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020049)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6002004a)]
        object DescriptiveStatistics { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002004a)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6002004b)]
        object Eigenvalues { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002004b)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6002004c)]
        int NumberOfEigenvaluesToPlot { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002004c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002004c)] [param: In] set; }
        [DispId(0x6002004e)]
        object ScreePlotOfEigenvalues { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002004e)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6002004f)]
        object LoadingSpreadsheet { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002004f)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020050)]
        object Eigenvectors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020050)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020051)]
        object DToModelSpreadsheet { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020051)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020052)]
        object LineplotsOfDToModel { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020052)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020053)]
        object BarChartOfDToModel { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020053)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// The three code generator getters each return their own IDispatch object, at consecutive
        /// DispIds 0x60020054 to 0x60020056 because none of them has a setter.
        /// </summary>
        [DispId(0x60020054)]
        object CodeGeneratorSVB { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020054)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020055)]
        object CodeGeneratorCLang { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020055)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020056)]
        object CodeGeneratorPMML { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020056)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020057)]
        object AutoRemovedVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020057)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020058)]
        object AutoRemovedCases { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020058)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// AddNextComponent, RemoveLastComponent, RemoveAllComponent and AutoFitMoreComponents take
        /// no arguments and return nothing. A caller learns the resulting count by reading
        /// FittedNumberOfComponents afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020059)]
        void AddNextComponent();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002005a)]
        void RemoveLastComponent();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002005b)]
        void RemoveAllComponent();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002005c)]
        void AutoFitMoreComponents();
        /// <summary>
        /// FittedNumberOfComponents has no setter, so the count cannot be assigned directly through
        /// this interface.
        /// </summary>
        [DispId(0x6002005d)]
        int FittedNumberOfComponents { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002005d)] get; }
        [DispId(0x6002005e)]
        int UseOriginalScale { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002005e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002005e)] [param: In] set; }
        [DispId(0x60020060)]
        object Predictions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020060)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Biplot and StandardizedBiplot are separate int switches at 0x60020061 and 0x60020063.
        /// BiplotVariables, which follows, again uses split accessors.
        /// </summary>
        [DispId(0x60020061)]
        int Biplot { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020061)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020061)] [param: In] set; }
        [DispId(0x60020063)]
        int StandardizedBiplot { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020063)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020063)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020065)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_BiplotVariables();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020065)]
        void set_BiplotVariables([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// HotellingContribution and ScoreContribution are the last members. Any member added to
        /// this declaration must match a slot that the native type library defines at that
        /// position, or vtable calls would reach the wrong function.
        /// </summary>
        [DispId(0x60020067)]
        int HotellingContribution { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020067)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020067)] [param: In] set; }
        [DispId(0x60020069)]
        int ScoreContribution { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020069)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020069)] [param: In] set; }
    }
}
