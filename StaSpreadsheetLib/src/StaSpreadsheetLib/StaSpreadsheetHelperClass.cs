/*
 * Exposes a creatable COM class through a runtime-callable wrapper. Calls to SortMultiple are not
 * run as managed code; the runtime forwards them to the COM object whose class identifier is given
 * by the Guid attribute.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace StaSpreadsheetLib
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E7AC04D0-2F8D-444A-A7F7-CE626BCE31C9")]
    [TypeLibType(2)]
    public class StaSpreadsheetHelperClass : IStaSpreadsheetHelper, StaSpreadsheetHelper
    {
        /// <summary>
        /// Every argument crosses as a VARIANT. SortOrders and CompareTypes may be left out, and
        /// resultCodes comes back as an out VARIANT.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SortMultiple([In] [MarshalAs(UnmanagedType.Struct)] object Spreadsheets, [In] [MarshalAs(UnmanagedType.Struct)] object Variables, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object SortOrders, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object CompareTypes, [Optional] [MarshalAs(UnmanagedType.Struct)] out object resultCodes);
    }
}
