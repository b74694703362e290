/*
 * Declares the COM interface for a line style, the type that Line.Style reads and writes. Beside
 * the common style members it groups four settable sub-styles: two ColorStyle colours, a
 * LineTypeStyle and a WeightStyle. Calls are forwarded by the runtime to the COM object.
 * Declaration order fixes the early-bound vtable slots, and the DispIds serve late binding.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    // LineStyle Interface
    [ComImport, Guid("C9E2B01C-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface LineStyle : _IGStyle
    {
        /// <summary>
        /// Base-interface members are declared again here so that the vtable slots built from this
        /// interface alone line up with the COM object.
        /// </summary>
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
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Unlike Line.Name, this Name is writable; the new value is marshalled as a BSTR.
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610743812)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns a GraphicsStyleType, which is not the line pattern; that pattern is held by
        /// Type_2.
        /// </summary>
        [DispId(1610743813)]
        GraphicsStyleType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610743813)]
            get;
        }

        /// <summary>
        /// The outcome comes back as a VARIANT_BOOL whose meaning is set by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610743814)]
        bool Clear();

        /// <summary>
        /// Accepts only another LineStyle, passed as an interface pointer.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] LineStyle Style);

        /// <summary>
        /// Foreground and background colours share the ColorStyle type. A setter takes a ColorStyle
        /// object, not a raw colour value.
        /// </summary>
        [DispId(1610809345)]
        ColorStyle ForegroundColor
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809345)]
            get;
            [DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// The DispIds here are not consecutive. Each must match the number the COM object
        /// publishes, not the neighbouring member's number plus one.
        /// </summary>
        [DispId(1610809347)]
        ColorStyle BackgroundColor
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809347)]
            get;
            [DispId(1610809347)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Type_2 is a different member from Type. It reads or replaces the LineTypeStyle
        /// sub-style, whose value property holds a LineTypes number.
        /// </summary>
        [DispId(1610809349)]
        LineTypeStyle Type_2
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809349)]
            get;
            [DispId(1610809349)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// This is the last declared member, so its getter and setter take the final two vtable
        /// slots. Adding members before it would shift them.
        /// </summary>
        [DispId(1610809351)]
        WeightStyle Weight
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809351)]
            get;
            [DispId(1610809351)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
