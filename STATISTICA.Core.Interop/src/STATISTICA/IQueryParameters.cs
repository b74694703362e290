/*
 * Gives query parameters the same collection shape as the named-property interface. Entries are
 * added with a BSTR name, a VARIANT value and two integer codes, and can be enumerated, removed,
 * tested or copied into another QueryParameters object. Existence is read through get_Exists, a
 * parameterized property getter, rather than a plain method.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
    /// <summary>
    /// Defines the IDL method definitions for the automation object "QueryParameters".
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A0AA-3D45-11D4-9FF4-00C04FA0D540")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public interface IQueryParameters : IEnumerable
    {

        /// <summary>
        /// DispId -4 together with the enumerator marshaler lets foreach iterate the native
        /// collection directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void RemoveAll();
        /// <summary>
        /// Type and Direction are plain 32-bit integers passed through unchanged, and no managed
        /// enumeration limits their values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Value, [In] int Type, [In] int Direction);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool get_Exists([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void CopyTo([In, MarshalAs(UnmanagedType.Interface)] QueryParameters p);
    }
}
