/*
 * Gives the 3D counterpart of Fits2D, with an indexer returning Fit3D and an Add that returns one.
 * As in Fits2D, every Fits member is redeclared first, in the same order and with the same
 * DispIds, so the vtable slots line up. Only the last two members differ.
 */
namespace SolteNor
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C9E2B07B-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Fits3D : Fits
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
        /// <summary>
        /// Keeps the VARIANT index of Fits even though the indexer below takes an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object index);
        /// <summary>
        /// Unlike Fits2D, the index is a plain int rather than a VARIANT. Its default of 1 is
        /// stored in metadata for callers that honor it, but a C# element access must still supply
        /// the argument. DispId 0 makes this the default member for late-bound callers.
        /// </summary>
        [DispId(0)]
        Fit3D this[[In] int index = 1] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Shares the DispId of Fits2D.Add, so late-bound code calling Add works on either
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874881)] [return: MarshalAs(UnmanagedType.Interface)]
        Fit3D Add();
    }
}
