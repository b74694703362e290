/*
 * Declares the managed view of a COM style object for one reference line. Through it, .NET code
 * reads and replaces the tick mark, number format and line sub-styles, and can copy a whole style
 * from another ReferenceLineStyle. No managed code runs in any member, because each accessor and
 * method is a runtime stub that forwards to the COM object. The first group of members has the
 * same names and DispIds as in ReferenceLinesStyle. The later group adds the parts specific to a
 * reference line.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// FDual lets clients bind either early through the vtable or late through IDispatch by DispId.
    /// The order of members in this declaration fixes the vtable slots, and the Guid below is the
    /// interface ID used to query the COM object, so neither can change on its own.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2B131-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport()]
    public interface ReferenceLineStyle : _IGStyle
    {
        
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            // InternalCall with the Runtime code type means the CLR supplies the call stub that
            // forwards to the COM object; every accessor and method below follows the same
            // pattern.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            get;
        }
        
        [DispId(1610743809)]
        object Parent
        {
            // Marshaled as IDispatch, so the parent comes back as a late-bound object rather than
            // a typed interface.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743809)]
            get;
        }
        
        [DispId(1610743810)]
        string Name
        {
            // Strings cross as BSTRs both ways; the getter and setter share DispId 1610743810, as
            // each read-write property here shares one DispId.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743810)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }
        
        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743812)]
            get;
        }
        
        [DispId(1610743813)]
        GraphicsStyleType Type
        {
            // No setter is declared, so managed code can read the style kind but cannot change it
            // through this interface.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743813)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743814)]
        bool Clear();
        
        /// <summary>
        /// The source style is passed as an interface pointer marked In, so values flow only from
        /// it into this style.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809344)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In()] SolteNor.ReferenceLineStyle Style);
        
        [DispId(1610809345)]
        SolteNor.TickMarkStyle TickMark
        {
            // Each sub-style is returned as a COM interface, so changes made through the returned
            // object act on that COM object rather than on a managed copy.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610809345)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // Assigning passes an interface pointer to another style object to the COM side; what
            // is kept from it is decided there.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610809345)]
            [param: MarshalAs(UnmanagedType.Interface), In()]
            set;
        }
        
        [DispId(1610809347)]
        SolteNor.NumberFormatStyle NumberFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610809347)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610809347)]
            [param: MarshalAs(UnmanagedType.Interface), In()]
            set;
        }
        
        [DispId(1610809349)]
        SolteNor.LineStyle Line
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610809349)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610809349)]
            [param: MarshalAs(UnmanagedType.Interface), In()]
            set;
        }
    }
}
