/*
 * Declares a managed view of a COM dual interface that gathers the sub-styles a plot uses (number
 * formats, lines, areas, a font, markers, bars, pie, icon, 3D and categorized-overlay settings) so
 * .NET code can read and replace each through COM interop. No member has a managed body: the
 * runtime forwards every call to the underlying COM object. The members inherited from _IGStyle
 * are redeclared with new at the top because a ComImport interface does not carry its base
 * interface's vtable slots, so the declaration order here fixes which slot each early-bound call
 * uses. Each style property has a getter returning an interface pointer and a setter taking one,
 * both under one DispId.
 */
namespace SolteNor
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using STATISTICA;
    
    
    /// <summary>
    /// FDual with FDispatchable makes the interface callable both through the vtable and through
    /// IDispatch by DispId, so both the member order and every DispId must match the COM type
    /// library. ComImport with this Guid makes the runtime treat it as the existing COM interface
    /// with that IID. Changing the Guid makes a cast of the COM object to this interface fail with
    /// InvalidCastException.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2B0A6-3D45-11D4-9FF4-00C04FA0D540")]
    [ComImport()]
    public interface PlotAttributesStyle : _IGStyle
    {
        
        // Base interface _IGStyle

        
        [DispId(1610743808)]
        new STATISTICA._Application Application
        {
            // The application object comes back as an interface pointer wrapped in a runtime
            // callable wrapper. Because no member here uses PreserveSig, a failing HRESULT from
            // any of them is thrown as an exception instead of being returned.
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        // Base interface _IGStyle

        
        [DispId(1610743809)]
        new object Parent
        {
            // Parent is marshaled as IDispatch and typed object, so callers get a late-bound
            // wrapper and must cast it or call it through dynamic or reflection.
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        // Base interface _IGStyle

        
        [DispId(1610743810)]
        new string Name
        {
            // The name crosses the boundary as a BSTR, converted to and from a managed string by
            // the marshaler.
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The setter reuses the getter's DispId, as a property get and put pair does under
            // IDispatch, and In marks the string as passed only into the COM object.
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The DispId skips one value after Name, so the ids are not consecutive; copy each id from
        /// the type library rather than counting up from the previous member.
        /// </summary>
        [DispId(1610743812)]
        new GraphicsStyles GraphicsStyles
        {
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// GraphicsStyleType has no MarshalAs, so it crosses with default enum marshaling as its
        /// underlying integer.
        /// </summary>
        [DispId(1610743813)]
        new GraphicsStyleType Type
        {
            [DispId(1610743813)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// With no MarshalAs, the bool result uses the default for COM interface methods, which is
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool Clear();

        /// <summary>
        /// CopyFrom is the first member this interface declares itself, and its DispId opens a new
        /// range above the inherited members. Its parameter is typed as this same interface, so
        /// only objects that can be cast to PlotAttributesStyle can be passed.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In()] [MarshalAs(UnmanagedType.Interface)] PlotAttributesStyle Style);

        /// <summary>
        /// Configuration and every property after it follow one pattern: the getter returns a
        /// sub-style interface and the setter passes one in, each marshaled as a plain interface
        /// pointer.
        /// </summary>
        [DispId(1610809345)]
        PlotConfigurationStyle Configuration
        {
            [DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // Setter and getter share DispId 1610809345, and the next property's id is two higher;
            // the same step of two holds for every property that follows.
            [DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// LabelsFormat, PercentFormat and CountsFormat share the NumberFormatStyle type, so the
        /// compiler accepts a value read from one as the value for another; only the DispId decides
        /// which one a call reaches.
        /// </summary>
        [DispId(1610809347)]
        NumberFormatStyle LabelsFormat
        {
            [DispId(1610809347)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809347)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809349)]
        NumberFormatStyle PercentFormat
        {
            [DispId(1610809349)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809349)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809351)]
        NumberFormatStyle CountsFormat
        {
            [DispId(1610809351)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809351)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Line, Voronoi, Spike3D, LabelsConnectingLine and LabelsFrameLine all use LineStyle.
        /// Because they differ only by DispId and vtable position, swapping two of these
        /// declarations would still compile but would silently route calls to the wrong property.
        /// </summary>
        [DispId(1610809353)]
        LineStyle Line
        {
            [DispId(1610809353)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809353)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Area and LabelsFrameArea both use AreaStyle, with the same risk of silent misrouting if
        /// their declarations are reordered.
        /// </summary>
        [DispId(1610809355)]
        AreaStyle Area
        {
            [DispId(1610809355)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809355)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Font is typed GraphicsFont2Style, so only an object that can be cast to that interface
        /// can be assigned.
        /// </summary>
        [DispId(1610809357)]
        GraphicsFont2Style Font
        {
            [DispId(1610809357)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809357)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Marker and SpecialMarker use the singular MarkerStyle, while SelectedPoints,
        /// FrequencyPoints, LastFactorPoints and LastFactorMarkTypes use MarkersStyle. These are
        /// distinct interfaces, so a value from one group cannot be assigned to the other.
        /// </summary>
        [DispId(1610809359)]
        MarkerStyle Marker
        {
            [DispId(1610809359)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809359)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809361)]
        MarkersStyle SelectedPoints
        {
            [DispId(1610809361)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809361)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809363)]
        MarkersStyle FrequencyPoints
        {
            [DispId(1610809363)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809363)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Bar, Box, Whisker and Whisker2 all use BarStyle, so the compiler accepts a value read
        /// from one as the value for any of the other three.
        /// </summary>
        [DispId(1610809365)]
        BarStyle Bar
        {
            [DispId(1610809365)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809365)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809367)]
        BarStyle Box
        {
            [DispId(1610809367)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809367)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809369)]
        BarStyle Whisker
        {
            [DispId(1610809369)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809369)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809371)]
        BarStyle Whisker2
        {
            [DispId(1610809371)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809371)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Voronoi is another LineStyle slot, placed between Whisker2 and Spike3D in vtable order.
        /// </summary>
        [DispId(1610809373)]
        LineStyle Voronoi
        {
            [DispId(1610809373)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809373)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809375)]
        LineStyle Spike3D
        {
            [DispId(1610809375)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809375)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// PieSettings, IconAttributes, Spec3DAttributes, CatOvlAttributes and PlotEssence each use
        /// a type found nowhere else in this interface. The compiler therefore rejects a value of
        /// the wrong type here, unlike with the shared LineStyle and BarStyle properties.
        /// </summary>
        [DispId(1610809377)]
        PieSettingsStyle PieSettings
        {
            [DispId(1610809377)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809377)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809379)]
        SpecialIconStyle IconAttributes
        {
            [DispId(1610809379)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809379)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809381)]
        Special3DAttributesStyle Spec3DAttributes
        {
            [DispId(1610809381)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809381)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809383)]
        CategorizedOverlaidAttributesStyle CatOvlAttributes
        {
            [DispId(1610809383)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809383)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809385)]
        PlotEssenceStyle PlotEssence
        {
            [DispId(1610809385)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809385)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// SpecialMarker shares MarkerStyle with Marker, so the compiler cannot catch an assignment
        /// meant for the other.
        /// </summary>
        [DispId(1610809387)]
        MarkerStyle SpecialMarker
        {
            [DispId(1610809387)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809387)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// The three label properties pair two LineStyle members with one AreaStyle member, so only
        /// the frame area stands out by type.
        /// </summary>
        [DispId(1610809389)]
        LineStyle LabelsConnectingLine
        {
            [DispId(1610809389)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809389)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809391)]
        LineStyle LabelsFrameLine
        {
            [DispId(1610809391)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809391)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809393)]
        AreaStyle LabelsFrameArea
        {
            [DispId(1610809393)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809393)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// LastFactorPoints and LastFactorMarkTypes share MarkersStyle, with LastFactorColors, a
        /// ColorsStyle, declared between them.
        /// </summary>
        [DispId(1610809395)]
        MarkersStyle LastFactorPoints
        {
            [DispId(1610809395)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809395)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        [DispId(1610809397)]
        ColorsStyle LastFactorColors
        {
            [DispId(1610809397)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809397)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// LastFactorMarkTypes is the last member, so any new member belongs after it. Inserting
        /// one earlier would shift every later vtable slot and break early-bound calls, even if
        /// each DispId stayed correct.
        /// </summary>
        [DispId(1610809399)]
        MarkersStyle LastFactorMarkTypes
        {
            [DispId(1610809399)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(1610809399)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
