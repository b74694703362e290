/*
 * Declares the COM dual interface of the k-means results dialog, so managed code can drive it
 * through the runtime's COM interop. Every member is InternalCall and carries a DispId. Calls go
 * either through the vtable or late-bound through IDispatch. Settings go in through write-only
 * setters that marshal their value as a VARIANT. The analysis outputs come back from get-only
 * properties as IDispatch objects.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using STATISTICA;

namespace STACluster
{
    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM interface identity. If the
    /// Guid changes, the QueryInterface call behind a cast fails, and the cast throws
    /// InvalidCastException.
    /// </summary>
    [ComImport]
    [Guid("C9E2C050-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name")]
    public interface CluKMeansResults : StaAnalysisDialog
    {
        /// <summary>
        /// Name, Application and Parent are redeclared with new because COM interop does not put
        /// inherited interface members into this interface's vtable. They must stay first and in
        /// this order. DispId 0 is the standard DISPID_VALUE, which matches DefaultMember("Name").
        /// </summary>
        [DispId(0)]
        new string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1)]
        new object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(2)]
        new object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// OK and Cancel take DispIds 3 and 4 and follow the three redeclared properties, keeping
        /// the same slot order as the base dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        /// <summary>
        /// The Results* members from DispId 5 to 12 have only a setter, so reading them from C#
        /// does not compile. MarshalAs Struct sends each value as a VARIANT, so the managed side
        /// accepts any object and does no type checking.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(6)]
        object ResultsSelectionOption
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(7)]
        object ResultsVariables
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// ResultsOption is the one Results* setter that takes a plain 32-bit int with no
        /// MarshalAs, instead of a VARIANT.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(9)]
        object ResultsCodes
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// The file name is marshaled as a BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(11)]
        object ResultsValues
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(12)]
        object ResultsOutputFields
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// The six result getters hand back objects marshaled as IDispatch, so callers reach their
        /// members late-bound, for example through dynamic. Their order after DispId 12 fixes their
        /// vtable slots.
        /// </summary>
        [DispId(1610809344)]
        object AnalysisOfVariance
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
            get;
        }
        [DispId(1610809345)]
        object ClusterMeansEuclideanDistances
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809346)]
        object PlotOfMeans
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(1610809347)]
        object DescriptiveStatisticsForEachCluster
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809348)]
        object MembersOfEachClusterDistances
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(1610809349)]
        object ClassificationsAndDistances
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
}
