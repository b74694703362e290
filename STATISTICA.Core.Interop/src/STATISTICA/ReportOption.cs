/*
 * Imports the application's report settings object from COM and declares two enums used when
 * printing report items. Each property is a get/put pair forwarded by the runtime to the COM
 * object, so a value set here is read back through that same object. Both enums are implicitly
 * numbered from 0 and those integers are what cross the COM boundary, so adding or reordering enum
 * members changes the values the application receives. Interface members must keep their declared
 * order, because the dual interface's vtable follows it.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C9E2A026-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface ReportOption
    {
        /// <summary>
        /// Application and Parent are both typed as _Application, so these options hang directly
        /// off the application object rather than off a report.
        /// </summary>
        [DispId(0x60020000)]
        _Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x60020001)]
        _Application Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x60020002)]
        bool DisplayObjectTree
        {
            [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// bool members of a COM interface cross as VARIANT_BOOL by default, so no MarshalAs is
        /// needed for true and false to reach the application correctly.
        /// </summary>
        [DispId(0x60020004)]
        bool UseRTFFileFormat
        {
            [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(0x60020006)]
        bool SpreadsheetPrintWarning
        {
            [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Stored as the integer of ReportPrintSpreadsheetType: 0 for scPrintObject and 1 for
        /// scFullSized.
        /// </summary>
        [DispId(0x60020008)]
        ReportPrintSpreadsheetType SpreadsheetPrint
        {
            [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(0x6002000a)]
        ReportExportHTMLImageType ExportImage
        {
            [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// These sizes cross as plain 32-bit signed ints; the interface applies no range check, so
        /// any validation of a width or height happens on the COM side.
        /// </summary>
        [DispId(0x6002000c)]
        int DefaultSpreadsheetWidth
        {
            [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(0x6002000e)]
        int DefaultSpreadsheetHeight
        {
            [DispId(0x6002000e), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6002000e), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(0x60020010)]
        int DefaultGraphWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
            [param: In]
            set;
        }

        [DispId(0x60020012)]
        int DefaultGraphHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)]
            [param: In]
            set;
        }

        [DispId(0x60020014)]
        ReportAddType Add
        {
            [DispId(0x60020014), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x60020014), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Strings cross as BSTRs: on set the runtime allocates a BSTR for the call, and on get it
        /// turns the returned BSTR into a .NET string and frees it.
        /// </summary>
        [DispId(0x60020016)]
        string FontName
        {
            [DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x60020018)]
        int FontSize
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)]
            [param: In]
            set;
        }

        /// <summary>
        /// ReportLocking and the two stamp strings below are separate properties, and nothing in
        /// this interface ties them together; any link between the flag and the stamps lives in the
        /// application.
        /// </summary>
        [DispId(0x6002001a)]
        bool ReportLocking
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001a)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001a)]
            [param: In]
            set;
        }

        [DispId(0x6002001c)]
        string LockingCreationStamp
        {
            [DispId(0x6002001c), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x6002001c), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x6002001e)]
        string LockingTimeStamp
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001e)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001e)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Values are implicit: scReportObjectPrintModeAuto is 0, scReportObjectPrintModeObject 1 and
    /// scReportObjectPrintModePages 2, and these are the integers ReportObject.PrintMode exchanges
    /// with COM.
    /// </summary>
    public enum ReportObjectPrintMode
    {
        scReportObjectPrintModeAuto,
        scReportObjectPrintModeObject,
        scReportObjectPrintModePages
    }

    public enum ReportPrintSpreadsheetType
    {
        scPrintObject,
        scFullSized
    }
}
