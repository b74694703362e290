/*
 * Declares the dual COM interface for the font style object that GraphicsFont.Style returns and
 * accepts. The runtime forwards calls to the COM server, early bound by vtable slot in declaration
 * order or late bound by DispId. Callers can rename the style, read its owning GraphicsStyles
 * collection and its type, and reset it with Clear. They can also copy another style in and swap
 * the color, face and size style objects it holds.
 */
namespace SolteNor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [GuidAttribute("C9E2B022-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface GraphicsFontStyle : _IGStyle {
        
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
        
        [DispId(1610743813)]
        GraphicsStyleType Type {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool Clear();
        
        /// <summary>
        /// CopyFrom takes only a GraphicsFontStyle, passed as an In-only interface pointer. A
        /// GraphicsFont2Style must be cast first, which is a QueryInterface that throws
        /// InvalidCastException when the COM object lacks this GUID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void CopyFrom([In()] [MarshalAs(UnmanagedType.Interface)] GraphicsFontStyle Style);
        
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
        
        /// <summary>
        /// Face is typed FontFaceStyle, the same type GraphicsFont2Style uses, so a face style read
        /// from one interface type-checks when assigned to the other.
        /// </summary>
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
        
        /// <summary>
        /// The declaration order Color, Face, Size fixes their vtable slots and matches
        /// GraphicsFont2Style, though that interface has its own slots under a different GUID.
        /// </summary>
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
