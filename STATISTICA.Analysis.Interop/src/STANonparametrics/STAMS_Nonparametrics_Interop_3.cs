/*
 * Defines NonSpearmanCompute, the int codes for the output layout that
 * NonRankCorrelations.ResultsTableFormat reads and writes. It also defines NonStartup, a
 * COM-imported dual interface whose NonparametricStatistics property takes a NonStatistics value.
 * NonStartup carries the same common dialog members at DispIds 0 to 12 as the other analysis
 * interfaces, and every call is forwarded to the COM object through an InternalCall stub. Warning
 * 1591 is silenced because the public members have no XML comments.
 */
#pragma warning disable 1591

using System;

namespace STANonparametrics
{

    /// <summary>
    /// default(NonSpearmanCompute) is 0, scNonDetailedReport. Unlike the aliases in NonStatistics,
    /// every member here has its own value.
    /// </summary>
    public enum NonSpearmanCompute
    {

        scNonDetailedReport = 0,

        scNonMatrixOfTwoLists = 1,

        scNonSquareMatrix = 2,
        // names used by sta_net_DMModel; values not confirmed by the type library
        CompleteS = 3,
        /// <summary>
        /// The later members continue one value each: CompleteS is 3, nonSpreadsheet 4,
        /// nonSpearmanTable 5 and nonOneVariable 6. Assigning any of them to ResultsTableFormat
        /// sends that int unchanged, with no managed check.
        /// </summary>
        nonSpreadsheet = 4,
        nonSpearmanTable = 5,
        nonOneVariable = 6,
    }

    /// <summary>
    /// The Guid must equal the server's interface ID, or a cast to NonStartup throws
    /// InvalidCastException. Being dual ComImport, the vtable follows declaration order, so member
    /// order must stay as declared.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2C100-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Reflection.DefaultMember("Name")]
    public interface NonStartup : StaAnalysisDialog
    {

        /// <summary>
        /// DispId 0 with DefaultMember makes Name the value late-bound callers get by default. It
        /// is returned as a BSTR marshaled to string.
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
        /// Application and Parent return IDispatch pointers as object, to be used late-bound or
        /// after a cast.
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
        /// The `new` modifier hides same-named StaAnalysisDialog members, so this interface's
        /// DispIds 3 and 4 and vtable slots are used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        new int OK();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        new void Cancel();

        /// <summary>
        /// DispIds 5 to 12 are write-only from C#. Object values travel as VARIANTs, for example an
        /// int as VT_I4 and null as VT_EMPTY.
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
        /// Get and put share DispId 1610809344, the same number NonRankCorrelations and NonTwoByTwo
        /// use for other properties. This causes no clash because DispIds are looked up per
        /// interface. An alias sends the same int as the member it names, so assigning Rankcorrel
        /// writes 2, exactly as scNonCorrelations does.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasName("STANonparametrics.NonStatistics")]
        [System.Runtime.InteropServices.DispId(1610809344)]
        NonStatistics NonparametricStatistics
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            [return: System.Runtime.InteropServices.ComAliasName("STANonparametrics.NonStatistics")]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.ComAliasName("STANonparametrics.NonStatistics")]
            set;
        }

    }
}
#pragma warning restore 1591
