/*
 * Declares the managed view of a COM dual interface for a two-dimensional graph axis, so .NET code
 * can read and change its scale range, stepping, labels, tick marks, grid lines, number formats,
 * scale breaks and transfer of axis settings. No member has a managed body: each is marked
 * InternalCall with the runtime code type, so a call on the runtime-callable wrapper goes straight
 * to the COM object's vtable slot, and the DispId serves late-bound IDispatch callers. Strings
 * cross as BSTRs and sub-objects as COM interface pointers wrapped on return. Most settings are
 * get/set pairs sharing one DispId, while derived values such as Minimum, Maximum and Step are
 * read-only.
 */
using SolteNor;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// The Guid is the interface ID the runtime asks the COM object for when a wrapper is cast to
    /// this type, and FDual with FDispatchable means the same members are reachable by vtable and
    /// by IDispatch. A ComImport interface gets its vtable only from its own declared members, in
    /// declaration order, not from the Axis base, so members must not be reordered, removed or
    /// inserted between others; any member that repeats one from Axis has to stay here too.
    /// </summary>
    [ComImport, Guid("C9E2B03E-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Axis2D : Axis
    {
        /// <summary>
        /// Read-only; the returned interface pointer is wrapped as STATISTICA._Application, so the
        /// axis can reach the host application without walking up through its parents.
        /// </summary>
        [DispId(0x60020000)]
        STATISTICA._Application Application { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Marshaled as a bare IDispatch and typed object, so the parent's concrete interface is
        /// not fixed here; callers must cast to the interface they expect or use late binding.
        /// </summary>
        [DispId(0x60020001)]
        object Parent { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Returned as a BSTR and converted to a managed string; there is no setter, so the name
        /// cannot be changed through this interface.
        /// </summary>
        [DispId(0x60020002)]
        string Name { [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Gives the graph document that owns this axis, as opposed to ParentGraph and Graph below,
        /// which return the GraphObject type.
        /// </summary>
        [DispId(0x60020003)]
        SolteNor.Graph GraphDocument { [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Every method here is declared without PreserveSig, so a failing HRESULT from the COM
        /// object is thrown as an exception and the declared return value is the call's retval.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60020004)]
        bool IsCustomized();
        /// <summary>
        /// Takes no arguments and returns nothing, so its only effect is on the COM object's state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60020005)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60020006)]
        void DefaultStyle();
        /// <summary>
        /// The argument is optional and marshaled as a VARIANT because of UnmanagedType.Struct on
        /// an object parameter, so callers may leave it out or pass any value that maps to a
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60020007)]
        void CopyToStyle([Optional, In, MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// Read-only; each read makes a separate COM call and returns a wrapper for the GraphObject
        /// interface.
        /// </summary>
        [DispId(0x60020008)]
        SolteNor.GraphObject ParentGraph { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Sits in its own DispId group, 0x60030000, apart from the 0x60020000 members above and
        /// the 0x60040000 axis members below.
        /// </summary>
        [DispId(0x60030000)]
        int LocalID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030000)] get; }
        /// <summary>
        /// Both accessors share DispId 0x60040000 as a propget/propput pair; the setter passes the
        /// style as an interface pointer, so the object assigned must be a COM-backed AxisStyle.
        /// </summary>
        [DispId(0x60040000)]
        SolteNor.AxisStyle Style { [DispId(0x60040000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040000)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// Returns the attributes sub-object; it can only be read here, so attributes are changed
        /// through the returned object rather than by assignment.
        /// </summary>
        [DispId(0x60040002)]
        SolteNor.AxisAttributes Attribute { [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60040003)]
        SolteNor.AxisTitle Title { [DispId(0x60040003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Returns the object holding custom scale values; it is used together with
        /// DisplayCustomLabels, DisplayCustomTickMark and DisplayCustomGridLine below.
        /// </summary>
        [DispId(0x60040004)]
        SolteNor.CustomScaleValues CustomScaleValues { [DispId(0x60040004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Enum values cross as their underlying integers, so a value outside ScaleRangeType is
        /// passed to COM unchanged rather than rejected here.
        /// </summary>
        [DispId(0x60040005)]
        SolteNor.ScaleRangeType RangeMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040005)] get; [DispId(0x60040005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Read-only, like ManualMaximum; both bounds are written only through SetManualRange,
        /// which sets them in one call.
        /// </summary>
        [DispId(0x60040007)]
        double ManualMinimum { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040007)] get; }
        [DispId(0x60040008)]
        double ManualMaximum { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040008)] get; }

        /// <summary>
        /// Takes min before max as two doubles in one call, so both bounds arrive together; for
        /// example SetManualRange(0, 100) sets 0 as the minimum and 100 as the maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040009)]
        void SetManualRange([In] double min, [In] double max);

        /// <summary>
        /// Plain bool with no MarshalAs, so it uses the default COM interop marshaling for bool on
        /// an interface, which is VARIANT_BOOL.
        /// </summary>
        [DispId(0x6004000A)]
        bool StartFrom0 { [DispId(0x6004000A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x6004000A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x6004000C)]
        bool AdjustMarginsToMajorUnits { [DispId(0x6004000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x6004000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Typed as the AutoMarginTypes enum and paired with AdjustMarginsToMajorUnits above; both
        /// are read and written independently.
        /// </summary>
        [DispId(0x6004000E)]
        SolteNor.AutoMarginTypes Margins { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004000E)] get; [DispId(0x6004000E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// StepMode, StepSize and StepCount each have their own get/set pair, so setting one does
        /// not, within this declaration, set the others.
        /// </summary>
        [DispId(0x60040010)]
        SolteNor.ScaleStepType StepMode { [DispId(0x60040010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x60040012)]
        double StepSize { [DispId(0x60040012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Typed as ScaleStepStart even though the member is named StepCount; use the enum type as
        /// declared when assigning.
        /// </summary>
        [DispId(0x60040014)]
        SolteNor.ScaleStepStart StepCount { [DispId(0x60040014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// MinorUnitsMode and MinorUnitsNumber are separate properties; the count is a plain int
        /// and nothing here checks its range.
        /// </summary>
        [DispId(0x60040016)]
        SolteNor.GraphMinorUnitsMode MinorUnitsMode { [DispId(0x60040016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x60040018)]
        int MinorUnitsNumber { [DispId(0x60040018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Takes a ScaleTypes enum value; ShiftOfLogScale and AllowShiftOfLogScale further down are
        /// separate properties.
        /// </summary>
        [DispId(0x6004001A)]
        SolteNor.ScaleTypes ScaleType { [DispId(0x6004001A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x6004001A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x6004001C)]
        bool ReverseScaling { [DispId(0x6004001C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x6004001C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Sets how scales behave in a multiple graph, passed as a MultiGraphScales enum value.
        /// </summary>
        [DispId(0x6004001E)]
        SolteNor.MultiGraphScales ScalesInMultipleGraph { [DispId(0x6004001E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x6004001E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// The Display* flags that follow are independent bool get/set pairs; each switches one
        /// part of the axis on or off and none takes an index.
        /// </summary>
        [DispId(0x60040020)]
        bool DisplayAutoLabels { [DispId(0x60040020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x60040022)]
        bool DisplayDataValues { [DispId(0x60040022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040022), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x60040024)]
        bool DisplayCustomLabels { [DispId(0x60040024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// These three flags switch the major, minor and custom tick marks; their appearance is set
        /// through the MajorTickMark, MinorTickMark and CustomTickMark objects below.
        /// </summary>
        [DispId(0x60040026)]
        bool DisplayMajorTickMark { [DispId(0x60040026), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040026), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x60040028)]
        bool DisplayMinorTickMark { [DispId(0x60040028), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040028), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x6004002A)]
        bool DisplayCustomTickMark { [DispId(0x6004002A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x6004002A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// These three flags switch the major, minor and custom grid lines, whose appearance comes
        /// from MajorGridLine, MinorGridLine and CustomGridLine.
        /// </summary>
        [DispId(0x6004002C)]
        bool DisplayMajorGridLine { [DispId(0x6004002C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004002C)] [param: In] set; }
        [DispId(0x6004002E)]
        bool DisplayMinorGridLine { [DispId(0x6004002E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x6004002E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x60040030)]
        bool DisplayCustomGridLine { [DispId(0x60040030), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040030), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// This and the following tick-mark and line members are read-only, so to change a tick
        /// mark or grid line the caller edits the returned object rather than assigning a new one.
        /// </summary>
        [DispId(0x60040032)]
        SolteNor.TickMark MajorTickMark { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040032)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60040033)]
        SolteNor.Line MajorGridLine { [DispId(0x60040033), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60040034)]
        SolteNor.TickMark MinorTickMark { [DispId(0x60040034), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60040035)]
        SolteNor.Line MinorGridLine { [DispId(0x60040035), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60040036)]
        SolteNor.TickMark CustomTickMark { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040036)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60040037)]
        SolteNor.Line CustomGridLine { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040037)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The format string crosses as a BSTR each way; nothing on the managed side checks its
        /// syntax.
        /// </summary>
        [DispId(0x60040038)]
        string NumberFormat { [DispId(0x60040038), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040038), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Separate from NumberFormat and CategoryFormat; ActualFormatType with the
        /// IsFormatActuallyUsed indexer further down reports whether a given format is in use.
        /// </summary>
        [DispId(0x6004003A)]
        string PercentFormat { [DispId(0x6004003A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004003A)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Returns a GraphicsFont2 interface for the axis labels; it is read-only, so the font is
        /// changed through the returned object.
        /// </summary>
        [DispId(0x6004003C)]
        SolteNor.GraphicsFont2 Font { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004003C)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// MainLine and DimmedLine are separate Line objects returned by reference, each read being
        /// its own COM call.
        /// </summary>
        [DispId(0x6004003D)]
        SolteNor.Line MainLine { [DispId(0x6004003D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6004003E)]
        SolteNor.Line DimmedLine { [DispId(0x6004003E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A bool get/set pair sharing DispId 0x6004003F.
        /// </summary>
        [DispId(0x6004003F)]
        bool TextLabelsFromDataSet { [DispId(0x6004003F), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x6004003F), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// SkipValuesState picks a SkipValues mode and SkipValuesCount holds an int count; they are
        /// set separately.
        /// </summary>
        [DispId(0x60040041)]
        SolteNor.SkipValues SkipValuesState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040041)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040041)] [param: In] set; }
        [DispId(0x60040043)]
        int SkipValuesCount { [DispId(0x60040043), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040043)] [param: In] set; }
        /// <summary>
        /// Takes a ScaleValuesDirection enum value for the orientation of the scale values.
        /// </summary>
        [DispId(0x60040045)]
        SolteNor.ScaleValuesDirection ScaleValuesOrientation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040045)] get; [DispId(0x60040045), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Minimum, Maximum and Step are read-only and distinct from ManualMinimum, ManualMaximum
        /// and StepSize, which hold the values set by the caller.
        /// </summary>
        [DispId(0x60040047)]
        double Minimum { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040047)] get; }
        [DispId(0x60040048)]
        double Maximum { [DispId(0x60040048), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        [DispId(0x60040049)]
        double Step { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040049)] get; }
        /// <summary>
        /// RelatedToPlot and RelatedPlotID are independent properties; the ID is a plain int with
        /// no range check here.
        /// </summary>
        [DispId(0x6004004A)]
        bool RelatedToPlot { [DispId(0x6004004A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004004A)] [param: In] set; }
        [DispId(0x6004004C)]
        int RelatedPlotID { [DispId(0x6004004C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004004C)] [param: In] set; }

        /// <summary>
        /// FileName crosses as a BSTR; Settings and Axes are enums passed by value, and the same
        /// pair is taken by TransferPaste.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004004E)]
        void TransferOpen([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] SolteNor.AxisTransferSettings Settings, [In] SolteNor.AxisTransferAxes Axes);

        /// <summary>
        /// Overwrite defaults to false in metadata, so C# callers that leave it out pass false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004004F)]
        void TransferSaveAs([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Overwrite = false);

        /// <summary>
        /// Takes the same AxisTransferSettings and AxisTransferAxes pair as TransferOpen but no
        /// file name.
        /// </summary>
        [DispId(0x60040050), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void TransferPaste([In] SolteNor.AxisTransferSettings Settings, [In] SolteNor.AxisTransferAxes Axes);
        /// <summary>
        /// Takes no arguments and returns nothing; the matching paste is TransferPaste above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040051)]
        void TransferCopy();
        /// <summary>
        /// Declared with its setter before its getter; both accessors share DispId 0x60040052 and
        /// carry BSTR marshaling.
        /// </summary>
        [DispId(0x60040052)]
        string CategoryFormat { [DispId(0x60040052), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(0x60040052), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// IndexerName makes this C# indexer the COM property IsFormatActuallyUsed, so managed code
        /// reads it as axis[type] with an ActualFormatType argument; it has no setter.
        /// </summary>
        [IndexerName("IsFormatActuallyUsed"), DispId(0x60040054)]
        bool this[[In] SolteNor.ActualFormatType Type] { [DispId(0x60040054), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040055), SpecialName]
        bool get_DisplayLine([In, Optional, DefaultParameterValue(1)] int no);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040055), SpecialName]
        void set_DisplayLine([In, Optional, DefaultParameterValue(1)] int no, [In] bool value);

        /// <summary>
        /// Marked hidden in the type library, which keeps it out of object browsers without
        /// stopping calls; it returns the same GraphObject type as ParentGraph.
        /// </summary>
        [DispId(0x60040057)]
        SolteNor.GraphObject Graph { [DispId(0x60040057), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// FullScaleMin and FullScaleMax are read-only doubles, separate from Minimum and Maximum
        /// above.
        /// </summary>
        [DispId(0x60040058)]
        double FullScaleMin { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040058)] get; }
        [DispId(0x60040059)]
        double FullScaleMax { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040059)] get; }
        /// <summary>
        /// A bool get/set pair on DispId 0x6004005A.
        /// </summary>
        [DispId(0x6004005A)]
        bool IntegerStep { [DispId(0x6004005A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x6004005A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// Same accessor-method pattern as DisplayLine, but here the index has no default and must
        /// always be passed, as in get_DisplayGridLines(1).
        /// </summary>
        [DispId(0x6004005C), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool get_DisplayGridLines([In] int no);
        /// <summary>
        /// The index comes first and the flag second, matching get_DisplayGridLines on the same
        /// DispId.
        /// </summary>
        [DispId(0x6004005C), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void set_DisplayGridLines([In] int no, [In] bool value);

        /// <summary>
        /// A double get/set pair; AllowShiftOfLogScale below is a separate bool property.
        /// </summary>
        [DispId(0x6004005E)]
        double ShiftOfLogScale { [DispId(0x6004005E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004005E)] [param: In] set; }
        /// <summary>
        /// ShiftAxis is a bool flag and ShiftAxisBy an int amount, each set on its own.
        /// </summary>
        [DispId(0x60040060)]
        bool ShiftAxis { [DispId(0x60040060), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040060)] [param: In] set; }
        [DispId(0x60040062)]
        int ShiftAxisBy { [DispId(0x60040062), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040062), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Returns the reference lines collection object by interface; IncludeReferenceLines below
        /// is a separate flag.
        /// </summary>
        [DispId(0x60040064)]
        SolteNor.ReferenceLines ReferenceLines { [DispId(0x60040064), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60040065)]
        bool AllowShiftOfLogScale { [DispId(0x60040065), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040065), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// DateTimeStep, DateTimeStepUnit and DateTimeStepSize are three independent properties;
        /// the size is an int, while StepSize above is a double.
        /// </summary>
        [DispId(0x60040067)]
        bool DateTimeStep { [DispId(0x60040067), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040067), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x60040069)]
        SolteNor.DateStepUnit DateTimeStepUnit { [DispId(0x60040069), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x60040069), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x6004006B)]
        int DateTimeStepSize { [DispId(0x6004006B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x6004006B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// AutoAngleLabels and ManualLabelsAngle are separate; the angle is an int with no range
        /// check here.
        /// </summary>
        [DispId(0x6004006D)]
        bool AutoAngleLabels { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004006D)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6004006D)] [param: In] set; }
        [DispId(0x6004006F)]
        int ManualLabelsAngle { [DispId(0x6004006F), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(0x6004006F), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// A bool get/set pair on DispId 0x60040071.
        /// </summary>
        [DispId(0x60040071)]
        bool OnlyDisplayValuesWithText { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040071)] get; [DispId(0x60040071), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x60040073)]
        bool IncludeReferenceLines { [DispId(0x60040073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60040073)] [param: In] set; }
        /// <summary>
        /// Starts a new DispId group, 0x60050000; it returns the scale breaks collection object by
        /// interface.
        /// </summary>
        [DispId(0x60050000)]
        SolteNor.ScaleBreaks ScaleBreaks { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60050000)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Declared with its setter before its getter; both accessors use DispId 0x60050001.
        /// </summary>
        [DispId(0x60050001)]
        bool ScaleBreakIgnoreAll { [DispId(0x60050001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60050001)] get; }
    }
}
