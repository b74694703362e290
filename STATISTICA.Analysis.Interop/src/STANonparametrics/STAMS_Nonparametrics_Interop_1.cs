/*
 * Defines NonStatistics, the integer codes that pick a kind of nonparametric analysis, and
 * NonTwoByTwo, a COM-imported dual interface for the two-by-two table dialog. NonStatistics is the
 * type of NonStartup.NonparametricStatistics, so writing one of its values there is how an
 * analysis is chosen. Later members are second names for existing values, not new codes.
 * NonTwoByTwo repeats the common dialog members at DispIds 0 to 12, then adds four int cell
 * properties and a read-only Summary object. Every call is forwarded to the COM object through
 * InternalCall stubs.
 */
#pragma warning disable 1591

using System;

namespace STANonparametrics
{

    /// <summary>
    /// Members 0 to 7 run in sequence, no member has the value 8, and ordinal descriptive
    /// statistics is 9. Code that loops over a numeric range or casts ints must not assume every
    /// int up to 9 names a member. default(NonStatistics) is 0, which is scNonTwoByTwoTables.
    /// </summary>
    public enum NonStatistics
    {

        scNonTwoByTwoTables = 0,

        scNonObservedVsExpectedChisquare = 1,

        scNonCorrelations = 2,

        scNonComparingTwoIndependentSamples = 3,

        scNonComparingMultipleIndependentSamples = 4,

        scNonComparingTwoDependentSamples = 5,

        scNonComparingMultipleDependentSamples = 6,

        scNonCochranQTest = 7,

        /// <summary>
        /// With the gap at 8, Enum.IsDefined(typeof(NonStatistics), 8) is false, while 9 is
        /// defined.
        /// </summary>
        scNonOrdinalDescriptiveStatistics = 9,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        Rankcorrel = scNonCorrelations,
        /// <summary>
        /// Each alias adds no new value, and comparisons use the number. Rankcorrel ==
        /// scNonCorrelations and nonRankCorrelations == scNonCorrelations are both true, since all
        /// three are 2, and nonCochran is 7. Because several names share a value, Enum.ToString or
        /// a debugger may show any of them. For example, (NonStatistics)2 may print as Rankcorrel
        /// rather than scNonCorrelations, so code must not switch on the name string.
        /// </summary>
        nonCochran = scNonCochranQTest,
        nonRankCorrelations = scNonCorrelations,
        /// <summary>
        /// Traced values: sanonStatistics_Friedman is 6, STANONKRUSKALWALLIS is 4 and
        /// nonObservedVsExpected is 1. A switch statement cannot list an alias and its target as
        /// separate cases, because the compiler reports them as duplicate labels.
        /// </summary>
        sanonStatistics_Friedman = scNonComparingMultipleDependentSamples,
        STANONKRUSKALWALLIS = scNonComparingMultipleIndependentSamples,
        nonObservedVsExpected = scNonObservedVsExpectedChisquare,
        /// <summary>
        /// stNonDescriptives is 9. stNonTwoByTwoTable is 0, so an unassigned NonStatistics field
        /// already equals it. STANonTwoGroups is 3.
        /// </summary>
        stNonDescriptives = scNonOrdinalDescriptiveStatistics,
        stNonTwoByTwoTable = scNonTwoByTwoTables,
        STANonTwoGroups = scNonComparingTwoIndependentSamples,
    }

    /// <summary>
    /// This interface has its own Guid, and it must match the server's interface ID for a cast to
    /// succeed. As a dual ComImport interface, its vtable follows declaration order, so members
    /// must not be reordered. DefaultMember points late-bound default access at Name.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2C10A-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Reflection.DefaultMember("Name")]
    public interface NonTwoByTwo : StaAnalysisDialog
    {

        /// <summary>
        /// DispId 0 is DISPID_VALUE, so late-bound default access reads this BSTR name as a managed
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Application and Parent come back as IDispatch pointers wrapped in object, usable only by
        /// late binding or a cast.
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
        /// The `new` modifier hides same-named StaAnalysisDialog members, so calls through this
        /// interface use DispIds 3 and 4 and this interface's slots. OK's int result is returned
        /// exactly as the server gives it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        new int OK();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        new void Cancel();

        /// <summary>
        /// DispIds 5 to 12 are set-only, so managed code cannot read them back. Object arguments
        /// are marshaled as VARIANTs: an int arrives as VT_I4, a string as VT_BSTR and null as
        /// VT_EMPTY. ResultsOption takes a plain int.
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
        /// The four TwoByTwoElement properties are each readable and writable, and each get/put
        /// pair shares one DispId (1610809344, 1610809346, 1610809348 and 1610809350). The values
        /// are plain 32-bit ints. Nothing on the managed side rejects negative or very large
        /// counts, so for example -5 is passed through as-is.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        int TwoByTwoElement11
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809346)]
        int TwoByTwoElement12
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809346)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809346)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809348)]
        int TwoByTwoElement21
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809348)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809348)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1610809350)]
        int TwoByTwoElement22
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809350)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809350)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Summary is read-only and returns an IDispatch-backed object, which needs late binding or
        /// a cast to call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809352)]
        object Summary
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809352)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

    }
}
#pragma warning restore 1591
