/*
 * Declares a dual COM collection interface over Icon objects. It supports lookups by index, name
 * or ID, and adding, removing and refreshing icons. Enumeration goes through GetEnumerator, whose
 * COM enumerator a custom marshaler wraps as a .NET IEnumerator so that foreach works over the
 * collection.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TalreRix
{
    [ComImport, Guid("86C68CCC-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Icons : IEnumerable
    {
        [DispId(1610743808)]
        int Count
        {
            [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard IDispatch ID for a collection's enumerator, and FRestricted
        /// marks it restricted in the type library. The new modifier hides
        /// IEnumerable.GetEnumerator so that callers get the marshalled COM enumerator.
        /// </summary>
        [
            DispId(-4),
            TypeLibFunc(TypeLibFuncFlags.FRestricted),
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// The indexer takes Index as a VARIANT, so callers may pass any value interop can convert.
        /// Which values select an icon is decided by the server.
        /// </summary>
        [DispId(0)]
        Icon this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// SpecialName get_ methods are parameterized property getters that C# cannot declare as
        /// named properties, so they appear as plain methods that take the key as an argument.
        /// </summary>
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Icon get_ItemByID([In] int ID);

        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Icon Add([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        bool get_HasName([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Icon AddEx([In, MarshalAs(UnmanagedType.Interface)] IconCreateInfo CreateInfo);

        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveEx([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, MarshalAs(UnmanagedType.Interface)] RemoveInfo RemoveInfo);

        [DispId(1610743817), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Icon get_Item2([In, MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(1610743819), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Icon get_ItemByID2([In] int ID);
    }
}
