/*
 * Declares the COM dual interface for the style object behind layout parameters. The generic style
 * members come first: application, parent, editable name, owning style collection, style type and
 * clear. They are followed by copying from another style of the same kind and by two read-write
 * settings, legend symbol width and point reduction.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SolteNor
{
    /// <summary>
    /// .NET does not place inherited members in a ComImport interface's vtable, so members the COM
    /// interface gets from its base are declared again here, ahead of its own, in type-library
    /// order. Moving or removing one shifts every later slot.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B044-3D45-11D4-9FF4-00C04FA0D540")]
    public interface LayoutParametersStyle : _IGStyle
    {
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            get;
        }

        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743809)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            get;
            // Unlike LayoutParameters.Name, this name is writable, and the string crosses as a
            // BSTR in both directions.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610743810)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743812)]
            get;
        }

        [DispId(1610743813)]
        GraphicsStyleType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610743813)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610743814)]
        bool Clear();

        /// <summary>
        /// Only another LayoutParametersStyle is accepted, passed as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809344)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] LayoutParametersStyle Style);

        [DispId(1610809345)]
        LegendSymbolType LegendSymbolWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610809345)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610809345)]
            [param: In]
            set;
        }

        /// <summary>
        /// Get and set share one DispId, as a COM property get/put pair does, and [In] marks the
        /// value as passed only into the call.
        /// </summary>
        [DispId(1610809347)]
        PointsReductionType PointsReduction
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610809347)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610809347)]
            [param: In]
            set;
        }
    }
}
