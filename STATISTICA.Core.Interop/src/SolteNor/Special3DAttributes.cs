/*
 * Declares the COM object that groups the 3D display settings of a graph: a border line, three
 * face areas along X, Y and Z, and a linked style. Members marked new repeat those of
 * _IObjectElement in table order, so the order must not change. The sub-objects are read-only
 * handles, so changes go through the returned Line or Area object, not by assigning a new one.
 */
namespace SolteNor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// No member carries dispatch id 0, so late-bound code has no default value to read from this
    /// object.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B097-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(((short)(4160)))]
    public interface Special3DAttributes : _IObjectElement {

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

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool IsCustomized();

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ActivateStyle();

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void DefaultStyle();

        /// <summary>
        /// inStyle goes across as a VARIANT and may be left out.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void CopyToStyle([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// ParentGraph returns the owning graph object as an interface pointer, while GraphDocument
        /// returns the document.
        /// </summary>
        [DispId(1610743816)]
        new GraphObject ParentGraph {
            [DispId(1610743816)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Style reads and writes a Special3DAttributesStyle as an interface pointer.
        /// </summary>
        [DispId(1610809344)]
        new Special3DAttributesStyle Style {
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Border has only a getter, so its line settings are changed on the returned Line object.
        /// </summary>
        [DispId(1610809346)]
        new Line Border {
            [DispId(1610809346)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Each face property has only a getter that returns an Area, so fill changes are made on
        /// that Area in place.
        /// </summary>
        [DispId(1610809347)]
        new Area FaceX {
            [DispId(1610809347)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610809348)]
        new Area FaceY {
            [DispId(1610809348)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610809349)]
        new Area FaceZ {
            [DispId(1610809349)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
