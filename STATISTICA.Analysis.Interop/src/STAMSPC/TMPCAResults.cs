/*
 * Declares the managed view of a COM dual interface for a results dialog, so .NET code can drive
 * the native object either through early-bound vtable slots or through IDispatch by DispId. No
 * member has a managed body: each accessor is marked InternalCall, so the runtime forwards every
 * call to the wrapped COM object and marshals arguments as the attributes state. The members fall
 * into option values that callers write, some of them write-only; IDispatch getters that hand back
 * further COM objects such as spreadsheets, graphs and generators; and a few argument-free
 * methods. Declaration order and DispIds together form the contract with the type library, so
 * members must not be reordered, removed or renumbered.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using STATISTICA;

namespace STAMSPC;

/// <summary>
/// The Guid is the interface IID that QueryInterface is asked for when a COM object is cast to this
/// type. It must equal the IID in the native type library, or the cast fails with
/// InvalidCastException. FDual with FDispatchable makes the interface reachable both through the
/// vtable and through IDispatch::Invoke, which is why every member carries a DispId as well as a
/// slot position.
/// </summary>
[Guid("C9E2C33A-3D45-11D4-9FF4-00C04FA0D540")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[DefaultMember("Name")]
[ComImport]
public interface TMPCAResults : StaAnalysisDialog
{
  /// <summary>
  /// DispId 0 is the standard DISPID_VALUE, and the DefaultMember attribute on the interface names
  /// this property, so a late-bound caller asking for the object's default value receives this
  /// string.
  /// </summary>
  [DispId(0)]
  string Name
  {
    // The native side returns a BSTR, which the marshaller turns into a managed string and then
    // frees; a null BSTR arrives as null.
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.BStr)]
    get;
  }

  /// <summary>
  /// Application and Parent come back as IDispatch pointers wrapped in runtime callable wrappers
  /// typed only as object. Using one early-bound needs a cast to a known interface, which performs
  /// another QueryInterface.
  /// </summary>
  [DispId(1)]
  object Application
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(2)]
  object Parent
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  /// <summary>
  /// The members with DispIds 0 through 4 are declared in this interface's own body. A ComImport
  /// interface takes its vtable slots only from the members it declares, in order, so these must
  /// stay ahead of the results members that follow.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(3)]
  int OK();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(4)]
  void Cancel();

  /// <summary>
  /// This and the following selection setters are write-only, so a value assigned here cannot be
  /// read back through this interface. Struct marshalling wraps any managed argument in a VARIANT:
  /// for example, a string becomes VT_BSTR and an int becomes VT_I4. The native object decides
  /// which variant types it accepts.
  /// </summary>
  [DispId(5)]
  object ResultsSelection
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    [param: MarshalAs(UnmanagedType.Struct)]
    [param: In]
    set;
  }

  [DispId(6)]
  object ResultsSelectionOption
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    [param: MarshalAs(UnmanagedType.Struct)]
    [param: In]
    set;
  }

  [DispId(7)]
  object ResultsVariables
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    [param: MarshalAs(UnmanagedType.Struct)]
    [param: In]
    set;
  }

  /// <summary>
  /// Unlike its neighbours, ResultsOption takes a plain 32-bit int rather than a VARIANT. A
  /// non-integer argument is therefore rejected at compile time instead of reaching the native
  /// object.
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
    [param: MarshalAs(UnmanagedType.Struct)]
    [param: In]
    set;
  }

  /// <summary>
  /// The file name is passed as a BSTR, and a null managed string is marshalled as a null BSTR.
  /// </summary>
  [DispId(10)]
  string ResultsSaveFileName
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    [param: MarshalAs(UnmanagedType.BStr)]
    [param: In]
    set;
  }

  [DispId(11)]
  object ResultsValues
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    [param: MarshalAs(UnmanagedType.Struct)]
    [param: In]
    set;
  }

  [DispId(12)]
  object ResultsOutputFields
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(12)]
    [param: MarshalAs(UnmanagedType.Struct)]
    [param: In]
    set;
  }

  /// <summary>
  /// Output getters such as Summary return IDispatch pointers typed only as object. Late-bound use
  /// through dynamic or reflection invokes members by name, while early-bound use needs a cast to
  /// the matching interface.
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
  /// A read-write property uses one DispId for both its getter and its setter, and the next
  /// member's id skips a value: 1610809346 here is followed by 1610809348. A getter-only member
  /// advances by one, as 1610809348 and 1610809349 show. Option flags like this one are marshalled
  /// as plain 32-bit ints.
  /// </summary>
  [DispId(1610809346)]
  int SortVariablesByImportance
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809346)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809346)]
    [param: In]
    set;
  }

  [DispId(1610809348)]
  object SpreadsheetOfImportanceOfPredictors
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809348)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809349)]
  object GraphOfImportanceOfPredictors
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809349)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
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
  /// TSquareControlLimit, TSquareWarning and TSquareWarningLimit are independent members with their
  /// own DispIds. The interface imposes no order on their setters and checks no range on the
  /// doubles.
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
  /// This getter and the setter below are written as explicit get_/set_ methods marked SpecialName
  /// rather than as a C# property. Their types differ: the getter returns a BSTR string while the
  /// setter takes a VARIANT, and a C# property needs a single type for both accessors. Callers must
  /// invoke the two methods by name.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  [DispId(1610809360)]
  [return: MarshalAs(UnmanagedType.BStr)]
  string get_SelectedFirstListOfComponents();

  /// <summary>
  /// Any managed value passed here is wrapped in a VARIANT, so a string, a number or an array can
  /// be passed. The value read back through the getter above still arrives as a string.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  [DispId(1610809360)]
  void set_SelectedFirstListOfComponents(
    [MarshalAs(UnmanagedType.Struct), In] object pVal);

  /// <summary>
  /// This is the same split accessor pattern for the second list, sharing DispId 1610809362 between
  /// the getter and the setter declared after it.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  [DispId(1610809362)]
  [return: MarshalAs(UnmanagedType.BStr)]
  string get_SelectedSecondListOfComponents();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  [DispId(1610809362)]
  void set_SelectedSecondListOfComponents(
    [MarshalAs(UnmanagedType.Struct), In] object pVal);

  /// <summary>
  /// DisplayTextLabels is an int read-write option, passed by value with no conversion.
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
  /// The time-code accessors repeat the split string-out, VARIANT-in pattern. The getter must stay
  /// declared before the setter, since each occupies its own vtable slot.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  [DispId(1610809366)]
  [return: MarshalAs(UnmanagedType.BStr)]
  string get_SelectedTimeCode();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  [DispId(1610809366)]
  void set_SelectedTimeCode(
    [MarshalAs(UnmanagedType.Struct), In] object pVal);

  /// <summary>
  /// ContributionBatch follows the same split pattern: it is read as a BSTR string and written as a
  /// VARIANT under the shared DispId 1610809368.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  [DispId(1610809368)]
  [return: MarshalAs(UnmanagedType.BStr)]
  string get_ContributionBatch();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  [DispId(1610809368)]
  void set_ContributionBatch(
    [MarshalAs(UnmanagedType.Struct), In] object pVal);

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
  /// ComputeScoreLimitFromStdDev and ComputeScoreLimitFromP are separate int properties. The
  /// interface does not link them, so any rule about using one against the other is left to the
  /// native object.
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
  /// ScoreControlLimit and ScoreWarningLimit are doubles beside the int ScoreWarning. Each has its
  /// own shared get/set DispId, laid out in the same shape as the T-square group above.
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
  /// The plot and spreadsheet getters from here down take no arguments. Any setting that shapes
  /// their output has to be written through the option properties before they are read.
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
  object Residuals
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809388)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809389)]
  object ScaledData
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809389)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809390)]
  object ScoreSpreadsheet
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809390)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  /// <summary>
  /// SaveScores is a read-only property, not a method. Reading it makes the native call and yields
  /// an object typed as object, and nothing can be passed in.
  /// </summary>
  [DispId(1610809391)]
  object SaveScores
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809391)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809392)]
  object DescriptiveStatistics
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809392)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809393)]
  object Eigenvalues
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809393)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  /// <summary>
  /// NumberOfEigenvaluesToPlot is a read-write int with no range enforced by the interface, so
  /// zero, negative or very large values are passed straight through for the native side to accept
  /// or reject.
  /// </summary>
  [DispId(1610809394)]
  int NumberOfEigenvaluesToPlot
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809394)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809394)]
    [param: In]
    set;
  }

  [DispId(1610809396)]
  object ScreePlotOfEigenvalues
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809396)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809397)]
  object LoadingSpreadsheet
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809397)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809398)]
  object Eigenvectors
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809398)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809399)]
  object DToModelSpreadsheet
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809399)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809400)]
  object LineplotsOfDToModel
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809400)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809401)]
  object BarChartOfDToModel
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809401)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  /// <summary>
  /// The trajectory variable uses the split get_/set_ pattern. The string it returns is whatever
  /// the native side reports, not necessarily the managed value that was set.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  [DispId(1610809402)]
  [return: MarshalAs(UnmanagedType.BStr)]
  string get_TrajectoryVariable();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  [DispId(1610809402)]
  void set_TrajectoryVariable(
    [MarshalAs(UnmanagedType.Struct), In] object pVal);

  /// <summary>
  /// The batch selection for the trajectory plot also takes a VARIANT. This lets one call pass a
  /// list-like value, such as an array, which the marshaller turns into a SAFEARRAY variant.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  [DispId(1610809404)]
  [return: MarshalAs(UnmanagedType.BStr)]
  string get_SelectedBatchesForTrajectoryPlot();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  [DispId(1610809404)]
  void set_SelectedBatchesForTrajectoryPlot(
    [MarshalAs(UnmanagedType.Struct), In] object pVal);

  [DispId(1610809406)]
  object VariableTrajectoryPlot
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809406)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809407)]
  object VariableTrajectorySpreadsheet
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809407)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  /// <summary>
  /// The three code generator getters each return their own IDispatch object under consecutive
  /// single DispIds, since they are getter-only.
  /// </summary>
  [DispId(1610809408)]
  object CodeGeneratorSVB
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809408)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809409)]
  object CodeGeneratorCLang
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809409)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  [DispId(1610809410)]
  object CodeGeneratorPMML
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809410)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  /// <summary>
  /// These component methods take no arguments and return nothing. Their effect can be observed
  /// only by reading other members such as FittedNumberOfComponents. A failing HRESULT from any of
  /// them is raised by the runtime as a managed exception.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610809411)]
  void AddNextComponent();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610809412)]
  void RemoveLastComponent();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610809413)]
  void RemoveAllComponent();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1610809414)]
  void AutoFitMoreComponents();

  /// <summary>
  /// FittedNumberOfComponents has no setter, so the count cannot be written through this interface.
  /// </summary>
  [DispId(1610809415)]
  int FittedNumberOfComponents
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809415)]
    get;
  }

  /// <summary>
  /// UseOriginalScale is an int read-write option, marshalled without conversion like the other
  /// flags.
  /// </summary>
  [DispId(1610809416)]
  int UseOriginalScale
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809416)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809416)]
    [param: In]
    set;
  }

  [DispId(1610809418)]
  object Predictions
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809418)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    get;
  }

  /// <summary>
  /// The two trajectory limit constants are doubles with no range checked here. Their getter/setter
  /// DispId pairs, 1610809419 and 1610809421, keep the skip-by-two pattern.
  /// </summary>
  [DispId(1610809419)]
  double ConstantForTrajectoryWarningLimits
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809419)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809419)]
    [param: In]
    set;
  }

  [DispId(1610809421)]
  double ConstantForTrajectoryControlLimits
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
  /// TrajectoryLimitsAsRegions and AddTrajectoryWarningLimits are independent int options, each
  /// settable without the other.
  /// </summary>
  [DispId(1610809423)]
  int TrajectoryLimitsAsRegions
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809423)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809423)]
    [param: In]
    set;
  }

  [DispId(1610809425)]
  int AddTrajectoryWarningLimits
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809425)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809425)]
    [param: In]
    set;
  }

  /// <summary>
  /// ScoreContribution and HotellingContribution are separate int read-write options with their own
  /// DispIds.
  /// </summary>
  [DispId(1610809427)]
  int ScoreContribution
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809427)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809427)]
    [param: In]
    set;
  }

  /// <summary>
  /// This is the last slot in the vtable. Members added later must go after it with fresh DispIds,
  /// because inserting one earlier would shift the slot of every later member and break early-bound
  /// calls.
  /// </summary>
  [DispId(1610809429)]
  int HotellingContribution
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809429)]
    get;
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809429)]
    [param: In]
    set;
  }
}
