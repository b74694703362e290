/*
 * Declares the COM style that stores reusable bagplot-type settings. Beyond the _IGStyle members
 * it adds only a CopyFrom typed to this interface, so none of its specific values are exposed as
 * properties here.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolteNor;
namespace SolteNor
{
    [Guid("C9E2B129-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface BagplotTypeStyle : _IGStyle
    {
        [DispId(1610743808)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)][return: MarshalAs(UnmanagedType.Interface)]get; }
        [DispId(1610743809)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743809)][return: MarshalAs(UnmanagedType.IDispatch)]get; }
        /// <summary>
        /// The name has a setter here as in the other style interfaces, and it crosses as a BSTR.
        /// </summary>
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743810)][return: MarshalAs(UnmanagedType.BStr)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743810)][param: In][param: MarshalAs(UnmanagedType.BStr)]set; }
        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743812)][return: MarshalAs(UnmanagedType.Interface)]get; }
        [DispId(1610743813)]
        GraphicsStyleType Type { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743813)]get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool Clear();
        /// <summary>
        /// The Style argument is passed in only, as a COM interface pointer, so nothing is
        /// marshaled back to the caller through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface)][In]BagplotTypeStyle Style);
    }
}
