/*
 * Declares a dual COM interface for a collection of SVBDataMonitorCriteria objects belonging to
 * one column. The runtime forwards every member to the COM object, so the DispIds and the member
 * order must match the server. Items are read by int index, added as interface pointers, and
 * removed by index or all at once; foreach works through the enumerator member.
 */
namespace SWLMonitorService
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("86C69006-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType((short) (TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface SVBDataMonitorColumnCriteriaList : IEnumerable
    {
        /// <summary>
        /// DispId 0 is the default member, so late-bound callers that index the object directly
        /// reach this getter.
        /// </summary>
        [DispId(0)]
        SVBDataMonitorCriteria this[[In] int Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DispId -4 marks the standard enumerator member, and the custom marshaler turns the
        /// returned IEnumVARIANT into a .NET IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();

        [DispId(0x60020000)]
        string ColumnName { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60020001)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] get; }

        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] SVBDataMonitorCriteria Criteria);
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int Index);
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }
}
