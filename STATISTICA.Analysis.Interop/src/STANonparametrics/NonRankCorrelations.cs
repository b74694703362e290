/*
 * Declares a COM-imported dual interface through which .NET code drives the rank-correlation
 * dialog of an external nonparametrics COM server. Every member is an InternalCall stub. The
 * runtime's COM interop layer forwards each call to the object behind the reference, so no managed
 * code runs here. The common dialog members use DispIds 0 to 12, and the analysis-specific members
 * use large fixed DispIds that late-bound callers must match. Options are written through
 * ResultsTableFormat, set_Variables and PLevelForHighlighting, OK and Cancel are the two action
 * methods, and the IDispatch getters hand back further COM objects typed as object. Warning 1591
 * is silenced because the public members carry no XML comments.
 */
#pragma warning disable 1591

using System;

namespace STANonparametrics
{
    /// <summary>
    /// The Guid must equal the interface ID the COM server answers to. If it does not, casting a
    /// COM object to this interface throws InvalidCastException. FDual with FDispatchable means the
    /// interface is reachable both by vtable and through IDispatch. For a dual ComImport interface,
    /// vtable slots follow declaration order, so reordering, inserting or removing members shifts
    /// every later slot and early-bound calls land on the wrong method. The members of
    /// StaAnalysisDialog are declared again because an imported interface's vtable is built only
    /// from its own members. DefaultMember makes Name the default member for late-bound callers.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2C105-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Reflection.DefaultMember("Name")]
    public interface NonRankCorrelations : StaAnalysisDialog
    {

        /// <summary>
        /// DispId 0 is the standard DISPID_VALUE, so a late-bound caller reading the object itself
        /// without a member name gets Name. The property is read-only from managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name
        {
            // The BSTR returned by the server is turned into a managed string by the marshaler,
            // which also frees the native copy.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The IDispatch pointer comes back wrapped as a plain object. Using it needs late binding
        /// (for example dynamic) or a cast to an interface the object supports.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        object Application
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(2)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The `new` modifier hides any same-named member inherited from StaAnalysisDialog, so
        /// calls through this interface use this declaration's slot and DispId 3. The int result is
        /// passed back unchanged from the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        new int OK();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        new void Cancel();

        /// <summary>
        /// The members from ResultsSelection to ResultsOutputFields (DispIds 5 to 12) have setters
        /// only, so C# code cannot read them back. Each object argument is marshaled as a VARIANT
        /// (UnmanagedType.Struct). A managed int therefore arrives as VT_I4, a string as VT_BSTR
        /// and a null as VT_EMPTY.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        object ResultsSelection
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispId(6)]
        object ResultsSelectionOption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispId(7)]
        object ResultsVariables
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(7)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// ResultsOption is the only int setter among the Results members. It is passed as a plain
        /// 32-bit value with no VARIANT wrapping.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        int ResultsOption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(8)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(9)]
        object ResultsCodes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(9)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// The string is sent as a BSTR, and a null string becomes a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        string ResultsSaveFileName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispId(11)]
        object ResultsValues
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(11)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispId(12)]
        object ResultsOutputFields
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(12)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Both accessors share DispId 1610809344, and IDispatch callers tell them apart by invoke
        /// kind (property get versus property put). ComAliasName only records the type-library
        /// name. The value crosses as its underlying int, so (NonSpearmanCompute)99 is also sent
        /// without any managed check.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasName("STANonparametrics.NonSpearmanCompute")]
        [System.Runtime.InteropServices.DispId(1610809344)]
        NonSpearmanCompute ResultsTableFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            [return: System.Runtime.InteropServices.ComAliasName("STANonparametrics.NonSpearmanCompute")]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.ComAliasName("STANonparametrics.NonSpearmanCompute")]
            set;
        }

        /// <summary>
        /// Variables is split into two SpecialName methods because the getter returns a BSTR while
        /// the setter takes a VARIANT, and one C# property cannot have two types. Because both
        /// methods share DispId 1610809346, COM sees them as a single property.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809346)]
        string get_Variables();

        /// <summary>
        /// Any managed value may be passed. A string goes through as VT_BSTR and an int[] as a
        /// SAFEARRAY of VT_I4 inside the VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610809346)]
        void set_Variables([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// ScatterplotMatrix, SpearmanRankR, KendallTau and Gamma are read-only. Each returns an
        /// IDispatch-backed object that needs late binding or a cast to use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809348)]
        object ScatterplotMatrix
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809348)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809349)]
        object SpearmanRankR
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809349)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809350)]
        object KendallTau
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809350)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610809351)]
        object Gamma
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809351)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The value travels as a double in both directions, and no range check is made on the
        /// managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809352)]
        double PLevelForHighlighting
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809352)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809352)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

    }
}
#pragma warning restore 1591
