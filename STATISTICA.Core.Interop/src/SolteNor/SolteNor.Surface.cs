/*
 * Declares the managed view of a COM server's surface-plot objects: two integer enums and three
 * ComImport interfaces whose calls the runtime forwards to the COM object, so no member here has a
 * managed body. A Surface returns its SurfaceConfiguration through Configuration. Each of those
 * exposes a Style that can be read or replaced, and SurfaceConfigurationStyle.CopyFrom copies one
 * configuration style into another. Most display settings appear on both Surface and
 * SurfaceConfiguration under different DispIds. Casting a COM object to one of these interfaces
 * queries it for that interface's Guid.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;
using System.Runtime.CompilerServices;
using stdole;

namespace SolteNor
{
    /// <summary>
    /// Values cross the COM boundary as their underlying int. Because none is assigned explicitly,
    /// they are numbered 0 to 5 in declaration order, so inserting or reordering members changes
    /// what the server receives; for example, scgCustomTickmarks is sent as 2.
    /// </summary>
    public enum SurfaceShadingLevels
    {
        scgMajorTickmarks,
        scgMinorTickmarks,
        scgCustomTickmarks,
        scgMajorCustomTickmarks,
        scgMinorCustomTickmarks,
        scgOverlaidContourLevels
    }
    /// <summary>
    /// Implicitly numbered 0 to 3 in declaration order, so scgSurfaceLegendNoMoreThan has the value
    /// 3, and reordering changes the integers the server sees.
    /// </summary>
    public enum SurfaceLegendType
    {
        scgSurfaceLegendAuto,
        scgSurfaceLegendFull,
        scgSurfaceLegendMajorTicks,
        scgSurfaceLegendNoMoreThan
    }
    /// <summary>
    /// The Guid is the interface id requested when a COM object is cast to this type, and a
    /// mismatch with the server makes the cast fail. FDual with FDispatchable marks the interface
    /// as callable both through its vtable and through IDispatch by DispId.
    /// </summary>
    [Guid("C9E2B064-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface SurfaceConfigurationStyle : _IGStyle
    {
        /// <summary>
        /// The runtime lays out a ComImport interface's vtable only from the members declared in
        /// it, in the order written. These leading members, repeated in all three interfaces,
        /// therefore fill the first slots and must keep this order.
        /// </summary>
        [DispId(1610743808)]
        _Application Application
        {
            // InternalCall with no body makes the runtime dispatch the accessor to the COM object,
            // and Interface return marshaling hands back a runtime-callable wrapper around the
            // returned interface pointer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            get;
        }
        /// <summary>
        /// Marshaled as IDispatch, so the caller gets an untyped object and must cast it to a known
        /// interface, which queries the parent for that interface.
        /// </summary>
        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743809)]
            get;
        }
        /// <summary>
        /// The getter and setter share DispId 1610743810, and the next member's id, 1610743812, is
        /// two higher. That gap follows each read-write property in this file, while a read-only
        /// property advances the id by one.
        /// </summary>
        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            get;
            // The string goes to the server as a BSTR, and In marks it as passed one way only, so
            // nothing is copied back to the caller.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            set;
        }
        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743812)]
            get;
        }
        /// <summary>
        /// No MarshalAs is given, so the enum travels as its underlying integer.
        /// </summary>
        [DispId(1610743813)]
        GraphicsStyleType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            get;
        }
        /// <summary>
        /// The bool result, like the bool properties below, uses the runtime's default COM
        /// marshaling for interface members, which is a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool Clear();
        /// <summary>
        /// Own members start a separate DispId block at 1610809344, after the shared ones above.
        /// The argument must implement this same interface and is passed as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void CopyFrom([In()][MarshalAs(UnmanagedType.Interface)] SurfaceConfigurationStyle Style);
    }
    /// <summary>
    /// Surface.Configuration returns this type and has no setter, so callers change settings on the
    /// returned object rather than replacing it.
    /// </summary>
    [Guid("C9E2B063-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface SurfaceConfiguration : _IObjectProp
    {
        [DispId(1610743808)]
        _Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            get;
        }
        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743809)]
            get;
        }
        /// <summary>
        /// Read-only here, unlike SurfaceConfigurationStyle.Name, so DispId 1610743810 maps only to
        /// a getter on this interface.
        /// </summary>
        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            get;
        }
        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743811)]
            get;
        }
        /// <summary>
        /// These four methods take DispIds 1610809344 to 1610809347 here, while Surface declares
        /// the same four at 1610743812 to 1610743815 among its shared members. A late-bound caller
        /// must therefore use the ids of the interface it actually holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        void DefaultStyle();
        /// <summary>
        /// The parameter is a VARIANT (Struct on object) and is Optional, so a caller may pass
        /// Type.Missing for it; In means nothing comes back through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        void CopyToStyle([In()][Optional()][MarshalAs(UnmanagedType.Struct)] object inStyle);
        /// <summary>
        /// Settings begin a third DispId block at 1610874880. Style is read-write and passes an
        /// interface pointer in both directions, so the next id is 1610874882.
        /// </summary>
        [DispId(1610874880)]
        SurfaceConfigurationStyle Style
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610874880)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610874880)]
            set;
        }
        /// <summary>
        /// Read-write bools advance the DispId by two each: 1610874882, 1610874884 and 1610874886
        /// for the three display flags.
        /// </summary>
        [DispId(1610874882)]
        bool DisplayLevelLines
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874882)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610874882)]
            set;
        }
        [DispId(1610874884)]
        bool DisplayLinesX
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874884)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610874884)]
            set;
        }
        [DispId(1610874886)]
        bool DisplayLinesY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874886)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610874886)]
            set;
        }
        /// <summary>
        /// Takes and returns a SurfaceShadingLevels as its int value, for example
        /// scgOverlaidContourLevels as 5. Surface.ShadingLevels uses the same enum.
        /// </summary>
        [DispId(1610874888)]
        SurfaceShadingLevels ShadingLevels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874888)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610874888)]
            set;
        }
        [DispId(1610874890)]
        bool UseColorsDirectly
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874890)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610874890)]
            set;
        }
        [DispId(1610874892)]
        bool DefineContourLevelsFromZAxisRange
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874892)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610874892)]
            set;
        }
        [DispId(1610874894)]
        SurfaceTopStyle TopStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874894)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610874894)]
            set;
        }
        [DispId(1610874896)]
        ContourLinesDefinitionType ContourLinesDefinition
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874896)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610874896)]
            set;
        }
        [DispId(1610874898)]
        HighlightContourLine HighlightContourLine
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874898)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610874898)]
            set;
        }
        /// <summary>
        /// A 16-bit short on both sides, so only values from -32768 to 32767 can be expressed. This
        /// is the last member, and the SurfaceConfiguration vtable ends here.
        /// </summary>
        [DispId(1610874900)]
        short HighlightedLineNo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874900)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610874900)]
            set;
        }
    }
    /// <summary>
    /// Attribute order differs from the two interfaces above but has no effect. Besides the
    /// settings, Surface exposes Configuration, Style and the drawing objects (colors and lines) as
    /// getters returning interface wrappers.
    /// </summary>
    [Guid("C9E2B065-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Surface : _IObjectElement
    {
        /// <summary>
        /// The first nine members, through ParentGraph, form the shared block at DispIds 1610743808
        /// to 1610743816. Surface's own members start at 1610809344 with Style.
        /// </summary>
        [DispId(1610743808)]
        _Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743808)]
            get;
        }
        [DispId(1610743809)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743809)]
            get;
        }
        [DispId(1610743810)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            get;
        }
        [DispId(1610743811)]
        Graph GraphDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743811)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void DefaultStyle();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void CopyToStyle([In()][Optional()][MarshalAs(UnmanagedType.Struct)] object inStyle);
        /// <summary>
        /// Typed as GraphObject, whereas Parent comes back as a bare IDispatch object.
        /// </summary>
        [DispId(1610743816)]
        GraphObject ParentGraph
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743816)]
            get;
        }
        /// <summary>
        /// Read-write, so it takes two ids and Configuration follows at 1610809346. Assigning
        /// replaces the style through an interface pointer.
        /// </summary>
        [DispId(1610809344)]
        SurfaceStyle Style
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809344)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809344)]
            set;
        }
        /// <summary>
        /// Getter only: the configuration object cannot be replaced from here, only retrieved and
        /// then changed through its own setters.
        /// </summary>
        [DispId(1610809346)]
        SurfaceConfiguration Configuration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809346)]
            get;
        }
        /// <summary>
        /// These three flags and the settings from ShadingLevels to HighlightedLineNo repeat
        /// SurfaceConfiguration's in the same relative order, but under Surface's own DispIds. For
        /// example, DisplayLevelLines is 1610809347 here and 1610874882 there.
        /// </summary>
        [DispId(1610809347)]
        bool DisplayLevelLines
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809347)]
            set;
        }
        [DispId(1610809349)]
        bool DisplayLinesX
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809349)]
            set;
        }
        [DispId(1610809351)]
        bool DisplayLinesY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809351)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809351)]
            set;
        }
        /// <summary>
        /// The read-only getters from here to ContourLines each take one DispId, 1610809353 to
        /// 1610809359. They return objects whose own properties are changed, since none of them can
        /// be assigned.
        /// </summary>
        [DispId(1610809353)]
        BackgroundColor TopColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809353)]
            get;
        }
        [DispId(1610809354)]
        BackgroundColor BackColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809354)]
            get;
        }
        [DispId(1610809355)]
        Line LineX
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809355)]
            get;
        }
        [DispId(1610809356)]
        Line LineY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809356)]
            get;
        }
        [DispId(1610809357)]
        Line LineLC
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809357)]
            get;
        }
        [DispId(1610809358)]
        Colors Colors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809358)]
            get;
        }
        [DispId(1610809359)]
        Lines ContourLines
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809359)]
            get;
        }
        /// <summary>
        /// Read-write again, so the ids step by two, from 1610809360 here to 1610809372 for
        /// HighlightedLineNo.
        /// </summary>
        [DispId(1610809360)]
        SurfaceShadingLevels ShadingLevels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809360)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809360)]
            set;
        }
        [DispId(1610809362)]
        bool UseColorsDirectly
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809362)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809362)]
            set;
        }
        [DispId(1610809364)]
        bool DefineContourLevelsFromZAxisRange
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809364)]
            set;
        }
        [DispId(1610809366)]
        SurfaceTopStyle TopStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809366)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809366)]
            set;
        }
        [DispId(1610809368)]
        ContourLinesDefinitionType ContourLinesDefinition
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809368)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809368)]
            set;
        }
        [DispId(1610809370)]
        HighlightContourLine HighlightContourLine
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809370)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809370)]
            set;
        }
        [DispId(1610809372)]
        short HighlightedLineNo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809372)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809372)]
            set;
        }
        /// <summary>
        /// The two overlaid contour Line getters have no setter, so they take one id each, the
        /// consecutive ids 1610809374 and 1610809375.
        /// </summary>
        [DispId(1610809374)]
        Line OverlaidContourLineLo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809374)]
            get;
        }
        [DispId(1610809375)]
        Line OverlaidContourLineHi
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809375)]
            get;
        }
        /// <summary>
        /// A 32-bit float on both sides. The id jumps from 1610809376 to 1610809378 for
        /// NumberFormat because this property is read-write.
        /// </summary>
        [DispId(1610809376)]
        float LineWeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809376)]
            set;
        }
        /// <summary>
        /// Marshaled as a BSTR in both directions and placed in the last slot of Surface's vtable.
        /// The format string is passed through unchecked, since the member has no managed body.
        /// </summary>
        [DispId(1610809378)]
        string NumberFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610809378)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610809378)]
            set;
        }
    }
}
