/*
 * Declares the COM-imported dual interface for reading and changing a graph's pie settings: chart
 * type, shape, angle, thickness, radii, the border line, the slice collection and a style object
 * that holds reusable defaults. Every call goes to the COM object, and no behaviour is implemented
 * in managed code. The Guid, the member order and each DispId must therefore stay as they are, or
 * vtable and IDispatch calls would reach the wrong member.
 */
namespace SolteNor {
    using System;
    using System.Runtime.InteropServices;
    using STATISTICA;

    [ComImport]
    [TypeLibType(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [Guid("C9E2B091-3D45-11D4-9FF4-00C04FA0D540")]
    public interface PieSettings : SolteNor._IObjectElement {

        /// <summary>
        /// The first four DispIds, 1610743808 to 1610743811, are the same in every interface here;
        /// they come first in the vtable, so reordering them would shift every later slot.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application { [return: MarshalAs(UnmanagedType.Interface)] get;}

        [DispId(1610743809)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get;}

        [DispId(1610743810)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get;}

        [DispId(1610743811)]
        SolteNor.Graph GraphDocument { [return: MarshalAs(UnmanagedType.Interface)] get;}

        [DispId(1610743812)]
        bool IsCustomized();

        [DispId(1610743813)]
        void ActivateStyle();

        [DispId(1610743814)]
        void DefaultStyle();

        /// <summary>
        /// The argument is marshaled as a VARIANT, and Optional lets callers leave it out.
        /// </summary>
        [DispId(1610743815)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);

        [DispId(1610743816)]
        SolteNor.GraphObject ParentGraph { [return: MarshalAs(UnmanagedType.Interface)] get;}

        /// <summary>
        /// The pie-specific members start here. The ids skip one after each read-write property, so
        /// Style takes 1610809344 and PieParam follows at 1610809346.
        /// </summary>
        [DispId(1610809344)]
        SolteNor.PieSettingsStyle Style {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }

        [DispId(1610809346)]
        SolteNor.PieParameters PieParam { [return: MarshalAs(UnmanagedType.Interface)] get;}

        /// <summary>
        /// Takes a PieType value, scgPie2D 0 or scgPie3D 1, which crosses COM as its integer.
        /// </summary>
        [DispId(1610809347)]
        SolteNor.PieType Type {
            get;
            [param: In]
            set;
        }

        /// <summary>
        /// Takes a PieShape value, scgPieCircle 0 or scgPieEllipse 1.
        /// </summary>
        [DispId(1610809349)]
        SolteNor.PieShape Shape {
            get;
            [param: In]
            set;
        }

        [DispId(1610809351)]
        int Angle {
            get;
            [param: In]
            set;
        }

        [DispId(1610809353)]
        int Thickness {
            get;
            [param: In]
            set;
        }

        [DispId(1610809355)]
        int Xradius {
            get;
            [param: In]
            set;
        }

        [DispId(1610809357)]
        int Yradius {
            get;
            [param: In]
            set;
        }

        /// <summary>
        /// Border and Slices are read-only, so their ids follow each other with no gap.
        /// </summary>
        [DispId(1610809359)]
        SolteNor.Line Border { [return: MarshalAs(UnmanagedType.Interface)] get;}

        [DispId(1610809360)]
        SolteNor.PieSlices Slices { [return: MarshalAs(UnmanagedType.Interface)] get;}
    }
}
