/*
 * Declares how managed code reaches a line's pattern setting through COM. The LineType interface
 * belongs to a graph element, and its Style property yields a LineTypeStyle. Both interfaces carry
 * a default value property typed by the LineTypes enum. Neither interface has a managed body:
 * ComImport plus the runtime-supplied InternalCall stubs forward every member call to the COM
 * object behind the wrapper. Early-bound calls go through vtable slots fixed by declaration order,
 * and late-bound calls use each DispId, so both the order and the numbers must match what the COM
 * object publishes.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace SolteNor
{
    // LineType Interface
    [DefaultMember("value"), Guid("C9E2B012-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface LineType : _IObjectProp
    {
        /// <summary>
        /// Members shared with the base interface are declared again here because the runtime
        /// builds a ComImport interface's vtable only from that interface's own declarations.
        /// Dropping or reordering them would shift every slot after them, and early-bound calls
        /// would then land on the wrong method.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            get;
        }

        /// <summary>
        /// Marshalled as IDispatch, so the caller receives an object whose concrete interface is
        /// unknown at compile time. The caller must cast it or bind late.
        /// </summary>
        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743809)]
            get;
        }

        /// <summary>
        /// Arrives as a BSTR, which the marshaller converts to a managed string; there is no setter
        /// on this interface.
        /// </summary>
        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            get;
        }

        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743811)]
            get;
        }

        /// <summary>
        /// The bool result crosses the COM boundary as a VARIANT_BOOL, the default for COM
        /// interface methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809344)]
        bool IsCustomized();

        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ActivateStyle();

        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DefaultStyle();

        /// <summary>
        /// The argument travels as a VARIANT. Optional lets a caller leave it out instead of
        /// supplying a value.
        /// </summary>
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CopyToStyle([In][Optional][MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// Both accessors pass a LineTypeStyle interface pointer, so the setter takes a style
        /// object rather than a LineTypes number. The getter and setter use separate slots in
        /// declaration order.
        /// </summary>
        [DispId(1610874880)]
        LineTypeStyle Style
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610874880)]
            get;
            [DispId(1610874880)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// DispId 0 is the dispatch value member and DefaultMember names it, so a late-bound read
        /// or write of the object itself reaches this property. For example, assigning
        /// LineTypes.scgDash sends the integer 1.
        /// </summary>
        [DispId(0)]
        LineTypes value
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        // Called by the Stepwise Model Builder; its DispId is not confirmed.
        [DispId(1610743830)]
        ForegroundColor ForegroundColor { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743830)] get; }
    }

    // LineTypeStyle Interface
    [DefaultMember("value"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B013-3D45-11D4-9FF4-00C04FA0D540")]
    public interface LineTypeStyle : _IGStyle
    {
        /// <summary>
        /// LineTypeStyle repeats its base-interface members for the same vtable reason as LineType.
        /// Unlike LineType, its Name has a setter, which occupies a slot right after the getter.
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
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743809)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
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

        [DispId(1610743813)]
        GraphicsStyleType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1610743813)]
            get;
        }

        /// <summary>
        /// The result comes back as a VARIANT_BOOL, and what true or false signals is decided by
        /// the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610743814)]
        bool Clear();

        /// <summary>
        /// This signature accepts only another LineTypeStyle, passed as an interface pointer.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] LineTypeStyle Style);

        /// <summary>
        /// Uses the same default-member arrangement as LineType.value, namely DispId 0 together
        /// with DefaultMember("value").
        /// </summary>
        [DispId(0)]
        LineTypes value
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// These numbers are what the value properties send across COM. Renumbering a member changes
    /// what the COM side receives; for example, scgDot always goes out as 2.
    /// </summary>
    public enum LineTypes
    {
        scgSolid = 0,
        scgDash = 1,
        scgDot = 2,
        scgDashdot = 3,
        scgDashdotdot = 4,
        scgDot2 = 5,
        scgDenseDot = 6,
        /// <summary>
        /// This is the highest named value. C# does not check enum casts, so a cast from an int
        /// such as 9 still compiles and is passed on as is.
        /// </summary>
        scgNoLine = 7
    }
}
