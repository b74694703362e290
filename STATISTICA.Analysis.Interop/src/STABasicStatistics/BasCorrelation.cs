/*
 * Declares a COM interface through which .NET code drives an analysis dialog object. Callers set
 * option properties, pass variable lists and result settings as VARIANTs, and then call OK or
 * Cancel. They can also fetch IDispatch objects for summaries, graphs, matrices and color maps.
 * Every member is InternalCall with a fixed DispId, so there is no managed body and the runtime
 * forwards each call to the COM object, either through its vtable or through IDispatch by id.
 * Member order, DispIds and marshaling attributes must match the object's type library, because
 * calls are routed by these and not by names.
 */
using STABasicStatistics;
using System;

namespace STABasicStatistics
{
  /// <summary>
  /// ComImport tells the runtime the interface is defined by COM, and the vtable is built from the
  /// members below in declaration order. Inserting, removing or reordering a member shifts every
  /// later slot, so early-bound calls would reach the wrong method. The Guid must equal the
  /// interface id the object accepts in QueryInterface, or casting the object to this type fails.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("C9E2C002-3D45-11D4-9FF4-00C04FA0D540")]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
  [System.Reflection.DefaultMember("Name")]
  public interface BasCorrelation : StaAnalysisDialog
  {
    /// <summary>
    /// Name is read-only. Each read converts a BSTR returned by the object into a new managed
    /// string.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0)]
    string Name { [System.Runtime.InteropServices.DispId(0)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    /// <summary>
    /// Application and Parent come back as IDispatch pointers typed as object. Managed code must
    /// call them late bound, for example through dynamic, or cast them to a known COM interface.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1)]
    object Application { [System.Runtime.InteropServices.DispId(1)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
    [System.Runtime.InteropServices.DispId(2)]
    object Parent { [System.Runtime.InteropServices.DispId(2)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }

    /// <summary>
    /// Without PreserveSig the COM HRESULT is not returned. A failing HRESULT is thrown as an
    /// exception, and the int seen here is the method's out value. This declaration does not fix
    /// what particular values mean.
    /// </summary>
    [System.Runtime.InteropServices.DispId(3)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int OK();

    /// <summary>
    /// Cancel has no result value. As with OK, a failure reported by the object surfaces as an
    /// exception, not as a return code.
    /// </summary>
    [System.Runtime.InteropServices.DispId(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Cancel();

    /// <summary>
    /// The Results members from here to ResultsOutputFields have only setters, so C# code can
    /// assign them but cannot read back through this interface what was set. MarshalAs Struct on an
    /// object parameter sends it as a VARIANT. For example, a string travels as VT_BSTR and an
    /// object[] as a SAFEARRAY of VARIANTs.
    /// </summary>
    [System.Runtime.InteropServices.DispId(5)]
    object ResultsSelection { [System.Runtime.InteropServices.DispId(5)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(6)]
    object ResultsSelectionOption { [System.Runtime.InteropServices.DispId(6)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(7)]
    object ResultsVariables { [System.Runtime.InteropServices.DispId(7)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// ResultsOption takes a plain 32-bit int. Unlike the VARIANT-typed Results setters, it accepts
    /// no other kind of value.
    /// </summary>
    [System.Runtime.InteropServices.DispId(8)]
    int ResultsOption { [System.Runtime.InteropServices.DispId(8)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(9)]
    object ResultsCodes { [System.Runtime.InteropServices.DispId(9)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// The file name is converted to a BSTR for the call, so only text can be given here, not the
    /// VARIANT forms the neighbouring setters accept.
    /// </summary>
    [System.Runtime.InteropServices.DispId(10)]
    string ResultsSaveFileName { [System.Runtime.InteropServices.DispId(10)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(11)]
    object ResultsValues { [System.Runtime.InteropServices.DispId(11)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(12)]
    object ResultsOutputFields { [System.Runtime.InteropServices.DispId(12)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// VariableList is split into explicit get_ and set_ methods because the getter returns a BSTR
    /// string while the setter takes a VARIANT object. A C# property needs one type for both
    /// accessors. SpecialName and the shared DispId keep the pair mapped to one COM property. For
    /// example, passing an object[] to set_VariableList sends a SAFEARRAY, while get_VariableList
    /// hands back a string.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [System.Runtime.InteropServices.DispId(1610809344)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string get_VariableList();

    /// <summary>
    /// The setter shares DispId 1610809344 with get_VariableList, so a late-bound property put and
    /// get on that id reach these two methods.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [System.Runtime.InteropServices.DispId(1610809344)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void set_VariableList([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

    /// <summary>
    /// TwoVariablesLists uses the same split as VariableList: the getter returns a string and the
    /// setter takes a VARIANT. It repeats the shared-id pairing with 1610809346.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [System.Runtime.InteropServices.DispId(1610809346)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string get_TwoVariablesLists();

    [System.Runtime.CompilerServices.SpecialName]
    [System.Runtime.InteropServices.DispId(1610809346)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void set_TwoVariablesLists([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

    /// <summary>
    /// Each read-write int property uses one DispId for both accessors and takes two vtable slots.
    /// The ids advance by two after each such property, for example 1610809348 then 1610809350.
    /// After each read-only property they advance by one, for example 1610809354 then 1610809355. A
    /// new member must take the id its type library assigns rather than extending this pattern by
    /// guesswork.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809348)]
    int WeightedMoments { [System.Runtime.InteropServices.DispId(1610809348)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809348)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// DfEqualsWMinus1 and DfEqualsNMinus1 are separate int properties with their own ids. Nothing
    /// in this declaration links them, and the interface sets no range on the values passed.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809350)]
    int DfEqualsWMinus1 { [System.Runtime.InteropServices.DispId(1610809350)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809350)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(1610809352)]
    int DfEqualsNMinus1 { [System.Runtime.InteropServices.DispId(1610809352)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809352)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// Summary and the later read-only object members return IDispatch pointers wrapped in runtime
    /// callable wrappers. Each result is a COM reference that the caller holds until the wrapper is
    /// released or collected.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809354)]
    object Summary { [System.Runtime.InteropServices.DispId(1610809354)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    [System.Runtime.InteropServices.DispId(1610809355)]
    object PartialCorrelations { [System.Runtime.InteropServices.DispId(1610809355)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// DisplayCorrelationMatrix is an int option. It is distinct from the CorrelationMatrix member
    /// further down, which returns a dispatch object rather than storing a setting.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809356)]
    int DisplayCorrelationMatrix { [System.Runtime.InteropServices.DispId(1610809356)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809356)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(1610809358)]
    int MeansAndStandardDeviations { [System.Runtime.InteropServices.DispId(1610809358)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809358)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(1610809360)]
    int DisplayPAndN { [System.Runtime.InteropServices.DispId(1610809360)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809360)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(1610809362)]
    int DetailedTableOfResults { [System.Runtime.InteropServices.DispId(1610809362)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809362)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// CasewiseDeletionOfMD and PairwiseDeletionOfMD are two independent int properties here. The
    /// declaration does not make them exclusive; any interplay is handled by the COM object.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809364)]
    int CasewiseDeletionOfMD { [System.Runtime.InteropServices.DispId(1610809364)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809364)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(1610809366)]
    int PairwiseDeletionOfMD { [System.Runtime.InteropServices.DispId(1610809366)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809366)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(1610809368)]
    int DisplayLongVariableNames { [System.Runtime.InteropServices.DispId(1610809368)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809368)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// Like the other int options, ExtendedPrecisionCalculations passes a 32-bit value by value in
    /// both directions. The interface does not restrict it to any set of values.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809370)]
    int ExtendedPrecisionCalculations { [System.Runtime.InteropServices.DispId(1610809370)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809370)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// The graph members from Scatterplot2D through SummaryGraphs take consecutive single ids
    /// because each has only a getter. Removing one would shift the vtable slots of every member
    /// after it.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809372)]
    object Scatterplot2D { [System.Runtime.InteropServices.DispId(1610809372)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    [System.Runtime.InteropServices.DispId(1610809373)]
    object Scatterplot2DWithNames { [System.Runtime.InteropServices.DispId(1610809373)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    [System.Runtime.InteropServices.DispId(1610809374)]
    object ScatterplotMatrix { [System.Runtime.InteropServices.DispId(1610809374)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    [System.Runtime.InteropServices.DispId(1610809375)]
    object Scatterplot3D { [System.Runtime.InteropServices.DispId(1610809375)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    [System.Runtime.InteropServices.DispId(1610809376)]
    object Scatterplot3DWithNames { [System.Runtime.InteropServices.DispId(1610809376)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    [System.Runtime.InteropServices.DispId(1610809377)]
    object Surface { [System.Runtime.InteropServices.DispId(1610809377)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    [System.Runtime.InteropServices.DispId(1610809378)]
    object CategorizedScatterplot { [System.Runtime.InteropServices.DispId(1610809378)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    [System.Runtime.InteropServices.DispId(1610809379)]
    object BivariateDistributionHistogram { [System.Runtime.InteropServices.DispId(1610809379)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    [System.Runtime.InteropServices.DispId(1610809380)]
    object SummaryGraphs { [System.Runtime.InteropServices.DispId(1610809380)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// CorrelationMatrix and PartialCorrelationsMatrix return dispatch objects and have no setters.
    /// The corresponding display options are the int properties above.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809381)]
    object CorrelationMatrix { [System.Runtime.InteropServices.DispId(1610809381)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    [System.Runtime.InteropServices.DispId(1610809382)]
    object PartialCorrelationsMatrix { [System.Runtime.InteropServices.DispId(1610809382)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// PLevelForHighlighting is the only double member. It travels as an 8-byte floating value, and
    /// this declaration sets no range on it.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809383)]
    double PLevelForHighlighting { [System.Runtime.InteropServices.DispId(1610809383)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809383)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// The three IsColorMapOf properties are separate ints with separate ids. This interface does
    /// not enforce that only one is set at a time.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809385)]
    int IsColorMapOfSimpleMatrix { [System.Runtime.InteropServices.DispId(1610809385)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809385)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(1610809387)]
    int IsColorMapOfAbsoluteRValues { [System.Runtime.InteropServices.DispId(1610809387)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809387)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [System.Runtime.InteropServices.DispId(1610809389)]
    int IsColorMapOfPValues { [System.Runtime.InteropServices.DispId(1610809389)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809389)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// ColorMap is read-only, so it takes the single id 1610809391, one after the two ids used by
    /// IsColorMapOfPValues.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809391)]
    object ColorMap { [System.Runtime.InteropServices.DispId(1610809391)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// ReorderColorMaps is the last declared member and so occupies the final vtable slots of this
    /// interface. A member added after it lines up only if the COM interface has a matching entry
    /// in the same position.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809392)]
    int ReorderColorMaps { [System.Runtime.InteropServices.DispId(1610809392)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispId(1610809392)] [param: System.Runtime.InteropServices.In] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
  }
}
