/*
 * Declares the COM-imported dual interface for a graph's collection of axes, reachable early-bound
 * through the vtable or late-bound by DispId. Besides the common links and style calls, it offers
 * four named axis properties, a count and an enumerator. It also offers three lookups: by a
 * VARIANT key, by an AxisGenScale value and by an integer index. The indexer has DispId 0, so
 * late-bound callers can index the object directly, and GetEnumerator has DispId -4, so foreach
 * works over it.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// Declaration order fixes each member's vtable slot, so nothing may be reordered, inserted or
    /// removed without breaking early-bound calls.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2B041-3D45-11D4-9FF4-00C04FA0D540")]
    public interface Axes : _AxesBase
    {
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        bool IsCustomized();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void ActivateStyle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void DefaultStyle();

        /// <summary>
        /// inStyle crosses as a VARIANT and is optional, so C# callers may omit it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void CopyToStyle([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object inStyle);

        [DispId(1610743816)]
        GraphObject ParentGraph
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809344)]
        AxesStyle Style
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Count is read-only, and this interface declares no members that add or remove axes.
        /// </summary>
        [DispId(1610809346)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and FRestricted marks the member so macro languages are
        /// not meant to call it directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [DispId(1610809348)]
        Axis XAxis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809349)]
        Axis YAxis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809350)]
        Axis ZAxis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809351)]
        Axis VAxis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809351)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// axid crosses as a VARIANT, so the key can be of more than one type; get_AxisExists takes
        /// the same kind of key.
        /// </summary>
        [DispId(0)]
        Axis this[[In] [MarshalAs(UnmanagedType.Struct)] object axid]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// These get_ methods with SpecialName are the getters of parameterized COM properties,
        /// which C# cannot declare by name, so C# code calls them as methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874881)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        Axis get_Axis([In] AxisGenScale scale);

        /// <summary>
        /// index is passed as a plain int, and this declaration does no range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874882)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        Axis get_AxisByIndex([In] int index);

        /// <summary>
        /// Takes the same VARIANT key as the indexer and returns a bool marshaled as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874883)]
        [SpecialName]
        bool get_AxisExists([In] [MarshalAs(UnmanagedType.Struct)] object axid);
    }
}
