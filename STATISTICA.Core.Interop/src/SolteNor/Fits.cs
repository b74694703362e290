/*
 * Describes the base COM collection of fits on a graph: a count, removal by index, enumeration,
 * and a FunctionsStyle for the collection. Fits2D and Fits3D extend it with typed indexers and
 * Add. Each of them redeclares these members in the same order, because a ComImport interface's
 * vtable is built only from its own declarations.
 */
namespace SolteNor
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C9E2B079-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Fits : _IObjectElement, IEnumerable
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
        /// <summary>
        /// [Optional] lets callers omit the VARIANT argument; C# then passes Type.Missing in its
        /// place.
        /// </summary>
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct), In, Optional] object inStyle);

        [DispId(1610743816)]
        GraphObject ParentGraph { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Readable and writable through one DispId, as a COM property get and put pair.
        /// </summary>
        [DispId(1610809344)]
        FunctionsStyle Style { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        int Count { [DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DispId -4 is the standard new-enum id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, so foreach works on the collection.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// The index travels as a VARIANT, so the COM object decides how to interpret the value
        /// passed.
        /// </summary>
        [DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object index);
    }
}
