/*
 * Gives .NET access to the settings of a bagplot graph type through COM. These cover a swappable
 * BagplotTypeStyle, the whisker kind, whether points inside the bag and outliers are shown, and
 * two numeric coefficients. Every getter and setter is an InternalCall routed to the native
 * object, so no range or value is checked on this side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// The interface is dual: bound calls go through the vtable in declaration order, while
    /// script-style callers use the DispIds, and both must match the server.
    /// </summary>
    [Guid("C9E2B128-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface BagplotType : _IObjectProp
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
        BagplotTypeStyle Style { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874880)][return: MarshalAs(UnmanagedType.Interface)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874880)][param: In][param: MarshalAs(UnmanagedType.Interface)]set; }
        /// <summary>
        /// TypeBagWhisker and the bool flags carry no MarshalAs, so the enum crosses as its integer
        /// value and each bool as a VARIANT_BOOL.
        /// </summary>
        [DispId(1610874882)]
        TypeBagWhisker WhiskerType { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874882)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874882)][param: In]set; }
        [DispId(1610874884)]
        bool PointsInBag { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874884)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874884)][param: In]set; }
        [DispId(1610874886)]
        bool ShowOutliers { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874886)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874886)][param: In]set; }
        /// <summary>
        /// FenceCoefficient is a double while BagCoefficient is an int, so a fractional bag value
        /// cannot be passed through that property.
        /// </summary>
        [DispId(1610874888)]
        double FenceCoefficient { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874888)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874888)][param: In]set; }
        [DispId(1610874890)]
        int BagCoefficient { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874890)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610874890)][param: In]set; }
    }
}
