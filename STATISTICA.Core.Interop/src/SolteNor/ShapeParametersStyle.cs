/*
 * Declares the COM style object that a shape's Style property hands out, with its name, owner and
 * type, and calls to clear it and copy into it. Each member repeats one of _IGStyle with new so it
 * keeps its place in the interface table, and the order must not change.
 */
namespace SolteNor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("C9E2B0F6-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(((short)(4160)))]
    public interface ShapeParametersStyle : _IGStyle {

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
        /// Unlike the Name on ShapeParameters, this Name can be set, and both directions pass a
        /// BSTR.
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
        /// CopyFrom takes another ShapeParametersStyle as an interface pointer, so copying from a
        /// style of another kind does not compile.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void CopyFrom([In()] [MarshalAs(UnmanagedType.Interface)] ShapeParametersStyle Style);
    }
}
