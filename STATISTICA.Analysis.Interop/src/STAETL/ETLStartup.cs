/*
 * Declares a COM-imported dual interface for driving a native ETL dialog object from managed code,
 * and marshals each call on the declared members to that native object. Callers get an instance
 * from COM and configure it through write-only, read-write and per-ID settings. They then call
 * methods such as OK, Cancel, LoadSettings, SaveSettings or SettingsXMLString. Settings keyed by
 * an integer ID use get_/set_ method pairs that share one DispId and stand in for COM
 * parameterized properties. Strings cross as BSTR and booleans as VARIANT_BOOL. Object arguments
 * cross as VARIANT, and object results as IDispatch or VARIANT, as each MarshalAs states.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace STAETL
{
  /// <summary>
  /// ComImport with this Guid binds the interface to an existing COM IID, and the Guid must match
  /// the native type library or casting a COM object to ETLStartup throws InvalidCastException.
  /// FDual with FDispatchable lets callers bind early through the vtable or late through IDispatch
  /// with the DispIds below. For a ComImport interface, the declaration order of members defines
  /// the vtable slots. Inserting, removing or reordering members therefore breaks early-bound calls
  /// even if every DispId stays correct. DispIds must also stay exactly as declared, because
  /// late-bound invocation looks members up by them.
  /// </summary>
  [ComImport]
  [Guid("C9E2C3A4-3D45-11D4-9FF4-00C04FA0D540")]
  [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
  public interface ETLStartup : StaAnalysisDialog
  {
    /// <summary>
    /// The runtime builds this interface's vtable from its own declared members, so Name through
    /// ResultsOutputFields (DispIds 0 to 12) fill the first slots here whatever StaAnalysisDialog
    /// declares. Name is read-only, and the marshaler turns the returned BSTR into a managed
    /// string.
    /// </summary>
    [DispId(0)]
    string Name
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(0)]
      get;
    }

    /// <summary>
    /// Application and Parent come back as IDispatch pointers wrapped in runtime callable wrappers
    /// and typed object, so callers reach their members by casting to a known interface or through
    /// late binding.
    /// </summary>
    [DispId(1)]
    object Application
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      [DispId(1)]
      get;
    }

    [DispId(2)]
    object Parent
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      [DispId(2)]
      get;
    }

    /// <summary>
    /// OK takes no arguments and returns a 32-bit integer marshaled as I4, whose values are set by
    /// the native implementation. Cancel returns nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.I4)]
    [DispId(3)]
    int OK();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void Cancel();

    /// <summary>
    /// ResultsSelection through ResultsOutputFields are write-only: with no getter, nothing set
    /// here can be read back through this interface. Object-typed setters marshal as VARIANT, so
    /// the variant type follows the runtime type passed in; a string becomes VT_BSTR and a managed
    /// array a SAFEARRAY.
    /// </summary>
    [DispId(5)]
    object ResultsSelection
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      [DispId(5)]
      set;
    }

    [DispId(6)]
    object ResultsSelectionOption
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      [DispId(6)]
      set;
    }

    [DispId(7)]
    object ResultsVariables
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      [DispId(7)]
      set;
    }

    /// <summary>
    /// ResultsOption takes a plain 32-bit integer rather than a VARIANT, so only int values compile
    /// here.
    /// </summary>
    [DispId(8)]
    int ResultsOption
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(8)]
      set;
    }

    [DispId(9)]
    object ResultsCodes
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      [DispId(9)]
      set;
    }

    /// <summary>
    /// ResultsSaveFileName is marshaled as a BSTR; a null string reaches the native side as a null
    /// BSTR.
    /// </summary>
    [DispId(10)]
    string ResultsSaveFileName
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      [DispId(10)]
      set;
    }

    [DispId(11)]
    object ResultsValues
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      [DispId(11)]
      set;
    }

    [DispId(12)]
    object ResultsOutputFields
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      [DispId(12)]
      set;
    }

    /// <summary>
    /// AddDataset passes its argument as a VARIANT and returns a 32-bit integer; RemoveDataset
    /// takes the same VARIANT form and returns nothing, so any failure can only surface as a
    /// COMException from a failed HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.I4)]
    [DispId(1610809344)]
    int AddDataset([In] [MarshalAs(UnmanagedType.Struct)] object dataset);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809345)]
    void RemoveDataset([In] [MarshalAs(UnmanagedType.Struct)] object dataset);

    /// <summary>
    /// IndexerName renames the C# indexer so COM and reflection see a property called
    /// UseVariablePrefix instead of Item. C# callers write dialog[id], while late-bound callers use
    /// UseVariablePrefix(id). The getter converts VARIANT_BOOL to bool, with 0 giving false and
    /// nonzero giving true. The setter's bool uses the default COM interface marshaling, which is
    /// also VARIANT_BOOL.
    /// </summary>
    [IndexerName("UseVariablePrefix")]
    [DispId(1610809346)]
    bool this[[In] int iID]
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.VariantBool)]
      [DispId(1610809346)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809346)]
      set;
    }

    /// <summary>
    /// C# cannot declare parameterized properties apart from one indexer, so each further per-ID
    /// setting is a SpecialName get_/set_ pair sharing one DispId, which COM sees as one property.
    /// The getter returns a BSTR but the setter takes a VARIANT. For example,
    /// set_PrefixVariableName(2, "A_") sends VT_BSTR "A_", and get_PrefixVariableName(2) returns a
    /// string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    [DispId(1610809348)]
    string get_PrefixVariableName([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809348)]
    void set_PrefixVariableName([In] int iID, [In] [MarshalAs(UnmanagedType.Struct)] object newVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [SpecialName]
    [DispId(1610809350)]
    bool get_UseVariablePrefixIfDuplicateNames([In] int iID);

    /// <summary>
    /// Both sides of this pair marshal the flag explicitly as VARIANT_BOOL, so true travels as -1
    /// and false as 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809350)]
    void set_UseVariablePrefixIfDuplicateNames(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.VariantBool)] bool pVal);

    /// <summary>
    /// Variables follows the same pattern, with a string read back and a VARIANT written. A managed
    /// string array passed to set_Variables would therefore arrive as a SAFEARRAY rather than a
    /// BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    [DispId(1610809352)]
    string get_Variables([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809352)]
    void set_Variables([In] int iID, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    /// <summary>
    /// VariableSpecs is keyed by two indices, the integer ID and a variable name as BSTR. The
    /// getter returns a VARIANT, so the managed type of the result depends on what the native side
    /// puts in it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [SpecialName]
    [DispId(1610809354)]
    object get_VariableSpecs(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.BStr)] string sVariableName);

    /// <summary>
    /// The value argument must stay last, after iID and sVariableName, because COM property setters
    /// take the new value as the final parameter; swapping the order breaks both early and late
    /// binding.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809354)]
    void set_VariableSpecs(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.BStr)] string sVariableName,
      [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [SpecialName]
    [DispId(1610809356)]
    bool get_DataSorted([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809356)]
    void set_DataSorted(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.VariantBool)] bool pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [SpecialName]
    [DispId(1610809358)]
    bool get_UseSelectionCondition([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809358)]
    void set_UseSelectionCondition(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.VariantBool)] bool pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [SpecialName]
    [DispId(1610809360)]
    bool get_AddConstantTime([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809360)]
    void set_AddConstantTime(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.VariantBool)] bool pVal);

    /// <summary>
    /// AddTimeTypeOfInterval is a per-ID 32-bit integer and AddIntervalValue a per-ID double
    /// marshaled as R8, so fractional values such as 0.5 survive the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.I4)]
    [SpecialName]
    [DispId(1610809362)]
    int get_AddTimeTypeOfInterval([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809362)]
    void set_AddTimeTypeOfInterval([In] int iID, [In] int pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.R8)]
    [SpecialName]
    [DispId(1610809364)]
    double get_AddIntervalValue([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809364)]
    void set_AddIntervalValue([In] int iID, [In] double pVal);

    /// <summary>
    /// From here the Aggregation and interval settings are ordinary properties of the whole object
    /// with no ID argument. Values such as AggregationIntervalTypeMinutes travel as I4 integers.
    /// </summary>
    [DispId(1610809366)]
    int AggregationIntervalTypeMinutes
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809366)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809366)]
      set;
    }

    [DispId(1610809368)]
    int AggregationIntervalTypeHours
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809368)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809368)]
      set;
    }

    [DispId(1610809370)]
    int AggregationIntervalTypeDays
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809370)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809370)]
      set;
    }

    /// <summary>
    /// The three AggregationIntervalIn properties are doubles marshaled as R8. Each has its own
    /// DispId and is read and written independently through this interface.
    /// </summary>
    [DispId(1610809372)]
    double AggregationIntervalInDays
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.R8)]
      [DispId(1610809372)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809372)]
      set;
    }

    [DispId(1610809374)]
    double AggregationIntervalInMinutes
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.R8)]
      [DispId(1610809374)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809374)]
      set;
    }

    [DispId(1610809376)]
    double AggregationIntervalInHours
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.R8)]
      [DispId(1610809376)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809376)]
      set;
    }

    /// <summary>
    /// UseWeeklyIntervals and the other Use and Start properties below are typed int and marshaled
    /// as I4, not VARIANT_BOOL, so callers pass integer values rather than true or false.
    /// </summary>
    [DispId(1610809378)]
    int UseWeeklyIntervals
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809378)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809378)]
      set;
    }

    [DispId(1610809380)]
    int UseMonthlyIntervals
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809380)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809380)]
      set;
    }

    [DispId(1610809382)]
    int UseAnnuallyInterval
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809382)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809382)]
      set;
    }

    [DispId(1610809384)]
    int UseQuarterlyIntervals
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809384)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809384)]
      set;
    }

    [DispId(1610809386)]
    int StartWeekFromDay
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809386)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809386)]
      set;
    }

    [DispId(1610809388)]
    int StartMonthFromDay
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809388)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809388)]
      set;
    }

    [DispId(1610809390)]
    int StartQuarterFromDay
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809390)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809390)]
      set;
    }

    [DispId(1610809392)]
    int StartQuarterFromMonth
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809392)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809392)]
      set;
    }

    [DispId(1610809394)]
    int StartYearFromDay
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809394)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809394)]
      set;
    }

    [DispId(1610809396)]
    int StartYearFromMonth
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809396)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809396)]
      set;
    }

    /// <summary>
    /// BeginDate and EndDate travel as VARIANT in both directions. A managed DateTime passed in
    /// becomes VT_DATE, and a VT_DATE read back becomes DateTime. The getter's managed type follows
    /// whatever variant the native object returns, so callers check it before casting.
    /// </summary>
    [DispId(1610809398)]
    object BeginDate
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [DispId(1610809398)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      [DispId(1610809398)]
      set;
    }

    [DispId(1610809400)]
    object EndDate
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [DispId(1610809400)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      [DispId(1610809400)]
      set;
    }

    [DispId(1610809402)]
    int UseUserDefinedDateTime
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809402)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809402)]
      set;
    }

    [DispId(1610809404)]
    int UseNeatLowerInterval
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809404)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809404)]
      set;
    }

    [DispId(1610809406)]
    int UseMinMaxOfTimeAllDataSource
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809406)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809406)]
      set;
    }

    /// <summary>
    /// Results is read-only and returns an IDispatch wrapper typed object.
    /// </summary>
    [DispId(1610809408)]
    object Results
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      [DispId(1610809408)]
      get;
    }

    /// <summary>
    /// UseUBDateTimeCaseValue through UnmatchedCasesAbortMerge are further read-write int
    /// properties marshaled as I4, with no ID argument.
    /// </summary>
    [DispId(1610809409)]
    int UseUBDateTimeCaseValue
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809409)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809409)]
      set;
    }

    [DispId(1610809411)]
    int UseLBDateTimeCaseValue
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809411)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809411)]
      set;
    }

    [DispId(1610809413)]
    int PreserveOrderInData
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809413)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809413)]
      set;
    }

    [DispId(1610809415)]
    int MultipleCasesFillWithMD
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809415)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809415)]
      set;
    }

    [DispId(1610809417)]
    int MultipleCasesCopyDown
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809417)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809417)]
      set;
    }

    [DispId(1610809419)]
    int UnmatchedCasesFillWithMD
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809419)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809419)]
      set;
    }

    [DispId(1610809421)]
    int UnmatchedCasesDeleteCases
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809421)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809421)]
      set;
    }

    [DispId(1610809423)]
    int UnmatchedCasesGenerateCartesian
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809423)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809423)]
      set;
    }

    [DispId(1610809425)]
    int UnmatchedCasesAbortMerge
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.I4)]
      [DispId(1610809425)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(1610809425)]
      set;
    }

    /// <summary>
    /// ClassIDVariable, TimeVariable and OutputVariables repeat the per-ID pattern of a string read
    /// and a VARIANT write. The ID passed to the getter selects which stored value comes back.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    [DispId(1610809427)]
    string get_ClassIDVariable([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809427)]
    void set_ClassIDVariable([In] int iID, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    [DispId(1610809429)]
    string get_TimeVariable([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809429)]
    void set_TimeVariable([In] int iID, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    [DispId(1610809431)]
    string get_OutputVariables([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809431)]
    void set_OutputVariables([In] int iID, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    /// <summary>
    /// The flags from here to UserSpecifiedInterval are per-ID booleans, each a get_/set_ pair
    /// marshaled as VARIANT_BOOL in both directions.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [SpecialName]
    [DispId(1610809433)]
    bool get_TimeVariableValuesAreElapsedTimeValue([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809433)]
    void set_TimeVariableValuesAreElapsedTimeValue(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.VariantBool)] bool pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [SpecialName]
    [DispId(1610809435)]
    bool get_UnstackData([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809435)]
    void set_UnstackData(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.VariantBool)] bool pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [SpecialName]
    [DispId(1610809437)]
    bool get_None([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809437)]
    void set_None(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.VariantBool)] bool pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [SpecialName]
    [DispId(1610809439)]
    bool get_UseEqualIntervals([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809439)]
    void set_UseEqualIntervals(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.VariantBool)] bool pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [SpecialName]
    [DispId(1610809441)]
    bool get_UserSpecifiedInterval([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809441)]
    void set_UserSpecifiedInterval(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.VariantBool)] bool pVal);

    /// <summary>
    /// NumberOfEqualIntervals and NumberOfUserDefinedIntervals are per-ID 32-bit integers read and
    /// written with the same ID argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.I4)]
    [SpecialName]
    [DispId(1610809443)]
    int get_NumberOfEqualIntervals([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809443)]
    void set_NumberOfEqualIntervals([In] int iID, [In] int pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.I4)]
    [SpecialName]
    [DispId(1610809445)]
    int get_NumberOfUserDefinedIntervals([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809445)]
    void set_NumberOfUserDefinedIntervals([In] int iID, [In] int pVal);

    /// <summary>
    /// SpecifyUserDefinedIntervals and ComputedEqualIntervals read and write VARIANTs per ID. A
    /// SAFEARRAY in the variant comes back as a managed array whose element type follows the
    /// array's variant type, so callers check it before casting.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [SpecialName]
    [DispId(1610809447)]
    object get_SpecifyUserDefinedIntervals([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809447)]
    void set_SpecifyUserDefinedIntervals(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [SpecialName]
    [DispId(1610809449)]
    object get_ComputedEqualIntervals([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809449)]
    void set_ComputedEqualIntervals(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    /// <summary>
    /// ReplaceMissingValuesWithPreviousValues is a per-ID VARIANT_BOOL pair, while
    /// NewTimeVariableName again pairs a BSTR getter with a VARIANT setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [SpecialName]
    [DispId(1610809451)]
    bool get_ReplaceMissingValuesWithPreviousValues([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809451)]
    void set_ReplaceMissingValuesWithPreviousValues(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.VariantBool)] bool pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    [DispId(1610809453)]
    string get_NewTimeVariableName([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809453)]
    void set_NewTimeVariableName([In] int iID, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [SpecialName]
    [DispId(1610809455)]
    bool get_SelectionConditionUserDefined([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809455)]
    void set_SelectionConditionUserDefined(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.VariantBool)] bool pVal);

    /// <summary>
    /// Each of the four SelectionCondition include and exclude members reads and writes a per-ID
    /// VARIANT, so both strings and arrays can be passed through the same setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [SpecialName]
    [DispId(1610809457)]
    object get_SelectionConditionIncludeExpression([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809457)]
    void set_SelectionConditionIncludeExpression(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [SpecialName]
    [DispId(1610809459)]
    object get_SelectionConditionIncludeList([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809459)]
    void set_SelectionConditionIncludeList(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [SpecialName]
    [DispId(1610809461)]
    object get_SelectionConditionExcludeExpression([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809461)]
    void set_SelectionConditionExcludeExpression(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [SpecialName]
    [DispId(1610809463)]
    object get_SelectionConditionExcludeList([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809463)]
    void set_SelectionConditionExcludeList(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [SpecialName]
    [DispId(1610809465)]
    bool get_SelectionConditionEnabled([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809465)]
    void set_SelectionConditionEnabled(
      [In] int iID,
      [In] [MarshalAs(UnmanagedType.VariantBool)] bool pVal);

    /// <summary>
    /// LoadSettings and SaveSettings each take a single VARIANT and return nothing, so errors
    /// arrive only as COMException from a failing HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809467)]
    void LoadSettings([In] [MarshalAs(UnmanagedType.Struct)] object newVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809468)]
    void SaveSettings([In] [MarshalAs(UnmanagedType.Struct)] object newVal);

    /// <summary>
    /// MoveItemUp and MoveItemDown pass the index by value as a 32-bit integer and return nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809469)]
    void MoveItemUp([In] int ItemIndex);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809470)]
    void MoveItemDown([In] int ItemIndex);

    /// <summary>
    /// InputSpreadsheets is marked Optional without a default, so C# callers may omit it. The
    /// compiler then passes Type.Missing, which reaches the native side as VT_ERROR with
    /// DISP_E_PARAMNOTFOUND, the COM form of an omitted argument. xmlString is a VARIANT, so a
    /// managed string arrives as VT_BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809471)]
    void LoadSettingsXMLString(
      [In] [MarshalAs(UnmanagedType.Struct)] object xmlString,
      [In] [MarshalAs(UnmanagedType.Struct)] [Optional] object InputSpreadsheets);

    /// <summary>
    /// SettingsXMLString returns a BSTR converted to a managed string; that string can be passed
    /// back as xmlString above, since strings marshal to VT_BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(1610809472)]
    string SettingsXMLString();

    /// <summary>
    /// ComputeRecentTimeAndID is write-only and takes a VARIANT_BOOL. get_RecentTime (R8 double)
    /// and get_RecentID (VARIANT) are per-ID getters with no matching setters, so their values can
    /// only be read.
    /// </summary>
    [DispId(1610809473)]
    bool ComputeRecentTimeAndID
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.VariantBool)]
      [DispId(1610809473)]
      set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.R8)]
    [SpecialName]
    [DispId(1610809474)]
    double get_RecentTime([In] int iID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [SpecialName]
    [DispId(1610809475)]
    object get_RecentID([In] int iID);

    /// <summary>
    /// FHidden hides ShowDialog from type-library browsers but does not stop callers from invoking
    /// it. It takes and returns a 32-bit integer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610809476)]
    int ShowDialog([In] int flag);

    /// <summary>
    /// AggregationStatistic is keyed by an integer data-source ID and a VARIANT variable argument,
    /// so a name string and a number both marshal. The enum AggregationStatisticsType crosses as
    /// its underlying integer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809477)]
    AggregationStatisticsType get_AggregationStatistic(
      [In] int dataSourceId,
      [In] [MarshalAs(UnmanagedType.Struct)] object variable);

    /// <summary>
    /// As with other setters, the new statistic must stay the last parameter, after dataSourceId
    /// and variable, to match the COM property-put convention.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1610809477)]
    void set_AggregationStatistic(
      [In] int dataSourceId,
      [In] [MarshalAs(UnmanagedType.Struct)] object variable,
      [In] AggregationStatisticsType stat);

      // Used by sta_net_DMModel; DispIds and types not confirmed.
      dynamic SelectionConditionUserDefined { get; set; }
  }
}
