/*
 * Declares a dual COM collection interface over station names held as strings. It offers a count,
 * enumeration, indexed reads, add, remove, remove-all and a membership test. Strings cross as
 * BSTR, and a custom marshaler wraps the COM enumerator returned by GetEnumerator as a .NET
 * IEnumerator.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TalreRix
{
    [ComImport, Guid("86C68C9B-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface InputStations : IEnumerable
    {
        [DispId(1610743808)]
        int Count
        {
            [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [
            DispId(-4),
            MethodImpl(MethodImplOptions.InternalCall),
            TypeLibFunc(TypeLibFuncFlags.FRestricted)
        ]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Unlike Remove, which takes a VARIANT, the indexer takes a plain int, so reads go by
        /// position only.
        /// </summary>
        [DispId(0)]
        string this[[In] int Index]
        {
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string StatioName);

        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();

        /// <summary>
        /// get_Contain is a parameterized property getter exposed as a method because C# cannot
        /// declare it as a named property. It takes a name as a BSTR and returns a bool.
        /// </summary>
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        bool get_Contain([In, MarshalAs(UnmanagedType.BStr)] string StatioName);
    }
}
