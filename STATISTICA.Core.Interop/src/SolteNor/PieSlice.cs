/*
 * Declares the COM-imported interface for a single pie slice. It exposes whether the slice is
 * exploded and its Area object, and the PieSlices indexer returns objects of this type.
 */
namespace SolteNor {
    using System;
    using System.Runtime.InteropServices;
    using STATISTICA;

    [ComImport]
    [TypeLibType(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [Guid("C9E2B08F-3D45-11D4-9FF4-00C04FA0D540")]
    public interface PieSlice : SolteNor._IObjectPropBase {

        [DispId(1610743808)]
        STATISTICA._Application Application { [return: MarshalAs(UnmanagedType.Interface)] get;}

        [DispId(1610743809)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get;}

        [DispId(1610743810)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get;}

        [DispId(1610743811)]
        SolteNor.Graph GraphDocument { [return: MarshalAs(UnmanagedType.Interface)] get;}

        /// <summary>
        /// Exploded is read-write, so it takes two ids and Area comes next at 1610809346.
        /// </summary>
        [DispId(1610809344)]
        bool Exploded {
            get;
            [param: In]
            set;
        }

        [DispId(1610809346)]
        SolteNor.Area Area { [return: MarshalAs(UnmanagedType.Interface)] get;}
    }
}
