/*
 * Declares the COM-imported dual interface used to read and configure the results side of the
 * joining cluster analysis. It returns result objects such as the distance matrix, tree plots,
 * amalgamation schedule and cluster membership as late-bound IDispatch references, and it sets
 * result-selection and display options. No member has a managed body: each call goes through the
 * runtime's COM interop to the native object, so the interface holds no state of its own. Because
 * it is dual, a call can bind through the vtable in declaration order or through IDispatch by each
 * member's DispId.
 */
#pragma warning disable 1591

namespace STACluster
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CluJoiningResults Interface
    /// </summary>
    [ComImport, DefaultMember("Name"), Guid("C9E2C04E-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface CluJoiningResults : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the COM default-value dispatch ID, and together with DefaultMember("Name")
        /// it makes Name the default member for late-bound callers.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The native object comes back as a plain object holding an IDispatch wrapper, so callers
        /// must cast it to a known interface or use late binding to go further.
        /// </summary>
        [DispId(1)]
        object Application
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        object Parent
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The int result is passed back as the native method returns it; this interface gives no
        /// meaning to its values.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// Write-only: there is no getter, so the value cannot be read back through this interface.
        /// MarshalAs(Struct) passes the object as a VARIANT, so any value COM can wrap in a VARIANT
        /// is accepted.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Struct), In]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Struct), In]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Struct), In]
            set;
        }

        /// <summary>
        /// A plain int needs no MarshalAs because it maps directly to a 32-bit COM integer.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Struct), In]
            set;
        }

        /// <summary>
        /// The string is sent as a BSTR; a null string is marshaled as a null BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr), In]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Struct), In]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Struct), In]
            set;
        }

        /// <summary>
        /// The members from here on are specific to this interface, in contrast to the block with
        /// DispIds 0 to 12 that repeats on the specifications interface.
        /// </summary>
        [DispId(0x60020000)]
        object DistanceMatrix
        {
            [DispId(0x60020000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(0x60020001)]
        object DescriptiveStatistics
        {
            [DispId(0x60020001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The accessor attributes are listed in a different order than on the neighbouring
        /// members, but attribute order has no effect on marshaling or dispatch.
        /// </summary>
        [DispId(0x60020002)]
        object SaveDistanceMatrix
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(0x60020002)]
            get;
        }

        [DispId(0x60020003)]
        object HorizontalHierarchicalTreePlot
        {
            [DispId(0x60020003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(0x60020004)]
        object VerticalIciclePlot
        {
            [DispId(0x60020004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The getter and setter share one DispId; a late-bound caller chooses between them by the
        /// invoke kind, property get or property put.
        /// </summary>
        [DispId(0x60020005)]
        int RectangularBranches
        {
            [DispId(0x60020005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60020005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(0x60020007)]
        int ScaleTreeToDlinkDmax100
        {
            [DispId(0x60020007)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60020007)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(0x60020009)]
        object AmalgamationSchedule
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(0x60020009)]
            get;
        }

        [DispId(0x6002000a)]
        object PlotOfAmalgamationSchedule
        {
            [DispId(0x6002000a)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// A double setter with no getter, so the value set here cannot be read back through this
        /// interface.
        /// </summary>
        [DispId(0x6002000b)]
        double LinkageDistance
        {
            [DispId(0x6002000b)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(0x6002000c)]
        object ClusterMembership
        {
            [DispId(0x6002000c)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(0x6002000d)]
        string SaveInputsToClusterMembership
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(0x6002000d)]
            set;
        }

        /// <summary>
        /// In COM interfaces a bool parameter is marshaled as VARIANT_BOOL by default, since no
        /// MarshalAs overrides it.
        /// </summary>
        [DispId(0x6002000e)]
        bool SortClusterMembership
        {
            [DispId(0x6002000e)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(0x6002000f)]
        bool DisplayLinkageDistanceOnTreeGraph
        {
            // TypeLibFunc(FHidden) marks the setter as hidden in type-library browsers, but it can
            // still be called normally.
            [DispId(0x6002000f)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            set;
        }

    }

}
