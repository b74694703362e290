/*
 * Declares a native COM table that stores strings or VARIANT data. AddString and AddData return a
 * VARIANT, and GetString and GetData take a VARIANT marker and return a BSTR or a VARIANT.
 * IsMarker tests a VARIANT, and MarkerSize is read-only.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
    /// <summary>
    /// Defines the IDL method definitions for the automation object "StringTable".
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A09B-3D45-11D4-9FF4-00C04FA0D540")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public interface IStringTable
    {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AddString([In, MarshalAs(UnmanagedType.BStr)] string String);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetString([In, MarshalAs(UnmanagedType.Struct)] object Marker);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AddData([In, MarshalAs(UnmanagedType.Struct)] object Data);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetData([In, MarshalAs(UnmanagedType.Struct)] object Marker);
        /// <summary>
        /// Each ref byte passes the address of a single byte. A caller therefore passes the first
        /// element of a buffer, such as ref data[0], with the following int as its byte count.
        /// pMarker is In/Out, so the native side can write back into the caller's buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void AddData2([In] ref byte pData, [In] int cbData, [In, Out] ref byte pMarker, [In] int cbMarkerSize);
        [DispId(1610743813)]
        int MarkerSize { [DispId(1610743813)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool IsMarker([In, MarshalAs(UnmanagedType.Struct)] object Data);
    }
}
