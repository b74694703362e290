/*
 * Models a background color as a COM property object rather than a plain value. Besides the
 * _IObjectProp members, it carries a ColorStyle, an integer color, and flags for transparency and
 * automatic coloring. Its DispIds for the shared style methods lie in a different range from those
 * of the element interfaces, so ids cannot be copied from one kind of interface to the other.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// DefaultMember together with DispId 0 on Color makes Color the default value, so late-bound
    /// callers that read or assign the object itself reach Color.
    /// </summary>
    [Guid("C9E2B00A-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Color")]
    public interface BackgroundColor : _IObjectProp
    {
        [DispId(1610743808)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)][return: MarshalAs(UnmanagedType.Interface)]get; }
        [DispId(1610743809)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743809)][return: MarshalAs(UnmanagedType.IDispatch)]get; }
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743810)][return: MarshalAs(UnmanagedType.BStr)]get; }
        [DispId(1610743811)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743811)][return: MarshalAs(UnmanagedType.Interface)]get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        void DefaultStyle();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct)][In][Optional]object inStyle);
        [DispId(1610874880)]
        ColorStyle Style { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874880)][return: MarshalAs(UnmanagedType.Interface)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874880)][param: In][param: MarshalAs(UnmanagedType.Interface)]set; }
        /// <summary>
        /// The getter and setter share DispId 0. The integer's color encoding belongs to the native
        /// side and is passed through unchanged here.
        /// </summary>
        [DispId(0)]
        int Color { [MethodImpl(MethodImplOptions.InternalCall)][DispId(0)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(0)][param: In]set; }
        [DispId(1610874884)]
        bool Transparent { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874884)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874884)][param: In]set; }
        [DispId(1610874886)]
        bool Automatic { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874886)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874886)][param: In]set; }
    }
}
