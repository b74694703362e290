/*
 * Declares the COM-imported style interface that holds pie defaults, which can be copied from
 * another pie style, along with the PieShape enumeration that PieSettings.Shape uses. As with the
 * other interfaces here, the Guid, the member order and the DispIds must match the COM server for
 * both early-bound and late-bound calls.
 */
namespace SolteNor {
    using System;
    using System.Runtime.InteropServices;
    using STATISTICA;

    [ComImport]
    [TypeLibType(((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [Guid("C9E2B092-3D45-11D4-9FF4-00C04FA0D540")]
    public interface PieSettingsStyle : SolteNor._IGStyle {

        [DispId(1610743808)]
        STATISTICA._Application Application { [return: MarshalAs(UnmanagedType.Interface)] get;}

        [DispId(1610743809)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get;}
        /// <summary>
        /// Unlike the read-only Name on PieSettings, a style's Name is writable, so it takes two
        /// ids and GraphicsStyles starts at 1610743812.
        /// </summary>
        [DispId(1610743810)]
        string Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743812)]
        SolteNor.GraphicsStyles GraphicsStyles { [return: MarshalAs(UnmanagedType.Interface)] get;}

        [DispId(1610743813)]
        SolteNor.GraphicsStyleType Type { get;}

        [DispId(1610743814)]
        bool Clear();

        /// <summary>
        /// The source style is passed as a COM interface pointer of the same pie style type.
        /// </summary>
        [DispId(1610809344)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] SolteNor.PieSettingsStyle Style);

        [DispId(1610809345)]
        SolteNor.PieParametersStyle PieParam {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610809347)]
        SolteNor.AreaCollectionStyle AreaPatterns {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }

    #region Enumerations
    /// <summary>
    /// The values cross the COM boundary as plain integers, so each number must stay as defined
    /// here.
    /// </summary>
    public enum PieShape {
        scgPieCircle = 0,
        scgPieEllipse = 1,
    }
    #endregion
}
