/*
 * Declares the COM object that holds a single float size on a graph part, with the owner,
 * customization and style calls it shares with other object properties. Members marked new repeat
 * those of _IObjectProp so they keep their place in the interface table, and the declared order
 * has to stay. Reads and writes pass straight to the unmanaged object.
 */
namespace SolteNor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface id queried when a COM object is cast to Size, and a mismatch makes
    /// the cast fail.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B00C-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(((short)(4160)))]
    [System.Reflection.DefaultMember("value")]
    public interface Size : _IObjectProp {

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

        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void CopyToStyle([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// Style hands out or takes a SizeStyle through its interface pointer.
        /// </summary>
        [DispId(1610874880)]
        new SizeStyle Style {
            [DispId(1610874880)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610874880)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Dispatch id 0 makes value the default member, so late-bound code reading the object gets
        /// this float directly.
        /// </summary>
        [DispId(0)]
        float value {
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
