/*
 * Declares the managed view of a COM object that holds a graph shape's settings: its kind,
 * roundness, line and area visibility, lock and clipping flags, and a linked style object. Each
 * call goes straight to the unmanaged object, through its interface table or its dispatch ids, and
 * no managed code runs. Members redeclared with new repeat those of ObjectParameters so they keep
 * their slots in this interface's table, so the member order must stay as it is.
 */
namespace SolteNor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface id queried when a COM object is cast to ShapeParameters, and the
    /// cast throws InvalidCastException if the object does not answer to it.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B0F5-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(((short)(4160)))]
    [System.Reflection.DefaultMember("Type")]
    public interface ShapeParameters : ObjectParameters {

        [DispId(1610743808)]
        new STATISTICA._Application Application {
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Parent comes back as a plain object through IDispatch, so callers cast it or use late
        /// binding to reach its members.
        /// </summary>
        [DispId(1610743809)]
        new object Parent {
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743810)]
        new string Name {
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743811)]
        new Graph GraphDocument {
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool IsCustomized();

        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ActivateStyle();

        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void DefaultStyle();

        /// <summary>
        /// inStyle crosses as a VARIANT and is optional, so callers may pass Type.Missing to leave
        /// it out.
        /// </summary>
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void CopyToStyle([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object inStyle);

        [DispId(1610874880)]
        new bool DisplayLine {
            [DispId(1610874880)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(1610874880)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874882)]
        new bool DisplayArea {
            [DispId(1610874882)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(1610874882)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874884)]
        new bool Locked {
            [DispId(1610874884)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(1610874884)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1610874886)]
        new bool ClipToGraphFrame {
            [DispId(1610874886)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(1610874886)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Style reads and writes a ShapeParametersStyle as an interface pointer.
        /// </summary>
        [DispId(1610940416)]
        new ShapeParametersStyle Style {
            [DispId(1610940416)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610940416)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Dispatch id 0 makes Type the default value, matching the DefaultMember attribute, so
        /// late-bound reads of the object itself yield the shape kind as a ShapeType number.
        /// </summary>
        [DispId(0)]
        ShapeType Type {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Roundness crosses as a plain int, and this side applies no range check.
        /// </summary>
        [DispId(1610940420)]
        int Roundness {
            [DispId(1610940420)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(1610940420)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }
}
