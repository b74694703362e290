/*
 * Declares the COM-imported collection of a pie's slices, returned by PieSettings.Slices. It has a
 * writable Count, an integer indexer and COM enumeration. The file also defines the PieType
 * enumeration that PieSettings.Type uses.
 */
namespace SolteNor {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using STATISTICA;

    [ComImport]
    [TypeLibType(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [Guid("C9E2B090-3D45-11D4-9FF4-00C04FA0D540")]
    public interface PieSlices : SolteNor._IObjectPropBase, IEnumerable {

        [DispId(1610743808)]
        STATISTICA._Application Application { [return: MarshalAs(UnmanagedType.Interface)] get;}

        [DispId(1610743809)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get;}

        [DispId(1610743810)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get;}

        [DispId(1610743811)]
        SolteNor.Graph GraphDocument { [return: MarshalAs(UnmanagedType.Interface)] get;}

        /// <summary>
        /// Count has a setter as well as a getter, so the number of slices can be assigned through
        /// this interface.
        /// </summary>
        [DispId(1610809344)]
        int Count {
            get;
            [param: In]
            set;
        }

        /// <summary>
        /// DispId -4 is the standard COM enumerator id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so foreach can walk the slices, and new hides the
        /// inherited IEnumerable method.
        /// </summary>
        [TypeLibFunc(((short)(TypeLibFuncFlags.FRestricted)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// directly.
        /// </summary>
        [DispId(0)]
        SolteNor.PieSlice this[[In] int pos] {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    #region Enumerations
    /// <summary>
    /// PieType is marshaled as an integer, so these numbers must match the server's values.
    /// </summary>
    public enum PieType {
        scgPie2D = 0,
        scgPie3D = 1,
    }
    #endregion
}
