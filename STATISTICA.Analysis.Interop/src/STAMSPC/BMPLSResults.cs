/*
 * Declares the automation interface through which .NET code drives a COM object for batch PLS
 * results. Because it is a ComImport dual interface, the runtime supplies no managed
 * implementation. For early-bound calls it forwards each member through the vtable in declaration
 * order, and for IDispatch callers by DispId. The members are write-only VARIANT setters for
 * result selections, read/write scalar settings such as limits and flags, and read-only getters
 * that hand back IDispatch output objects. No state is kept on the .NET side, and since no member
 * uses PreserveSig, a failing HRESULT surfaces as an exception.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAMSPC
{
    /// <summary>
    /// Automation interface of the batch PLS analysis results.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    [Guid("C9E2C33E-3D45-11D4-9FF4-00C04FA0D540")]
    public interface BMPLSResults : StaAnalysisDialog
    {
        /// <summary>
        /// Name is the interface's DefaultMember, so a late-bound read of the object without a
        /// member name resolves here. DispId 0 is also DISPID_VALUE, the id IDispatch uses for an
        /// object's default value.
        /// </summary>
        [DispId(0)]
        string Name
        {
            // InternalCall marks the body as supplied by the runtime, which forwards the call to
            // the COM object; the same holds for every accessor and method below. Moving or
            // removing a member shifts the vtable slots of all the members after it.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The application object comes back as a raw IDispatch pointer wrapped in a runtime
        /// callable wrapper typed as object. Callers use late binding or cast it to a COM interface
        /// they know it supports.
        /// </summary>
        [DispId(1)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Parent is returned the same way as Application. Casting it triggers QueryInterface, and
        /// an unsupported interface makes the cast throw InvalidCastException.
        /// </summary>
        [DispId(2)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Without PreserveSig, the HRESULT is checked by the runtime and the int seen here is the
        /// method's retval, separate from success or failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();

        /// <summary>
        /// Cancel has no retval, so an exception from a failing HRESULT is the only signal it
        /// gives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();

        /// <summary>
        /// ResultsSelection has no getter, so C# code cannot read it back. The value is marshalled
        /// as a VARIANT (UnmanagedType.Struct), so any object the interop layer can convert, such
        /// as a string, number or array, is accepted. What the COM object does with it is decided
        /// on its side.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// This is the same write-only VARIANT pattern as ResultsSelection, and it repeats for
        /// ResultsVariables, ResultsCodes, ResultsValues and ResultsOutputFields below.
        /// </summary>
        [DispId(6)]
        object ResultsSelectionOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Unlike its VARIANT neighbours, ResultsOption takes a plain 32-bit int passed by value.
        /// Callers must supply an int rather than a boxed value of another type.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// The file name crosses as a BSTR, so this setter is typed string and not object like the
        /// other Results setters.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This is another write-only VARIANT setter. Its value cannot be read back through this
        /// interface.
        /// </summary>
        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// From here the DispIds follow a second, larger sequence. Read-only members step by one,
        /// for example Summary 1610809344 then SummaryView 1610809345. Read/write members step by
        /// two, for example SortVariablesByImportance 1610809348 then TSquareChart 1610809350. Each
        /// getter here returns an IDispatch output object wrapped as object.
        /// </summary>
        [DispId(1610809344)]
        object Summary
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809345)]
        object SummaryView
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809345)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// This getter returns an IDispatch output like the others. Nothing is cached by the
        /// interface, so each read is a fresh call into the COM object.
        /// </summary>
        [DispId(1610809346)]
        object SpreadsheetOfImportanceOfPredictors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809347)]
        object GraphOfImportanceOfPredictors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The value is an int rather than a bool, so the interop layer passes the number unchanged
        /// instead of converting it to a VARIANT_BOOL. This is the first read/write member, and it
        /// takes two DispId steps.
        /// </summary>
        [DispId(1610809348)]
        int SortVariablesByImportance
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [param: In]
            set;
        }

        [DispId(1610809350)]
        object TSquareChart
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809351)]
        object SPEQChart
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809351)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809352)]
        object TSquareSpreadsheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809353)]
        object SPEQSpreadsheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809353)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The double is exchanged by value in both directions. The declaration imposes no range,
        /// so any checking happens inside the COM object.
        /// </summary>
        [DispId(1610809354)]
        double TSquareControlLimit
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            [param: In]
            set;
        }

        /// <summary>
        /// TSquareWarning and TSquareWarningLimit are separate members, each read and written on
        /// its own through this interface.
        /// </summary>
        [DispId(1610809356)]
        int TSquareWarning
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            [param: In]
            set;
        }

        [DispId(1610809358)]
        double TSquareWarningLimit
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            [param: In]
            set;
        }

        /// <summary>
        /// This is declared as a get_/set_ method pair rather than a property because the getter
        /// returns a BSTR while the setter takes a VARIANT, and a C# property needs one type for
        /// both accessors. SpecialName and the shared DispId 1610809360 map both methods to one COM
        /// property. C# callers invoke get_SelectedFirstListOfComponents() and
        /// set_SelectedFirstListOfComponents(value) directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedFirstListOfComponents();

        /// <summary>
        /// The setter accepts any object that marshals to a VARIANT, such as a string or an array.
        /// Reading back always yields a string, in whatever form the COM object produces it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809360)]
        void set_SelectedFirstListOfComponents([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// This has the same split get/set shape as the first component list, with both methods
        /// sharing DispId 1610809362.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedSecondListOfComponents();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809362)]
        void set_SelectedSecondListOfComponents([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// This is an int flag exchanged unchanged in both directions, like the other int settings
        /// in this interface.
        /// </summary>
        [DispId(1610809364)]
        int DisplayTextLabels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            [param: In]
            set;
        }

        /// <summary>
        /// The time code uses the same string-getter, VARIANT-setter pair, sharing DispId
        /// 1610809366.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedTimeCode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809366)]
        void set_SelectedTimeCode([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The contribution batch follows the same pattern. Set it with set_ContributionBatch and
        /// read it as a string through get_ContributionBatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809368)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ContributionBatch();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809368)]
        void set_ContributionBatch([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// ContributionPlot and ContributionSpreadsheet are read-only IDispatch getters. Their
        /// content is produced by the COM object at the time of each call.
        /// </summary>
        [DispId(1610809370)]
        object ContributionPlot
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809370)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809371)]
        object ContributionSpreadsheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809371)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// ComputeScoreLimitFromStdDev and ComputeScoreLimitFromP are independent int members here.
        /// This interface does not link them, so any interplay is up to the COM object.
        /// </summary>
        [DispId(1610809372)]
        int ComputeScoreLimitFromStdDev
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809372)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809372)]
            [param: In]
            set;
        }

        [DispId(1610809374)]
        int ComputeScoreLimitFromP
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809374)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809374)]
            [param: In]
            set;
        }

        /// <summary>
        /// ScoreControlLimit is a double with no range imposed by this declaration, and the same
        /// holds for ScoreWarningLimit below.
        /// </summary>
        [DispId(1610809376)]
        double ScoreControlLimit
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            [param: In]
            set;
        }

        [DispId(1610809378)]
        int ScoreWarning
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809378)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809378)]
            [param: In]
            set;
        }

        [DispId(1610809380)]
        double ScoreWarningLimit
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809380)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809380)]
            [param: In]
            set;
        }

        /// <summary>
        /// The block of getters through ScoreControlChartSheet each return an IDispatch object for
        /// a plot or spreadsheet. Callers reach its members by late binding or by casting the
        /// wrapper.
        /// </summary>
        [DispId(1610809382)]
        object LineplotsOfScores
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809382)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809383)]
        object ScatterplotsOfScores
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809383)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809384)]
        object ScoreControlSpreadsheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809384)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809385)]
        object ScoreScatterSpreadsheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809385)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809386)]
        object LineplotsOfLoadings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809386)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809387)]
        object ScatterplotsOfLoadings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809387)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809388)]
        object ScoreControlChart
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809388)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809389)]
        object ScoreControlChartSheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809389)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// These getters follow the same read-only IDispatch pattern: coefficients, residuals,
        /// scaled data, score spreadsheets and descriptive statistics. None of them can be
        /// assigned.
        /// </summary>
        [DispId(1610809390)]
        object Coefficients
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809390)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809391)]
        object Residuals
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809391)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809392)]
        object ScaledData
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809392)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809393)]
        object XScoreSpreadsheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809393)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809394)]
        object YScoreSpreadsheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809394)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809395)]
        object DescriptiveStatistics
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809395)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809396)]
        object Eigenvalues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809396)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// No range is enforced on the .NET side, so zero or negative counts are passed to the COM
        /// object as they are.
        /// </summary>
        [DispId(1610809397)]
        int NumberOfEigenvaluesToPlot
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809397)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809397)]
            [param: In]
            set;
        }

        [DispId(1610809399)]
        object ScreePlotOfEigenvalues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809399)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The getters from here through BarChartOfDToModel are again read-only IDispatch outputs,
        /// each identified by its own consecutive DispId.
        /// </summary>
        [DispId(1610809400)]
        object XWeightSpreadsheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809400)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809401)]
        object LoadingSpreadsheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809401)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809402)]
        object DToModelSpreadsheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809402)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809403)]
        object LineplotsOfDToModel
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809403)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809404)]
        object BarChartOfDToModel
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809404)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// TrajectoryVariable needs the get_/set_ method pair for the same reason as the component
        /// lists: a BSTR getter and a VARIANT setter on one DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809405)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TrajectoryVariable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809405)]
        void set_TrajectoryVariable([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Here both accessors use VARIANT, so an ordinary property fits. A value returned by the
        /// COM object arrives as the matching boxed .NET object or array, and an empty VARIANT
        /// arrives as null.
        /// </summary>
        [DispId(1610809407)]
        object SelectedBatchesForTrajectoryPlot
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809407)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809407)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Unlike the trajectory batches above, the score-plot batch selection reads back only as a
        /// string, so it needs the method pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809409)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SelectedBatchesForScorePlot();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809409)]
        void set_SelectedBatchesForScorePlot([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// VariableTrajectoryPlot and VariableTrajectorySpreadsheet are read-only IDispatch
        /// outputs.
        /// </summary>
        [DispId(1610809411)]
        object VariableTrajectoryPlot
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809411)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809412)]
        object VariableTrajectorySpreadsheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809412)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The three code generator getters return IDispatch objects. Their members are reachable
        /// only by late binding or by casting the wrapper.
        /// </summary>
        [DispId(1610809413)]
        object CodeGeneratorSVB
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809413)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809414)]
        object CodeGeneratorCLang
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809414)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610809415)]
        object CodeGeneratorPMML
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809415)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// AddNextComponent, RemoveLastComponent, RemoveAllComponent and AutoFitMoreComponents take
        /// no arguments and return nothing. An exception from a failing HRESULT is the only direct
        /// signal from each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809416)]
        void AddNextComponent();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809417)]
        void RemoveLastComponent();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809418)]
        void RemoveAllComponent();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809419)]
        void AutoFitMoreComponents();

        /// <summary>
        /// FittedNumberOfComponents has no setter, so the count can be read but not assigned
        /// through this interface.
        /// </summary>
        [DispId(1610809420)]
        int FittedNumberOfComponents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809420)]
            get;
        }

        /// <summary>
        /// UseOriginalScale is an int flag passed unchanged, with no conversion to VARIANT_BOOL.
        /// </summary>
        [DispId(1610809421)]
        int UseOriginalScale
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809421)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809421)]
            [param: In]
            set;
        }

        /// <summary>
        /// Predictions is a read-only IDispatch output like the other getters.
        /// </summary>
        [DispId(1610809423)]
        object Predictions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809423)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// ConstantForTrajectoryWarningLimits and ConstantForTrajectoryControlLimits are separate
        /// doubles with no range or ordering between them imposed here.
        /// </summary>
        [DispId(1610809424)]
        double ConstantForTrajectoryWarningLimits
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809424)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809424)]
            [param: In]
            set;
        }

        [DispId(1610809426)]
        double ConstantForTrajectoryControlLimits
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809426)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809426)]
            [param: In]
            set;
        }

        /// <summary>
        /// TrajectoryLimitsAsRegions is an int setting, read and written by value.
        /// </summary>
        [DispId(1610809428)]
        int TrajectoryLimitsAsRegions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809428)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809428)]
            [param: In]
            set;
        }

        /// <summary>
        /// AddTrajectoryWarningLimits is the last member, so adding members after it leaves the
        /// vtable slots of all earlier members unchanged.
        /// </summary>
        [DispId(1610809430)]
        int AddTrajectoryWarningLimits
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809430)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809430)]
            [param: In]
            set;
        }
    }
}
