/*
 * Exposes a graph's background element over COM: the shared _IObjectElement members, a ColorStyle
 * that can be swapped, and two read-only sub-objects for its color and image. The Color property
 * returns a BackgroundColor, whose own Style is also a ColorStyle, so both levels work with the
 * same style type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    [Guid("C9E2B018-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Background : _IObjectElement
    {
        [DispId(1610743808)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)][return: MarshalAs(UnmanagedType.Interface)]get; }
        /// <summary>
        /// Parent comes back as a bare IDispatch, so code that needs a typed owner must cast it or
        /// call it late-bound; ParentGraph returns a typed GraphObject instead.
        /// </summary>
        [DispId(1610743809)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743809)][return: MarshalAs(UnmanagedType.IDispatch)]get; }
        [DispId(1610743810)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743810)][return: MarshalAs(UnmanagedType.BStr)]get; }
        [DispId(1610743811)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743811)][return: MarshalAs(UnmanagedType.Interface)]get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void DefaultStyle();
        /// <summary>
        /// The optional argument is marshaled as a VARIANT; when a C# caller omits it, a
        /// missing-value VARIANT is sent in its place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct)][In][Optional]object inStyle);
        [DispId(1610743816)]
        GraphObject ParentGraph { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743816)][return: MarshalAs(UnmanagedType.Interface)]get; }
        [DispId(1610809344)]
        ColorStyle Style { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809344)][return: MarshalAs(UnmanagedType.Interface)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809344)][param: In][param: MarshalAs(UnmanagedType.Interface)]set; }
        [DispId(1610809346)]
        BackgroundColor Color { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809346)][return: MarshalAs(UnmanagedType.Interface)]get; }
        [DispId(1610809347)]
        Image Image { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809347)][return: MarshalAs(UnmanagedType.Interface)]get; }
    }
}
