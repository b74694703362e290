/*
 * Declares the COM style object that holds a float size as a reusable style, linked from
 * Size.Style. Most members repeat those of _IGStyle with new to keep their interface-table slots.
 * CopyFrom and value follow them, and the order must stay as declared.
 */
namespace SolteNor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("C9E2B00D-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(((short)(4160)))]
    [System.Reflection.DefaultMember("value")]
    public interface SizeStyle : _IGStyle {

        [DispId(1610743808)]
        new STATISTICA._Application Application {
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743809)]
        new object Parent {
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Name can be read and set, and both directions pass a BSTR.
        /// </summary>
        [DispId(1610743810)]
        new string Name {
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610743812)]
        new GraphicsStyles GraphicsStyles {
            [DispId(1610743812)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Type reports the style's kind as a GraphicsStyleType and cannot be set.
        /// </summary>
        [DispId(1610743813)]
        new GraphicsStyleType Type {
            [DispId(1610743813)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool Clear();

        /// <summary>
        /// CopyFrom accepts only another SizeStyle, passed as an interface pointer.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In()] [MarshalAs(UnmanagedType.Interface)] SizeStyle Style);

        /// <summary>
        /// Dispatch id 0 and the DefaultMember attribute make value the default, so late-bound
        /// reads of the style yield the float.
        /// </summary>
        [DispId(0)]
        new float value {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }
}
