/*
 * Declares the dual COM interface for a font style object that pairs with GraphicsFont2. It
 * exposes its context (application, parent, owning GraphicsStyles collection and style type), a
 * renamable Name, and replaceable color, face and size style objects. Clear and CopyFrom act on
 * the style as a whole, and CopyFrom is typed to take only another GraphicsFont2Style. Its members
 * and DispIds match GraphicsFontStyle one for one; only the GUID and the CopyFrom parameter type
 * differ.
 */
namespace SolteNor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [GuidAttribute("C9E2B020-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface GraphicsFont2Style : _IGStyle {
        
        [DispId(1610743808)]
        STATISTICA._Application Application {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743809)]
        object Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Unlike Name on the font element interfaces, this Name has a setter; both accessors share
        /// one DispId and move the text as a BSTR.
        /// </summary>
        [DispId(1610743810)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// An enum return without MarshalAs crosses COM as its integer value.
        /// </summary>
        [DispId(1610743813)]
        GraphicsStyleType Type {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            get;
        }
        
        /// <summary>
        /// Clear returns its result as VARIANT_BOOL, the default for bool in COM interface methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool Clear();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void CopyFrom([In()] [MarshalAs(UnmanagedType.Interface)] GraphicsFont2Style Style);
        
        /// <summary>
        /// Color, Face and Size each accept a replacement style object through an In-only interface
        /// pointer. Their DispIds step by two, and the getter and setter of each share one.
        /// </summary>
        [DispId(1610809345)]
        ColorStyle Color {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809345)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809345)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809347)]
        FontFaceStyle Face {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809349)]
        SizeStyle Size {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
