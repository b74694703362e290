/*
 * Declares the managed views of three COM dual interfaces for axis styles and axis titles, plus
 * three enums of axis options. None of the interfaces has a .NET implementation. ComImport binds
 * each one to a COM object by its Guid, and each call goes through the runtime callable wrapper,
 * either by vtable slot or by DispId through IDispatch. AxisStyle groups sub-styles that are read
 * and assigned as whole interface pointers. AxisTitle builds a title's text by assigning Text and
 * then calling the Append methods. No state is kept on the managed side; anything that persists
 * lives in the COM object.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// In a ComImport interface the order of declaration fixes the vtable slots, so these members
    /// must stay in this order. Inserting, removing or reordering one shifts every later slot, and
    /// early-bound calls then reach the wrong method, while DispId-based late binding would still
    /// work.
    /// </summary>
    [ComImport]
    [Guid("C9E2B03B-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AxisStyle : _IGStyle
    {
        /// <summary>
        /// Only a getter is declared, so assigning Application does not compile. The returned
        /// interface pointer arrives wrapped in a runtime callable wrapper.
        /// </summary>
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }

        /// <summary>
        /// Marshaled as IDispatch, so Parent comes back typed as object and must be cast to a known
        /// interface or used through dynamic.
        /// </summary>
        [DispId(1610743809)]
        object Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            get;
        }

        /// <summary>
        /// The getter and setter carry the same DispId, as an IDispatch property get/put pair does.
        /// BStr marshaling converts between .NET string and BSTR in both directions.
        /// </summary>
        [DispId(1610743810)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743812)]
        GraphicsStyles GraphicsStyles
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            get;
        }

        /// <summary>
        /// Type is read-only here: no setter is declared.
        /// </summary>
        [DispId(1610743813)]
        GraphicsStyleType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            get;
        }

        /// <summary>
        /// Clear returns a bool, which COM interop marshals by default as VARIANT_BOOL. The code
        /// gives the returned value no further meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool Clear();
        
        /// <summary>
        /// CopyFrom's parameter is typed as AxisStyle itself, so an AxisTitleStyle or another style
        /// interface cannot be passed here without a cast that the COM object would have to
        /// support.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] AxisStyle Style);

        /// <summary>
        /// Each sub-style property from here on has a getter and a setter on one shared DispId.
        /// That id must stay identical on the property and on both accessors, or late-bound and
        /// early-bound callers will disagree.
        /// </summary>
        [DispId(1610809345)]
        AxisScalingStyle Scaling
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809345)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809345)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610809347)]
        AxisParametersStyle AxisParameters
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610809349)]
        AxisDisplayStyle Display
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610809351)]
        AxisTitleStyle Title
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809351)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809351)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610809353)]
        AxisLabelsStyle Labels
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809353)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809353)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// MainLine and DimmedLine share the LineStyle type. They are told apart only by DispId and
        /// vtable slot, so swapping their ids would swap which line a caller edits.
        /// </summary>
        [DispId(1610809355)]
        LineStyle MainLine
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809355)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809355)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610809357)]
        LineStyle DimmedLine
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809357)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809357)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// MajorUnits, MinorUnits and CustomUnits all use AxisUnitsStyle. As with the two line
        /// properties, only their ids and slots keep them distinct.
        /// </summary>
        [DispId(1610809359)]
        AxisUnitsStyle MajorUnits
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809359)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809359)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610809361)]
        AxisUnitsStyle MinorUnits
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809361)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809361)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610809363)]
        AxisUnitsStyle CustomUnits
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809363)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809363)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// ReferenceLines declares only a setter, so C# code can assign a ReferenceLinesStyle but
        /// reading the property does not compile.
        /// </summary>
        [DispId(1610809365)]
        ReferenceLinesStyle ReferenceLines
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809365)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }

    /// <summary>
    /// DefaultMember("Text"), together with DispId 0 on Text, makes Text the default member. A
    /// late-bound invocation with no member name therefore reaches Text.
    /// </summary>
    [ComImport]
    [Guid("C9E2B03C-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Text")]
    public interface AxisTitle : _IObjectElement
    {
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }

        [DispId(1610743809)]
        object Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            get;
        }

        /// <summary>
        /// GraphDocument is qualified with SolteNor so that the Graph type in this namespace is the
        /// one used.
        /// </summary>
        [DispId(1610743811)]
        SolteNor.Graph GraphDocument
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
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

        /// <summary>
        /// inStyle is marshaled as a VARIANT (UnmanagedType.Struct) and is optional with no default
        /// value. When C# omits it, it is passed as a missing-argument marker rather than as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void CopyToStyle([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object inStyle);

        [DispId(1610743816)]
        SolteNor.GraphObject ParentGraph
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            get;
        }

        [DispId(1610809344)]
        GraphicsFont2Style Style
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Text reads and writes the whole title as a BSTR. The Append methods below add to this
        /// text piece by piece.
        /// </summary>
        [DispId(0)]
        string Text
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610809348)]
        GraphicsFont Font
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        void AppendText([In] [MarshalAs(UnmanagedType.BStr)] string val);

        /// <summary>
        /// Optional parameters marked DefaultParameterValue(1) get their default compiled into the
        /// caller's call site. AppendCategoryName(3) therefore sends catno 3 and classno 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        void AppendCategoryName([In] int catno, [In] [Optional] [DefaultParameterValue(1)] int classno);

        /// <summary>
        /// All three trailing indexes default to 1, so AppendPlotSymbol(2) sends (2, 1, 1, 1). A
        /// named argument can skip the middle ones: AppendPlotSymbol(2, classno2: 4) sends (2, 1,
        /// 1, 4).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        void AppendPlotSymbol([In] int plotno, [In] [Optional] [DefaultParameterValue(1)] int plclassno, [In] [Optional] [DefaultParameterValue(1)] int classno1, [In] [Optional] [DefaultParameterValue(1)] int classno2);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        void AppendPlotName([In] int plotno);

        /// <summary>
        /// The third parameter is named Type, so a named argument for it is written Type: value.
        /// Omitting it sends 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        void AppendPlotVariableName([In] int plotno, [In] int varno, [In] [Optional] [DefaultParameterValue(1)] int Type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        void AppendPlotCategoryName([In] int plotno, [In] [Optional] [DefaultParameterValue(1)] int classno);

        /// <summary>
        /// AppendPlotStatistics(5) sends plotno 5 with both class indexes at 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809355)]
        void AppendPlotStatistics([In] int plotno, [In] [Optional] [DefaultParameterValue(1)] int classno1, [In] [Optional] [DefaultParameterValue(1)] int classno2);

        /// <summary>
        /// fitno, classno1 and classno2 all default to 1. AppendFitEquation(2, 3) sends (2, 3, 1,
        /// 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        void AppendFitEquation([In] int plotno, [In] [Optional] [DefaultParameterValue(1)] int fitno, [In] [Optional] [DefaultParameterValue(1)] int classno1, [In] [Optional] [DefaultParameterValue(1)] int classno2);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        void AppendCustomFunctionEquation([In] int functno);

        /// <summary>
        /// Here the leading no comes before plotno, unlike AppendFitName and AppendFitEquation,
        /// which start with plotno. Every argument is an int, so swapped positions compile without
        /// warning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        void AppendFitSurfaceSymbol([In] int no, [In] int plotno, [In] [Optional] [DefaultParameterValue(1)] int fitno);

        /// <summary>
        /// AppendCustomFunctionSurfaceSymbol takes both arguments as required ints, with no
        /// defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        void AppendCustomFunctionSurfaceSymbol([In] int no, [In] int functno);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        void AppendFitSurfaceValue([In] int no, [In] int plotno, [In] [Optional] [DefaultParameterValue(1)] int fitno);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        void AppendCustomFunctionSurfaceValue([In] int no, [In] int functno);

        /// <summary>
        /// AppendFitLineSymbol has the same parameter order and defaults as AppendFitEquation:
        /// (plotno, fitno, classno1, classno2).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        void AppendFitLineSymbol([In] int plotno, [In] [Optional] [DefaultParameterValue(1)] int fitno, [In] [Optional] [DefaultParameterValue(1)] int classno1, [In] [Optional] [DefaultParameterValue(1)] int classno2);

        /// <summary>
        /// AppendCustomFunctionLineSymbol(4) sends functno 4 with both class indexes at 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        void AppendCustomFunctionLineSymbol([In] int functno, [In] [Optional] [DefaultParameterValue(1)] int classno1, [In] [Optional] [DefaultParameterValue(1)] int classno2);

        /// <summary>
        /// Omitting fitno in AppendFitName sends 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        void AppendFitName([In] int plotno, [In] [Optional] [DefaultParameterValue(1)] int fitno);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        void AppendCustomFunctionName([In] int functno);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        void AppendIconsCategoryLineSymbol([In] int no);

        /// <summary>
        /// Display has a getter and a setter on one DispId. The bool crosses as VARIANT_BOOL under
        /// default COM interop marshaling.
        /// </summary>
        [DispId(1610809367)]
        bool Display
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809367)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809367)]
            [param: In]
            set;
        }

        /// <summary>
        /// The TitleHorzAlign value crosses the COM boundary as its underlying integer.
        /// </summary>
        [DispId(1610809369)]
        TitleHorzAlign HorizontalAlignment
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809369)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809369)]
            [param: In]
            set;
        }

        /// <summary>
        /// LegendOptions is write-only: only a setter is declared, so reading it does not compile.
        /// It takes a plain int rather than an enum, so any integer is accepted at compile time.
        /// </summary>
        [DispId(1610809371)]
        int LegendOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809371)]
            [param: In]
            set;
        }

        /// <summary>
        /// FormattedText is read-only and separate from the writable Text property. Assigning Text
        /// is the only way this interface offers to replace the title text wholesale.
        /// </summary>
        [DispId(1610809372)]
        string FormattedText
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809372)]
            get;
        }

        /// <summary>
        /// RichEditText is read-only, like FormattedText.
        /// </summary>
        [DispId(1610809373)]
        string RichEditText
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809373)]
            get;
        }
    }

    /// <summary>
    /// AxisTitleStyle declares the same leading members in the same vtable order as AxisStyle, but
    /// none of the sub-style properties. Its CopyFrom accepts only another AxisTitleStyle.
    /// </summary>
    [ComImport]
    [Guid("C9E2B0FA-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface AxisTitleStyle : _IGStyle
    {
        [DispId(1610743808)]
        STATISTICA._Application Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }

        [DispId(1610743809)]
        object Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            get;
        }

        [DispId(1610743810)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743812)]
        SolteNor.GraphicsStyles GraphicsStyles
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            get;
        }

        [DispId(1610743813)]
        SolteNor.GraphicsStyleType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        bool Clear();
    
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] AxisTitleStyle Style);
    }

    /// <summary>
    /// AxisTransferAxes has no member with value 0, so default(AxisTransferAxes) or an unset field
    /// holds 0, which matches none of its names.
    /// </summary>
    public enum AxisTransferAxes
    {
        scgTransferAllAxes = 1,
        scgTransferCurrentAxis = 2
    }

    /// <summary>
    /// AxisTransferSettings also starts at 1, so its default value 0 likewise has no name.
    /// </summary>
    public enum AxisTransferSettings
    {
        scgTransferAllSettings = 1,
        scgTransferCustomLabels = 2
    }

    /// <summary>
    /// Each AxisType value is a multiple of 256: scgX is 1 × 256, and scgHistogramRightY is 7 × 256
    /// = 1792. Several names share a value.
    /// </summary>
    public enum AxisType
    {
        scgX = 256,
        scgY = 512,
        /// <summary>
        /// scgLeftY equals scgY (512), so the two are the same value. A switch with case labels for
        /// both fails to compile as a duplicate label, and Enum.ToString for 512 may return either
        /// name.
        /// </summary>
        scgLeftY = 512,
        scgZ = 768,
        scgRightY = 1024,
        /// <summary>
        /// scgV equals scgRightY (1024), with the same consequences for switch labels and name
        /// lookup.
        /// </summary>
        scgV = 1024,
        scgTop = 1280,
        /// <summary>
        /// scgHistogramLeftY is 6 × 256 = 1536. Together with scgHistogramRightY it continues the
        /// 256 step after scgTop at 1280.
        /// </summary>
        scgHistogramLeftY = 1536,
        scgHistogramRightY = 1792
    }
}
