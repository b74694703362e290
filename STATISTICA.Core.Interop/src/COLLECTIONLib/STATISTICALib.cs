/*
 * Declares the managed view of a native COM collection library: an enumerator coclass, a
 * collection coclass and the dual interface that the collection exposes. No member has a managed
 * body. Class members are extern InternalCall stubs, and interface members map to COM slots, so
 * each call goes to the underlying COM object. Enumeration crosses the boundary through
 * EnumeratorToEnumVariantMarshaler, which turns the native IEnumVARIANT into a .NET IEnumerator so
 * foreach works on a collection.
 */
namespace COLLECTIONLib
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creatable but hidden enumerator coclass. With ClassInterfaceType.None no class interface is
    /// generated, so callers reach it only through IEnumVARIANT or CXEnumVARIANT.
    /// </summary>
    [ComImport, Guid("4DEDF580-9B98-47E8-9885-55DF86782827"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class CXEnumVARIANTClass : stdole.IEnumVARIANT, CXEnumVARIANT
    {
        /// <summary>
        /// Clone returns a copy of the enumerator, and the custom marshaler wraps the native result
        /// as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out IEnumerator ppenum);
        /// <summary>
        /// Next requests celt items. rgvar is a single object marshaled as one VARIANT, and
        /// pceltFetched reports how many items were actually written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In] uint celt, [In, MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);
        /// <summary>
        /// Reset moves back to the first item, and Skip advances by celt items without fetching
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);
    }

    /// <summary>
    /// Creatable collection coclass whose DispIds match those of IXCollection. Late-bound callers
    /// resolve members by these numbers rather than by name.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("873026A8-3AB3-11D5-A6D4-000000000000"), ClassInterface(ClassInterfaceType.None)]
    public class CollectionClass : IXCollection, Collection, IEnumerable
    {
        /// <summary>
        /// Item and the optional Key both travel as VARIANTs. Optional lets a caller omit Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Struct)] object Item, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Key);
        /// <summary>
        /// DispId -4 is the standard new-enumerator id that late-bound For Each looks up, and
        /// FRestricted hides the member from object browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// IndexOrKey is marshaled as a VARIANT, so the value's runtime type reaches the native
        /// side along with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object IndexOrKey);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// set_Item and get_Item share DispId 0, the default member, which makes them the put and
        /// get halves of an Item property that callers can invoke without naming it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        public virtual extern void set_Item([In, MarshalAs(UnmanagedType.Struct)] object Key, [In, MarshalAs(UnmanagedType.Struct)] object ppItem);
        /// <summary>
        /// The XItem result comes back as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern XItem get_Item([In, MarshalAs(UnmanagedType.Struct)] object Key);
        /// <summary>
        /// Read-only property under DispId 3.
        /// </summary>
        [DispId(3)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        // Called by stat.exe; its DispId is not confirmed.
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern bool get_Exists([In, MarshalAs(UnmanagedType.Struct)] object Key);
    }

    /// <summary>
    /// Dual interface, so calls go either through IDispatch by DispId or straight through the
    /// vtable. Vtable slots follow declaration order, so reordering or inserting members here would
    /// send early-bound calls to the wrong native function. FNonExtensible fixes the dispatch
    /// member set.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("873026A7-3AB3-11D5-A6D4-000000000000")]
    public interface IXCollection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        void set_Item([In, MarshalAs(UnmanagedType.Struct)] object Key, [In, MarshalAs(UnmanagedType.Struct)] object ppItem);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        XItem get_Item([In, MarshalAs(UnmanagedType.Struct)] object Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object Item, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object IndexOrKey);
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator so this slot carries the custom
        /// marshaler, while foreach still sees an IEnumerable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void RemoveAll();
        [DispId(3)]
        int Count { [DispId(3)] get; }
        // Called by stat.exe; its DispId is not confirmed.
        [DispId(5)]
        bool get_Exists([In, MarshalAs(UnmanagedType.Struct)] object Key);
    }
}
