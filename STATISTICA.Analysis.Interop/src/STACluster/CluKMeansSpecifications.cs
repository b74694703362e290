/*
 * Declares the COM dual interface of the k-means specifications dialog, whose options managed code
 * reads and writes through interop. It repeats the inherited dialog members and the same
 * write-only Results* setters as the results interface. It then adds read-write options: a
 * variable selection split into separate get and set methods, a CluCaseOrVariable choice and a run
 * of int settings. Member order fixes the vtable slots, which early-bound calls depend on, while
 * late-bound calls go only by DispId.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using STATISTICA;

namespace STACluster
{
    /// <summary>
    /// The type derives from StaAnalysisDialog, yet the base members below are declared again,
    /// because only members declared in this interface form its COM vtable.
    /// </summary>
    [ComImport]
    [Guid("C9E2C04F-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name")]
    public interface CluKMeansSpecifications : StaAnalysisDialog
    {
        /// <summary>
        /// With DefaultMember("Name") and DispId 0, a late-bound read of the object's default value
        /// returns Name.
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

        /// <summary>
        /// OK and Cancel sit at DispIds 3 and 4, directly after the redeclared properties, as in
        /// the other dialog interfaces.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        int OK();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();

        /// <summary>
        /// As in the results interface, these Results* members are setters only. MarshalAs Struct
        /// passes each object as a VARIANT.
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
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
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
        /// ResultsOption is passed as a plain int rather than a VARIANT.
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
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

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
        /// Variables is split into get_Variables and set_Variables marked SpecialName because a C#
        /// property needs one type for both accessors. Here the getter returns a BSTR string while
        /// the setter takes a VARIANT object. Both carry DispId 1610809344, so late-bound callers
        /// see a single property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        string get_Variables();

        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void set_Variables([MarshalAs(UnmanagedType.Struct), In] object pVal);

        /// <summary>
        /// CasesOrVariables reads and writes a CluCaseOrVariable value. ComAliasName records the
        /// type-library alias name for that type on both the property and its accessors.
        /// </summary>
        [DispId(1610809346), ComAliasName("STACluster.CluCaseOrVariable")]
        CluCaseOrVariable CasesOrVariables
        {
            [DispId(1610809346)]
            [return: ComAliasName("STACluster.CluCaseOrVariable")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
            [param: In, ComAliasName("STACluster.CluCaseOrVariable")]
            set;
        }

        /// <summary>
        /// NumberOfClusters and the int options after it are read-write 32-bit ints passed by value
        /// with no conversion. The interface sets no range, so the managed side passes zero,
        /// negative or very large values through unchanged.
        /// </summary>
        [DispId(1610809348)]
        int NumberOfClusters
        {
            [DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
            [param: In]
            set;
        }

        [DispId(1610809350)]
        int NumberOfIterations
        {
            [DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [DispId(1610809350)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// CasewiseDeletionOfMD and MeanSubstitutionOfMD are separate int properties, and nothing
        /// in this interface prevents both from being set at once.
        /// </summary>
        [DispId(1610809352)]
        int CasewiseDeletionOfMD
        {
            [DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
            [param: In]
            set;
        }

        [DispId(1610809354)]
        int MeanSubstitutionOfMD
        {
            [DispId(1610809354), MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
            [param: In]
            set;
        }

        [DispId(1610809356)]
        int MaximizeInitialDistances
        {
            [DispId(1610809356)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
            [param: In]
            set;
        }

        [DispId(1610809358)]
        int ConstantIntervals
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
            [param: In]
            set;
        }

        [DispId(1610809360)]
        int FirstNObservations
        {
            [DispId(1610809360)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
            [param: In]
            set;
        }

        /// <summary>
        /// The declaration order, ending with BatchProcessingAndPrinting, must match the COM
        /// object's vtable. Inserting or reordering members shifts every later slot and misroutes
        /// early-bound calls.
        /// </summary>
        [DispId(1610809362)]
        int BatchProcessingAndPrinting
        {
            [DispId(1610809362)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
            [param: In]
            set;
        }
    }
}
