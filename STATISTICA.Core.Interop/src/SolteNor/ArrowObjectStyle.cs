/*
 * Declares a COM-imported dual interface for an arrow-object graphics style. It can be called
 * early-bound through its vtable, or late-bound through IDispatch using the DispId on each member.
 * Every call is passed by the runtime to the COM object, and the interface holds no state of its
 * own. Name is the only member with a setter; all other properties are read-only.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// In a COM import, declaration order fixes each member's vtable slot, so reordering, inserting
    /// or removing a member shifts the slots that early-bound calls use.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2B0F0-3D45-11D4-9FF4-00C04FA0D540")]
    public interface ArrowObjectStyle : _IGStyle
    {
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Name crosses as a BSTR in both directions, and the setter's value is marked In, so
            // it is only sent to the COM object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743813)]
        GraphicsStyleType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool Clear();

        /// <summary>
        /// The source must be another ArrowObjectStyle, passed in as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] ArrowObjectStyle Style);
    }
}
