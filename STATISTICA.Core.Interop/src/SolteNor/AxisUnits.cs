/*
 * Declares the COM contract through which .NET code reaches a graph's axis-units element in the
 * host application. Every call passes through the runtime callable wrapper to the native object,
 * so no managed code runs. The first block repeats the members of _IObjectElement. The rest
 * exposes the element's replaceable style and its tick-mark and grid-line sub-objects.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SolteNor
{
    /// <summary>
    /// The Guid identifies the native interface for QueryInterface, so it must stay equal to the
    /// server's value or casts of returned objects fail.
    /// </summary>
    [Guid("C9E2B038-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface AxisUnits : _IObjectElement
    {
        /// <summary>
        /// In a ComImport interface, declaration order fixes each member's vtable slot, so the
        /// inherited members are redeclared here in the base order and none may be moved or
        /// removed.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)][return: MarshalAs(UnmanagedType.Interface)]get; }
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
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct)][In][Optional]object inStyle);
        [DispId(1610743816)]
        GraphObject ParentGraph { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743816)][return: MarshalAs(UnmanagedType.Interface)]get; }
        [DispId(1610809344)]
        AxisUnitsStyle Style { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809344)][return: MarshalAs(UnmanagedType.Interface)]get;[MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809344)][param: In][param: MarshalAs(UnmanagedType.Interface)]set; }
        [DispId(1610809346)]
        TickMark TickMark { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809346)][return: MarshalAs(UnmanagedType.Interface)]get; }
        [DispId(1610809347)]
        Line GridLine { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610809347)][return: MarshalAs(UnmanagedType.Interface)]get; }
    }
}
