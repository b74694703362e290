/*
 * Declares a COM-imported dual interface, identified by its GUID, through which managed code calls
 * SortMultiple on a spreadsheet helper object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace StaSpreadsheetLib
{
    [ComImport]
    [Guid("D51BF542-B4A7-43BF-8D9D-C09BED757A8E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IStaSpreadsheetHelper
    {
        /// <summary>
        /// The runtime routes this call to the COM object. Every argument is passed as a VARIANT,
        /// the last three are optional, and result codes return through the out VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        void SortMultiple([In][MarshalAs(UnmanagedType.Struct)] object Spreadsheets, [In][MarshalAs(UnmanagedType.Struct)] object Variables, [MarshalAs(UnmanagedType.Struct)][In][Optional] object SortOrders, [In][MarshalAs(UnmanagedType.Struct)][Optional] object CompareTypes, [MarshalAs(UnmanagedType.Struct)][Optional] out object resultCodes);
    }
}
