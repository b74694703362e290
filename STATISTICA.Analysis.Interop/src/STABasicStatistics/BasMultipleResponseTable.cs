/*
 * Exposes a native COM object to managed code as a typed interface, plus a two-value integer enum.
 * Managed code holds the object through a runtime wrapper, and the runtime forwards each call to
 * it in one of two ways: through vtable slots, in the order the members are declared, or through
 * IDispatch by DispId for late-bound callers. No state is kept on the managed side, so every
 * property read or write and every OK or Cancel call goes straight to the native object. Several
 * options take VARIANT input but return BSTR text, so they appear as explicit get_/set_ method
 * pairs rather than properties.
 */
namespace STABasicStatistics
{
    /// <summary>
    /// The two values have explicit numbers, so inserting or reordering members keeps each name
    /// tied to the same number. C# still allows casting any other int to this enum, which yields an
    /// unnamed value.
    /// </summary>
    public enum BasInputFile
    {
        scBasRawData = 0,
        scBasCorrelationMatrix = 1,
    }

    /// <summary>
    /// ComImport means the runtime builds every call from this metadata alone. The Guid must
    /// therefore equal the native interface's IID, or casting the wrapper to this type throws
    /// InvalidCastException. With no InterfaceType attribute the runtime treats the interface as
    /// dual, so managed calls use vtable slots in declaration order. Moving, adding or removing a
    /// member shifts every slot after it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Reflection.DefaultMember("Name")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.Guid("C9E2C009-3D45-11D4-9FF4-00C04FA0D540")]
    public interface BasMultipleResponseTable : StaAnalysisDialog
    {
        /// <summary>
        /// This is the first slot after the IUnknown and IDispatch ones, because the runtime lays
        /// out only members declared in this body, not those inherited from StaAnalysisDialog.
        /// DispId 0 is the IDispatch default-value member, matching DefaultMember("Name") above, so
        /// late-bound callers that use the object itself as a value read this text.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name
        {
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The runtime wraps the returned IDispatch pointer in a plain object. Callers therefore
        /// reach its members through dynamic, reflection or a cast to a known COM interface, with
        /// no compile-time type information.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        object Application
        {
            [System.Runtime.InteropServices.DispId(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Typed as object for the same reason as Application. A null IDispatch pointer from the
        /// native side arrives as null, so callers should check before using it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        object Parent
        {
            [System.Runtime.InteropServices.DispId(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The int comes straight from the native method's return value. A failing HRESULT is
        /// instead thrown as a COMException or a mapped .NET exception, and then no value is
        /// returned at all.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OK();

        /// <summary>
        /// Takes no arguments and returns nothing to managed code. As with OK, a failing HRESULT
        /// from the native side surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// Write-only: only a setter is declared, so a value written here cannot be read back
        /// through this interface. The object is marshalled as a VARIANT by UnmanagedType.Struct.
        /// For example, null becomes an empty VARIANT, a string becomes VT_BSTR and a boxed int
        /// becomes VT_I4.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        object ResultsSelection
        {
            [System.Runtime.InteropServices.DispId(5)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Uses the same write-only VARIANT pattern as ResultsSelection. Because the parameter is
        /// object, any boxed value compiles, and a mismatched type only shows up at run time if the
        /// native setter fails.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        object ResultsSelectionOption
        {
            [System.Runtime.InteropServices.DispId(6)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Write-only VARIANT input like the other Results options. An object[] argument is
        /// marshalled as a SAFEARRAY of VARIANTs; for example, three strings become a
        /// one-dimensional array of three VT_BSTR elements.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        object ResultsVariables
        {
            [System.Runtime.InteropServices.DispId(7)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Unlike its neighbours, this write-only option is a plain int. It is passed by value as a
        /// four-byte integer with no VARIANT wrapper, so the native setter receives exactly the
        /// number written.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        int ResultsOption
        {
            [System.Runtime.InteropServices.DispId(8)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Write-only VARIANT input handled like ResultsSelection. The [In] attribute makes the
        /// direction one-way, so nothing the native side does to the VARIANT is copied back into
        /// the caller's object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        object ResultsCodes
        {
            [System.Runtime.InteropServices.DispId(9)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// This write-only string is marshalled as a BSTR. The runtime allocates a native copy for
        /// the call and frees it afterwards, and a null string arrives on the native side as a null
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        string ResultsSaveFileName
        {
            [System.Runtime.InteropServices.DispId(10)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Write-only VARIANT input. DispIds 5 to 12 run consecutively across the Results options,
        /// and late-bound callers that invoke by DispId depend on these numbers staying fixed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        object ResultsValues
        {
            [System.Runtime.InteropServices.DispId(11)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// This is the last write-only Results option, with the same VARIANT marshalling. The
        /// members after it use large DispIds rather than continuing the small consecutive run that
        /// ends here at 12.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        object ResultsOutputFields
        {
            [System.Runtime.InteropServices.DispId(12)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// These are separate methods rather than a property because the getter returns a BSTR
        /// string while the setter takes a VARIANT object, and a C# property needs one type for
        /// both. C# callers therefore write get_MultipleResponseVariables() and
        /// set_MultipleResponseVariables(value). Both methods carry one DispId, which late-bound
        /// callers use for both the read and the write.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MultipleResponseVariables();

        /// <summary>
        /// Whatever VARIANT type is written, the getter is declared to return a string. A round
        /// trip therefore yields a newly marshalled string, never the object that was passed in.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_MultipleResponseVariables([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// A readable and writable int, so the current native value can be read back. From here
        /// down, DispIds rise by 2 per member; for example, MultipleResponseVariables is at
        /// 1610809344 and PairedCrosstabulation at 1610809346.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        int PairedCrosstabulation
        {
            [System.Runtime.InteropServices.DispId(1610809346)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809346)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The numbered options form six groups of three: MultipleDichotomyN, MultipleResponseN and
        /// the FactorCodesN method pair. Group N starts at DispId 1610809348 + 6 × (N − 1). For N =
        /// 6 that gives 1610809378, which matches MultipleDichotomy6, with MultipleResponse6 at +2
        /// and FactorCodes6 at +4.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809348)]
        int MultipleDichotomy1
        {
            [System.Runtime.InteropServices.DispId(1610809348)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809348)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Read-write int for group 1. As a plain int it has no VARIANT conversion, so the integer
        /// written is passed through unchanged and the getter reads the native value back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809350)]
        int MultipleResponse1
        {
            [System.Runtime.InteropServices.DispId(1610809350)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809350)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// This group 1 pair uses the same split as MultipleResponseVariables: text comes back as a
        /// string, while values go in as a VARIANT. Its DispId, 1610809352, is the group 1 base of
        /// 1610809348 plus 4.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809352)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_FactorCodes1();

        /// <summary>
        /// The [In] parameter is marshalled one way, so changes the native side makes to the
        /// VARIANT are not seen by the caller. The getter above and this setter share one DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809352)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_FactorCodes1([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Group 2 starts here at 1610809348 + 6 = 1610809354. Each later group repeats this
        /// three-member layout six DispIds further on, and its vtable slots follow the same
        /// repeated order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809354)]
        int MultipleDichotomy2
        {
            [System.Runtime.InteropServices.DispId(1610809354)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809354)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809356)]
        int MultipleResponse2
        {
            [System.Runtime.InteropServices.DispId(1610809356)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809356)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The FactorCodes2 pair sits at the group 2 base plus 4, which is 1610809358. The getter
        /// and setter share that DispId, as in group 1.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809358)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_FactorCodes2();

        [System.Runtime.InteropServices.DispId(1610809358)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_FactorCodes2([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Group 3 starts at 1610809360. As a check on the step of 2, FactorCodes3 below is the
        /// eleventh member counting from MultipleResponseVariables, and it sits at 1610809344 + 2 ×
        /// 10 = 1610809364.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809360)]
        int MultipleDichotomy3
        {
            [System.Runtime.InteropServices.DispId(1610809360)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809360)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809362)]
        int MultipleResponse3
        {
            [System.Runtime.InteropServices.DispId(1610809362)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809362)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809364)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_FactorCodes3();

        [System.Runtime.InteropServices.DispId(1610809364)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_FactorCodes3([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Group 4 starts at 1610809348 + 6 × 3 = 1610809366.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809366)]
        int MultipleDichotomy4
        {
            [System.Runtime.InteropServices.DispId(1610809366)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809366)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809368)]
        int MultipleResponse4
        {
            [System.Runtime.InteropServices.DispId(1610809368)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809368)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809370)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_FactorCodes4();

        [System.Runtime.InteropServices.DispId(1610809370)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_FactorCodes4([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Group 5 starts at 1610809372. Groups 2 to 6 differ from group 1 only in their DispIds
        /// and slot positions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809372)]
        int MultipleDichotomy5
        {
            [System.Runtime.InteropServices.DispId(1610809372)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809372)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809374)]
        int MultipleResponse5
        {
            [System.Runtime.InteropServices.DispId(1610809374)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809374)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809376)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_FactorCodes5();

        [System.Runtime.InteropServices.DispId(1610809376)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_FactorCodes5([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Group 6 starts at 1610809378 and is the last numbered group; no seventh set of these
        /// options can be reached through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809378)]
        int MultipleDichotomy6
        {
            [System.Runtime.InteropServices.DispId(1610809378)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809378)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809380)]
        int MultipleResponse6
        {
            [System.Runtime.InteropServices.DispId(1610809380)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809380)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809382)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_FactorCodes6();

        [System.Runtime.InteropServices.DispId(1610809382)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_FactorCodes6([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The first unnumbered int option after the six groups, at 1610809384, which is
        /// FactorCodes6's 1610809382 plus 2.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809384)]
        int CountValue
        {
            [System.Runtime.InteropServices.DispId(1610809384)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809384)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// A read-write int like CountValue. No field backs any property here, so the getter
        /// returns the native object's current value rather than a managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809386)]
        int CountUniqueResponsesOnly
        {
            [System.Runtime.InteropServices.DispId(1610809386)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809386)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// LabelsFromFirstVariableInList and the next property are separate ints at consecutive
        /// DispIds. Nothing in this interface links them, so any effect one has on the other comes
        /// from the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809388)]
        int LabelsFromFirstVariableInList
        {
            [System.Runtime.InteropServices.DispId(1610809388)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809388)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809390)]
        int UserDefinedFactorLabels
        {
            [System.Runtime.InteropServices.DispId(1610809390)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809390)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Uses the same string-out, VARIANT-in split as the FactorCodes pairs, so C# callers write
        /// get_ShortFactorLabels() and set_ShortFactorLabels(value).
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809392)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_ShortFactorLabels();

        [System.Runtime.InteropServices.DispId(1610809392)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_ShortFactorLabels([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The LongFactorLabels pair sits at 1610809394, two above ShortFactorLabels. Declaring get
        /// before set fixes their vtable slots in that order, and swapping the two declarations
        /// would route each vtable call to the wrong native method.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809394)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_LongFactorLabels();

        [System.Runtime.InteropServices.DispId(1610809394)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_LongFactorLabels([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Three missing-data options follow at consecutive even DispIds, 1610809396 to 1610809400.
        /// Each is a separately readable and writable int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809396)]
        int ExcludeMissingDataWithinEachDichotomy
        {
            [System.Runtime.InteropServices.DispId(1610809396)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809396)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809398)]
        int ExcludeMissingDataWithinEachResponse
        {
            [System.Runtime.InteropServices.DispId(1610809398)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809398)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809400)]
        int IncludeMissingDataAsAnAdditionalCategory
        {
            [System.Runtime.InteropServices.DispId(1610809400)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809400)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// ReadAllTextLabels, KeepOrderAsFoundInData and WeightedMoments share the same int get/set
        /// shape. These ints are not converted to or from VARIANT_BOOL, so a caller holding a bool
        /// must turn it into an int first; for example, Convert.ToInt32(true) gives 1.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809402)]
        int ReadAllTextLabels
        {
            [System.Runtime.InteropServices.DispId(1610809402)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809402)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809404)]
        int KeepOrderAsFoundInData
        {
            [System.Runtime.InteropServices.DispId(1610809404)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809404)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// This is the last member and so the last vtable slot. A member appended after it shifts
        /// no existing slot, whereas one inserted anywhere earlier shifts every slot that follows.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809406)]
        int WeightedMoments
        {
            [System.Runtime.InteropServices.DispId(1610809406)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610809406)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }
}
