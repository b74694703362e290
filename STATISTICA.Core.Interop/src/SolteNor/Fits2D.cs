/*
 * Adds 2D access to the fit collection: an indexer returning Fit2D and an Add that returns one.
 * The members inherited from Fits are declared again, in the same order and with the same DispIds,
 * because the runtime builds a ComImport interface's vtable only from its own member list.
 * Dropping or reordering them would shift the slots of the indexer and Add and route calls to the
 * wrong COM method.
 */
namespace SolteNor
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C9E2B07A-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Fits2D : Fits
    {
        [DispId(1610743808)]
        STATISTICA._Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743809)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743810)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743811)]
        Graph GraphDocument { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsCustomized();
        [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateStyle();
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        void DefaultStyle();
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct), Optional, In] object inStyle);

        [DispId(1610743816)]
        GraphObject ParentGraph { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809344)]
        FunctionsStyle Style { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        int Count { [DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object index);
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// directly. The index is marshalled as a VARIANT, which leaves its meaning to the COM
        /// object.
        /// </summary>
        [DispId(0)]
        Fit2D this[[MarshalAs(UnmanagedType.Struct), In] object index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Takes no arguments and returns a Fit2D interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874881)] [return: MarshalAs(UnmanagedType.Interface)]
        Fit2D Add();
    }
}
