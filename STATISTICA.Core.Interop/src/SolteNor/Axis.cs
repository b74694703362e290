/*
 * Declares the managed view of a COM axis object; the interface has no managed code, and the
 * runtime turns every call into a COM call on the object behind it. Arguments and results are
 * converted on the way in and out: strings go as BSTR, the optional style argument goes as a
 * VARIANT, and object members return further COM interfaces (styles, tick marks, lines, fonts,
 * reference lines). Callers get those and then set their members, so most axis settings are a
 * chain of calls starting here. All axis state lives in the COM object; nothing is cached on the
 * managed side, so each property read is a fresh call. The one order rule visible here is that
 * manual range bounds are written as a pair through SetManualRange and read back one at a time.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// COM import of a dual interface: calls go through the vtable when bound early and through
    /// IDispatch by DispId when late-bound, so member order and every DispId must match the
    /// registered type library exactly. Reordering, inserting or removing members breaks
    /// early-bound callers even if names still match.
    /// </summary>
    [ComImport, Guid("C9E2B03D-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Axis : _IObjectElement2
    {
        /// <summary>
        /// The DispIds in the 0x6001xxxx range belong to the members shared with the base element
        /// interface; they are redeclared here so the vtable layout matches.
        /// </summary>
        [DispId(0x60010000)]
        STATISTICA._Application Application { [DispId(0x60010000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Marshalled as IDispatch and typed as object, so callers must cast it or use late
        /// binding; the interface gives no typed parent.
        /// </summary>
        [DispId(0x60010001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-only and returned as a BSTR that the runtime turns into a managed string and frees
        /// on each read.
        /// </summary>
        [DispId(0x60010002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Returns the Graph interface. It is distinct from the hidden Graph member further down,
        /// which returns GraphObject under a different DispId.
        /// </summary>
        [DispId(0x60010003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Declared as a method, not a property. Its bool result crosses as a COM VARIANT_BOOL, the
        /// default for bool on an imported COM interface.
        /// </summary>
        [DispId(0x60010004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsCustomized();
        /// <summary>
        /// Takes no arguments and returns nothing; any failure reported by the COM object surfaces
        /// in managed code as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010005)]
        void ActivateStyle();
        /// <summary>
        /// Same shape as ActivateStyle, one DispId higher; the two must stay in this order to keep
        /// the vtable slots aligned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010006)]
        void DefaultStyle();
        /// <summary>
        /// The argument is marshalled as a VARIANT, so any boxed value can be passed. Because it is
        /// marked Optional, callers may omit it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010007)]
        void CopyToStyle([MarshalAs(UnmanagedType.Struct), In, Optional] object inStyle);
        /// <summary>
        /// Last of the shared element members at 0x60010008, nine slots from 0x60010000. Returns
        /// the same GraphObject type as the hidden Graph accessor.
        /// </summary>
        [DispId(0x60010008)]
        GraphObject ParentGraph { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010008)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Sits alone in the 0x6002xxxx DispId range between the shared element members and the
        /// axis-specific ones.
        /// </summary>
        [DispId(0x60020000)]
        int LocalID { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// Axis-specific members begin at 0x60030000. Read-write properties take two DispId slots,
        /// so the next free number skips one after each of them.
        /// </summary>
        [DispId(0x60030000)]
        AxisStyle Style { [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// Read-only, so it needs one DispId. It sits at 0x60030002 because Style, being
        /// read-write, took 0x60030000 and the number after it.
        /// </summary>
        [DispId(0x60030002)]
        AxisAttributes Attribute { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030002)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-only interface accessor at 0x60030003, directly after Attribute, since neither
        /// takes a second slot.
        /// </summary>
        [DispId(0x60030003)]
        AxisTitle Title { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030003)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The property name matches its type name; C# allows this, and callers reach the object as
        /// axis.CustomScaleValues.
        /// </summary>
        [DispId(0x60030004)]
        CustomScaleValues CustomScaleValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-write; the following DispId is 0x60030007 because a read-write property takes two
        /// slots.
        /// </summary>
        [DispId(0x60030005)]
        ScaleRangeType RangeMode { [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Read-only; written only through SetManualRange.
        /// </summary>
        [DispId(0x60030007)]
        double ManualMinimum { [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// Read-only; written only through SetManualRange.
        /// </summary>
        [DispId(0x60030008)]
        double ManualMaximum { [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// Minimum and maximum are set together through this call; ManualMinimum and ManualMaximum
        /// are read-only, so there is no way to set one bound alone from here.
        /// </summary>
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetManualRange([In] double min, [In] double max);
        /// <summary>
        /// Read-write bool at 0x6003000A. SetManualRange, a method, took only 0x60030009, so this
        /// follows it directly, and the next member starts two numbers on at 0x6003000C.
        /// </summary>
        [DispId(0x6003000A)]
        bool StartFrom0 { [DispId(0x6003000A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6003000A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Starts a run of read-write properties spaced two DispIds apart: 0x0C, 0x0E, 0x10, 0x12,
        /// 0x14, and so on up to 0x30.
        /// </summary>
        [DispId(0x6003000C)]
        bool AdjustMarginsToMajorUnits { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000C)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000C)] [param: In] set; }

        /// <summary>
        /// Typed with the AutoMarginTypes enum, which crosses to COM as its integer value. Its
        /// setter shares the getter's DispId 0x6003000E.
        /// </summary>
        [DispId(0x6003000E)]
        AutoMarginTypes Margins { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000E)] get; [DispId(0x6003000E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Enum-typed read-write property at 0x60030010. Getter and setter carry the same DispId;
        /// only the accessor kind tells them apart.
        /// </summary>
        [DispId(0x60030010)]
        ScaleStepType StepMode { [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030010)] [param: In] set; }

        /// <summary>
        /// A double read and written by value, with no marshalling attribute needed since double
        /// maps directly to the COM 8-byte real.
        /// </summary>
        [DispId(0x60030012)]
        double StepSize { [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// The property name and its enum type name differ; both must stay as declared to match the
        /// type library.
        /// </summary>
        [DispId(0x60030014)]
        ScaleStepStart StepCount { [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Enum-typed read-write property at 0x60030016, paired with MinorUnitsNumber two slots
        /// later.
        /// </summary>
        [DispId(0x60030016)]
        GraphMinorUnitsMode MinorUnitsMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030016)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030016)] [param: In] set; }

        /// <summary>
        /// Plain 32-bit integer, read and written by value; no range is enforced on the managed
        /// side, so any check happens in the COM object.
        /// </summary>
        [DispId(0x60030018)]
        int MinorUnitsNumber { [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Read-write enum at 0x6003001A; the property is named ScaleType while its type is
        /// ScaleTypes.
        /// </summary>
        [DispId(0x6003001A)]
        ScaleTypes ScaleType { [DispId(0x6003001A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6003001A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Read-write bool; like every bool here it crosses as VARIANT_BOOL, so the COM side sees
        /// true and false as that type's values.
        /// </summary>
        [DispId(0x6003001C)]
        bool ReverseScaling { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001C)] get; [DispId(0x6003001C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Last of the scale settings before the display flags. Read-write at 0x6003001E, so the
        /// first display flag lands at 0x60030020.
        /// </summary>
        [DispId(0x6003001E)]
        MultiGraphScales ScalesInMultipleGraph { [DispId(0x6003001E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6003001E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// First of nine read-write bool display flags laid out from 0x60030020 to 0x60030030, each
        /// two DispIds after the one before.
        /// </summary>
        [DispId(0x60030020)]
        bool DisplayAutoLabels { [DispId(0x60030020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030020)] [param: In] set; }

        /// <summary>
        /// Read-write bool at 0x60030022, between DisplayAutoLabels and DisplayCustomLabels in the
        /// flag run.
        /// </summary>
        [DispId(0x60030022)]
        bool DisplayDataValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030022)] get; [DispId(0x60030022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Third label flag at 0x60030024. The run continues with major, minor and custom tick-mark
        /// flags, then the matching grid-line flags.
        /// </summary>
        [DispId(0x60030024)]
        bool DisplayCustomLabels { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030024)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030024)] [param: In] set; }

        /// <summary>
        /// Start of the tick-mark flags; the major, minor and custom flags take 0x26, 0x28 and
        /// 0x2A.
        /// </summary>
        [DispId(0x60030026)]
        bool DisplayMajorTickMark { [DispId(0x60030026), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60030026), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Minor tick-mark flag at 0x60030028, between the major and custom ones.
        /// </summary>
        [DispId(0x60030028)]
        bool DisplayMinorTickMark { [DispId(0x60030028), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60030028), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Custom tick-mark flag at 0x6003002A; the grid-line flags follow in the same major,
        /// minor, custom order.
        /// </summary>
        [DispId(0x6003002A)]
        bool DisplayCustomTickMark { [DispId(0x6003002A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6003002A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Start of the grid-line flags at 0x6003002C, mirroring the tick-mark flags just above.
        /// </summary>
        [DispId(0x6003002C)]
        bool DisplayMajorGridLine { [DispId(0x6003002C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003002C)] [param: In] set; }

        /// <summary>
        /// Minor grid-line flag at 0x6003002E.
        /// </summary>
        [DispId(0x6003002E)]
        bool DisplayMinorGridLine { [DispId(0x6003002E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6003002E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Last flag in the run at 0x60030030. It is read-write, so the next member, MajorTickMark,
        /// starts at 0x60030032.
        /// </summary>
        [DispId(0x60030030)]
        bool DisplayCustomGridLine { [DispId(0x60030030), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60030030), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Read-only accessor; whether the tick mark is shown is set through DisplayMajorTickMark
        /// rather than through this object.
        /// </summary>
        [DispId(0x60030032)]
        TickMark MajorTickMark { [DispId(0x60030032), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-only accessor; shown or hidden through DisplayMajorGridLine.
        /// </summary>
        [DispId(0x60030033)]
        Line MajorGridLine { [DispId(0x60030033), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-only, one slot at 0x60030034. It returns the same TickMark interface as
        /// MajorTickMark and CustomTickMark, so code written for one works on all three.
        /// </summary>
        [DispId(0x60030034)]
        TickMark MinorTickMark { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030034)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns the same Line interface as the other grid-line accessors and as MainLine and
        /// DimmedLine.
        /// </summary>
        [DispId(0x60030035)]
        Line MinorGridLine { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030035)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Custom tick-mark accessor at 0x60030036. The six object accessors from 0x32 to 0x37
        /// alternate between a tick mark and a grid line.
        /// </summary>
        [DispId(0x60030036)]
        TickMark CustomTickMark { [DispId(0x60030036), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Last of the six read-only accessors; being one slot each, they run on consecutive
        /// DispIds up to 0x60030037.
        /// </summary>
        [DispId(0x60030037)]
        Line CustomGridLine { [DispId(0x60030037), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Strings cross as BSTR both ways, so the runtime allocates and frees them on each call.
        /// </summary>
        [DispId(0x60030038)]
        string NumberFormat { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030038)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60030038), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Same BSTR handling as NumberFormat. Read-write at 0x6003003A, so Font follows at
        /// 0x6003003C.
        /// </summary>
        [DispId(0x6003003A)]
        string PercentFormat { [DispId(0x6003003A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6003003A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Read-only interface accessor; font changes are made on the returned GraphicsFont2
        /// object, not through a setter here.
        /// </summary>
        [DispId(0x6003003C)]
        GraphicsFont2 Font { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003003C)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-only Line accessor at 0x6003003D; MainLine and DimmedLine are consecutive because
        /// each takes one DispId.
        /// </summary>
        [DispId(0x6003003D)]
        Line MainLine { [DispId(0x6003003D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Second Line accessor, at 0x6003003E, right after MainLine.
        /// </summary>
        [DispId(0x6003003E)]
        Line DimmedLine { [DispId(0x6003003E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-write bool at 0x6003003F; the skip-values pair follows two slots on, at 0x60030041.
        /// </summary>
        [DispId(0x6003003F)]
        bool TextLabelsFromDataSet { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003003F)] get; [DispId(0x6003003F), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Enum-typed read-write state at 0x60030041, paired with the integer count SkipValuesCount
        /// at 0x60030043.
        /// </summary>
        [DispId(0x60030041)]
        SkipValues SkipValuesState { [DispId(0x60030041), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030041)] [param: In] set; }

        /// <summary>
        /// Plain int read and written by value at 0x60030043; the managed side places no bounds on
        /// it.
        /// </summary>
        [DispId(0x60030043)]
        int SkipValuesCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030043)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030043)] [param: In] set; }

        /// <summary>
        /// Read-write at 0x60030045, so the read-only Minimum that follows lands at 0x60030047.
        /// </summary>
        [DispId(0x60030045)]
        ScaleValuesDirection ScaleValuesOrientation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030045)] get; [DispId(0x60030045), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Read-only.
        /// </summary>
        [DispId(0x60030047)]
        double Minimum { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030047)] get; }

        /// <summary>
        /// Read-only.
        /// </summary>
        [DispId(0x60030048)]
        double Maximum { [DispId(0x60030048), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// Read-only.
        /// </summary>
        [DispId(0x60030049)]
        double Step { [DispId(0x60030049), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// Read-write bool at 0x6003004A, paired with the integer RelatedPlotID two slots later at
        /// 0x6003004C.
        /// </summary>
        [DispId(0x6003004A)]
        bool RelatedToPlot { [DispId(0x6003004A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6003004A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Plain integer id.
        /// </summary>
        [DispId(0x6003004C)]
        int RelatedPlotID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003004C)] get; [DispId(0x6003004C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Settings and Axes are passed by value as COM enum arguments.
        /// </summary>
        [DispId(0x6003004E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TransferOpen([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] AxisTransferSettings Settings, [In] AxisTransferAxes Axes);
        /// <summary>
        /// Overwrite defaults to false when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003004F)]
        void TransferSaveAs([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] bool Overwrite = false);
        /// <summary>
        /// Takes the same Settings and Axes arguments as TransferOpen.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030050)]
        void TransferPaste([In] AxisTransferSettings Settings, [In] AxisTransferAxes Axes);
        /// <summary>
        /// Takes no arguments; the four transfer methods hold consecutive DispIds from 0x6003004E
        /// to 0x60030051 because methods take one slot each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030051)]
        void TransferCopy();
        /// <summary>
        /// Read-write BSTR property at 0x60030052. The IsFormatActuallyUsed indexer follows at
        /// 0x60030054, two numbers on.
        /// </summary>
        [DispId(0x60030052)]
        string CategoryFormat { [DispId(0x60030052), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60030052), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Exposed to COM as the property IsFormatActuallyUsed taking an ActualFormatType argument;
        /// C# sees it only as an indexer, so callers write axis[type] rather than a named member.
        /// </summary>
        [IndexerName("IsFormatActuallyUsed"), DispId(0x60030054)]
        bool this[[In] ActualFormatType Type] { [DispId(0x60030054), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// Parameterized COM property split into accessor methods because C# cannot declare a
        /// property with arguments. The getter and setter share one DispId, and the index defaults
        /// to 1 when omitted.
        /// </summary>
        [DispId(0x60030055), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        bool get_DisplayLine([In] int no = 1);
        /// <summary>
        /// The index comes first and the value last, the order COM uses for a parameterized
        /// property put; the default of 1 is declared through DefaultParameterValue so it appears
        /// in the metadata even though a required parameter follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030055), SpecialName]
        void set_DisplayLine([Optional, In, DefaultParameterValue(1)] int no, [In] bool value);
        /// <summary>
        /// Marked hidden in the type library, so object browsers and IntelliSense over the library
        /// do not list it, though it is still callable. It has the same GraphObject type as
        /// ParentGraph.
        /// </summary>
        [DispId(0x60030057)]
        GraphObject Graph { [DispId(0x60030057), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-only.
        /// </summary>
        [DispId(0x60030058)]
        double FullScaleMin { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030058)] get; }

        /// <summary>
        /// Read-only.
        /// </summary>
        [DispId(0x60030059)]
        double FullScaleMax { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030059)] get; }

        /// <summary>
        /// Read-write bool at 0x6003005A. DisplayLine's getter and setter share 0x60030055, and the
        /// hidden Graph and the two full-scale bounds fill 0x57 to 0x59, which brings the numbering
        /// here.
        /// </summary>
        [DispId(0x6003005A)]
        bool IntegerStep { [DispId(0x6003005A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6003005A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Same split-accessor form as DisplayLine, but here the index has no default, so every
        /// caller must pass it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003005C), SpecialName]
        bool get_DisplayGridLines([In] int no);
        /// <summary>
        /// Setter paired with get_DisplayGridLines under the same DispId; index first, value last.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003005C), SpecialName]
        void set_DisplayGridLines([In] int no, [In] bool value);
        /// <summary>
        /// Double, read-write at 0x6003005E; paired with AllowShiftOfLogScale further down, which
        /// sits at 0x60030065.
        /// </summary>
        [DispId(0x6003005E)]
        double ShiftOfLogScale { [DispId(0x6003005E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6003005E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Read-write bool at 0x60030060; the integer ShiftAxisBy follows at 0x60030062.
        /// </summary>
        [DispId(0x60030060)]
        bool ShiftAxis { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030060)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030060)] [param: In] set; }

        /// <summary>
        /// Plain integer.
        /// </summary>
        [DispId(0x60030062)]
        int ShiftAxisBy { [DispId(0x60030062), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030062)] [param: In] set; }

        /// <summary>
        /// Read-only interface accessor taking one slot at 0x60030064, so AllowShiftOfLogScale
        /// follows at 0x60030065.
        /// </summary>
        [DispId(0x60030064)]
        ReferenceLines ReferenceLines { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030064)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-write bool at 0x60030065; the date-time step members follow at 0x67, 0x69 and 0x6B.
        /// </summary>
        [DispId(0x60030065)]
        bool AllowShiftOfLogScale { [DispId(0x60030065), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60030065), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Read-write bool at 0x60030067, first of the three date-time step members.
        /// </summary>
        [DispId(0x60030067)]
        bool DateTimeStep { [DispId(0x60030067), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60030067), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Enum-typed read-write property at 0x60030069; its type, DateStepUnit, is named
        /// differently from the property.
        /// </summary>
        [DispId(0x60030069)]
        DateStepUnit DateTimeStepUnit { [DispId(0x60030069), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x60030069), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Whole units only.
        /// </summary>
        [DispId(0x6003006B)]
        int DateTimeStepSize { [DispId(0x6003006B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6003006B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Read-write bool at 0x6003006D, paired with the integer ManualLabelsAngle two slots on at
        /// 0x6003006F.
        /// </summary>
        [DispId(0x6003006D)]
        bool AutoAngleLabels { [DispId(0x6003006D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6003006D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Integer; fractional angles cannot be expressed.
        /// </summary>
        [DispId(0x6003006F)]
        int ManualLabelsAngle { [DispId(0x6003006F), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6003006F), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Read-write bool at 0x60030071; only IncludeReferenceLines follows it.
        /// </summary>
        [DispId(0x60030071)]
        bool OnlyDisplayValuesWithText { [DispId(0x60030071), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030071)] [param: In] set; }

        /// <summary>
        /// Last member, read-write at 0x60030073. Any new member must take a DispId from the
        /// registered type library and be appended after this, never inserted earlier.
        /// </summary>
        [DispId(0x60030073)]
        bool IncludeReferenceLines { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030073)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030073)] [param: In] set; }
    }
}
