/*
 * Declares a dual COM interface for a read-only list of column names. It offers a count, string
 * items fetched by int index and an enumerator, and the COM object answers each of them through
 * the listed DispIds.
 */
namespace SWLMonitorService
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("86C69005-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType((short) (TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface SVBDataMonitorColumns : IEnumerable
    {
        /// <summary>
        /// This is the default member (DispId 0), and each item comes back as a BSTR marshaled to
        /// string.
        /// </summary>
        [DispId(0)]
        string this[[In] int Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();

        [DispId(0x60020000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
    }
}
