/*
 * Declares the managed view of a native COM collection of name/value pairs, so .NET code calls it
 * through a runtime-callable wrapper and no logic runs here. Add takes a BSTR name and a VARIANT
 * value, and Remove, Exists and Lookup take a VARIANT index. Lookup returns whether the entry
 * exists and writes its value through the out parameter. The interface is ComImport with no
 * InterfaceType, so it is treated as dual, and early-bound calls use the declared member order as
 * vtable slots.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace STATISTICA
{
    /// <summary>
    /// Defines the IDL method definitions for the automation object "NamedProperties".
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A07D-3D45-11D4-9FF4-00C04FA0D540")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public interface INamedProperties : IEnumerable
    {

        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator, which lets foreach walk the collection. The new modifier
        /// hides the inherited IEnumerable member so foreach takes this path.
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
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool Exists([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        bool Lookup([In, MarshalAs(UnmanagedType.Struct)] object Index, [Out, MarshalAs(UnmanagedType.Struct)] out object Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        void CopyTo([In, MarshalAs(UnmanagedType.Interface)] NamedProperties p);

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic get_Count();
    }
}
