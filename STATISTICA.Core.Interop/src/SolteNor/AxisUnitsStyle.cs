/*
 * Describes the COM style object that holds reusable axis-units settings, kept apart from the
 * AxisUnits element that uses a style of this type. The _IGStyle members come first. After them
 * come a copy method typed to this interface and the tick-mark and grid-line sub-styles, each of
 * which is read or replaced as a whole interface pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    [Guid("C9E2B039-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AxisUnitsStyle : _IGStyle
    {
        [DispId(1610743808)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)][return: MarshalAs(UnmanagedType.Interface)]get; }
        [DispId(1610743809)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743809)][return: MarshalAs(UnmanagedType.IDispatch)]get; }
        /// <summary>
        /// Unlike on the element interfaces, the name is writable here, and the string crosses as a
        /// BSTR in both directions.
        /// </summary>
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743810)][return: MarshalAs(UnmanagedType.BStr)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743810)][param: In][param: MarshalAs(UnmanagedType.BStr)]set; }
        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743812)][return: MarshalAs(UnmanagedType.Interface)]get; }
        /// <summary>
        /// Type carries no MarshalAs, so the GraphicsStyleType enum crosses as its underlying
        /// integer value.
        /// </summary>
        [DispId(1610743813)]
        GraphicsStyleType Type { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743813)]get; }
        /// <summary>
        /// A bool return on a COM interface is marshaled as a VARIANT_BOOL by default, so the
        /// result reflects what the native Clear reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool Clear();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface)][In]AxisUnitsStyle Style);
        [DispId(1610809345)]
        TickMarkStyle TickMark { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809345)][return: MarshalAs(UnmanagedType.Interface)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809345)][param: In][param: MarshalAs(UnmanagedType.Interface)]set; }
        [DispId(1610809347)]
        LineStyle GridLine { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809347)][return: MarshalAs(UnmanagedType.Interface)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809347)][param: In][param: MarshalAs(UnmanagedType.Interface)]set; }
    }
}
