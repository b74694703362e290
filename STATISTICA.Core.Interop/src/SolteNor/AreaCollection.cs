/*
 * Declares the dual COM interface for a graph's collection of areas. It repeats, with the same
 * signatures and DispIds, the element members that Area declares first, then adds a
 * collection-level style, a count, enumeration and positional access. A foreach over it goes
 * through the DispId -4 enumerator, while this[pos] fetches one Area directly. All members are
 * read-only except Style, and every value comes from the COM server on each access.
 */
namespace SolteNor
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using Microsoft.Win32;
    using STATISTICA;

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2B061-3D45-11D4-9FF4-00C04FA0D540")]
    public interface AreaCollection : _IObjectElement, IEnumerable
    {
        /// <summary>
        /// These members are redeclared here because a ComImport interface's vtable contains only
        /// its own declarations, in order; removing or moving any of them shifts every later slot.
        /// </summary>
        [DispId(0x60020000)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020002)]
        string Name { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void DefaultStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void CopyToStyle([Optional, MarshalAs(UnmanagedType.Struct), In] object inStyle);
        [DispId(0x60020008)]
        GraphObject ParentGraph { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Style here is an AreaCollectionStyle rather than an AreaStyle, though it uses the same
        /// DispId 0x60030000 as Area's Style.
        /// </summary>
        [DispId(0x60030000)]
        AreaCollectionStyle Style { [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60030002)]
        int Count { [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// DispId -4 marks the standard new-enum member. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and new hides IEnumerable.GetEnumerator so foreach binds
        /// here. FRestricted keeps the member out of scripting views.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// directly, and IndexerName exposes the indexer as Item; pos is passed unchecked, so its
        /// valid base and range are decided by the server.
        /// </summary>
        [DispId(0), IndexerName("Item")]
        Area this[[In] int pos] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
