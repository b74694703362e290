/*
 * Declares a dual COM interface for one sequence. It exposes the sequence's name, its columns as
 * SVBDataMonitorColumns, and a SVBDataMonitorColumnCriteriaList for each column, reached through a
 * string indexer.
 */
namespace SWLMonitorService
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("86C69002-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType((short) (TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface SVBDataMonitorSequence
    {
        [DispId(0x60020000)]
        string Name { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60020001)]
        SVBDataMonitorColumns Columns { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// IndexerName exposes this indexer to .NET as ColumnCriteriaList, and the column name
        /// travels to the COM object as a BSTR.
        /// </summary>
        [IndexerName("ColumnCriteriaList"), DispId(0x60020002)]
        SVBDataMonitorColumnCriteriaList this[[MarshalAs(UnmanagedType.BStr), In] string ColumnName] { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
