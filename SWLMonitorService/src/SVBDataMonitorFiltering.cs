/*
 * Declares the COM interface of a filtering object that keeps criteria under column names and
 * hands out SVBDataMonitorSequence objects. Callers add or delete SVBDataMonitorCriteria for a
 * column, read a column's ListOfValue through the string indexer, and write the setup to a named
 * file, to a temporary file or through the Content property. Calls bind by vtable position in
 * declaration order, so new members belong at the end.
 */
namespace SWLMonitorService
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("86C69001-F2D2-11D4-9AD8-00B0D0759467"), ComImport, TypeLibType(0x1040)]
    public interface SVBDataMonitorFiltering
    {
        /// <summary>
        /// Each sequence getter takes no argument and returns an interface pointer, so the COM
        /// object alone decides which sequence comes back.
        /// </summary>
        [DispId(0x60020000)]
        SVBDataMonitorSequence NextSequence { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020001)]
        SVBDataMonitorSequence PreviousSequence { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020002)]
        SVBDataMonitorSequence CurrentSequence { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020003)]
        int CountSequence { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] get; }

        /// <summary>
        /// RequiredColumns returns the names as an SVBDataMonitorColumns list, while
        /// CheckRequiredColumns returns only a bool, so a caller that needs the names must read the
        /// list.
        /// </summary>
        [DispId(0x60020004)]
        SVBDataMonitorColumns RequiredColumns { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        bool CheckRequiredColumns();
        /// <summary>
        /// The column name is passed as a BSTR and the criterion as an interface pointer, and
        /// DeleteCriteria takes the same pair.
        /// </summary>
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void AddCriteria([In, MarshalAs(UnmanagedType.BStr)] string ColumnName, [In, MarshalAs(UnmanagedType.Interface)] SVBDataMonitorCriteria Criteria);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteCriteria([In, MarshalAs(UnmanagedType.BStr)] string ColumnName, [In, MarshalAs(UnmanagedType.Interface)] SVBDataMonitorCriteria Criteria);
        /// <summary>
        /// IndexerName exposes the .NET indexer as ListOfValue (accessor get_ListOfValue), while
        /// DispId 0x60020008 keeps the COM binding.
        /// </summary>
        [DispId(0x60020008), IndexerName("ListOfValue")]
        ListOfValue this[[In, MarshalAs(UnmanagedType.BStr)] string ColumnName] { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        void Open([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// Unlike Save, the caller supplies no file name here and receives a BSTR marshaled to
        /// string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall)]
        string SaveToTmpFile();
        [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)]
        void ResetSequence();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)]
        void DeleteAllCriteria();
        /// <summary>
        /// Content is a COM property with a parameter, which C# can express only as a get_/set_
        /// pair marked SpecialName and sharing one DispId. An omitted Format is sent as 0, and the
        /// setter takes Format before the new value because a COM property put passes the value
        /// last.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e), SpecialName]
        object get_Content([In, Optional, MarshalAs(UnmanagedType.Struct), DefaultParameterValue(0)] object Format);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6002000e)]
        void set_Content([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Format, [In, MarshalAs(UnmanagedType.Struct)] object Content);
    }
}
