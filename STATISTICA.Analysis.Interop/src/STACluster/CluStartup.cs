/*
 * Declares the COM dual interface of the cluster analysis startup dialog. Like the k-means
 * interfaces, it repeats the inherited dialog members and the write-only Results* setters. It then
 * adds one read-write ClusterMethod property typed by the CluMethod enum, whose values include
 * joining, k-means and two-way joining. The order of the declarations fixes the vtable slots,
 * while late-bound callers rely only on the DispIds.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using STATISTICA;

namespace STACluster
{
    /// <summary>
    /// The Guid is this interface's COM identity. Casting a dialog object to CluStartup succeeds
    /// only if that object answers QueryInterface for this Guid.
    /// </summary>
    [ComImport]
    [Guid("C9E2C04C-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name")]
    public interface CluStartup : StaAnalysisDialog
    {
        /// <summary>
        /// The base members are redeclared with new, in base order, because interop builds this
        /// vtable only from members declared here.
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
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            get;
        }

        [DispId(2)]
        new object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();

        /// <summary>
        /// The Results* setters use DispIds 5 to 12, the same as in the two k-means interfaces.
        /// Each object value is passed as a VARIANT, and there is no getter.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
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
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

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

        [DispId(10)]
        string ResultsSaveFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// ClusterMethod carries the enum's underlying int. Setting CluMethod.kCluJoin stores 0,
        /// the same value as scCluJoining, and reading it back yields 0. Which of the equal names
        /// ToString then shows is not defined.
        /// </summary>
        [ComAliasName("STACluster.CluMethod")]
        [DispId(1610809344)]
        CluMethod ClusterMethod
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
            [return: ComAliasName("STACluster.CluMethod")]
            get;

            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
            [param: In, ComAliasName("STACluster.CluMethod")]
            set;
        }
    }
}
