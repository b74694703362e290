/*
 * Declares the managed side of a dual COM interface for a variability plot, so .NET code can drive
 * the native plot object through its vtable or through IDispatch. The interface extends
 * PlotBoxWhisker, and each inherited member is declared again with `new`, in the base order, so
 * that the slots of this interface line up with the native layout. Only the block from Type to the
 * end has no `new`, so those are the members this interface adds. No member has a managed body:
 * each accessor is marked InternalCall, and the runtime forwards the call to the COM object,
 * marshaling strings as BSTR, object as VARIANT and interface types as interface pointers.
 * Per-point and per-factor settings appear as get_/set_ method pairs sharing one DispId, because
 * C# cannot declare a non-indexer property that takes arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// The Guid must equal the interface identifier the native object accepts in QueryInterface;
    /// casting a runtime callable wrapper to this type throws InvalidCastException when the object
    /// does not support it. ComImport tells the runtime to build calls from this declaration, and
    /// the declaration order fixes each member's vtable slot. Inserting, removing or reordering any
    /// member, including the redeclared base members, shifts every later slot, and calls then land
    /// on the wrong native method.
    /// </summary>
    [Guid("C9E2B122-3D45-11D4-9FF4-00C04FA0D540"),
    ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface PlotVariability : PlotBoxWhisker
    {
        /// <summary>
        /// A derived COM interface does not get the inherited members in its own vtable from .NET
        /// inheritance alone, so each base member is listed again here, first to last, to reserve
        /// its slot. The `new` modifier only silences the hiding warning and does not change the
        /// marshaling.
        /// </summary>
        [DispId(1610743808)]
        new STATISTICA._Application Application { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743808)] get; }
        /// <summary>
        /// Parent is marshaled as IDispatch rather than a typed interface, so managed code receives
        /// a plain object and must cast it or use dynamic to reach its members.
        /// </summary>
        [DispId(1610743809)]
        new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743809)] get; }
        /// <summary>
        /// A returned BSTR is copied into a managed string by the marshaler, which then frees the
        /// native buffer, so the caller owns nothing unmanaged afterwards.
        /// </summary>
        [DispId(1610743810)]
        new string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743810)] get; }
        [DispId(1610743811)]
        new Graph GraphDocument { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743811)] get; }
        /// <summary>
        /// With the default signature mapping, a failing HRESULT from the native call surfaces as a
        /// managed exception, and the declared bool is the native method's out value, not its
        /// status code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        new bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        new void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        new void DefaultStyle();
        /// <summary>
        /// Because of [Optional] without a default value, C# callers may omit inStyle, and the
        /// compiler then passes Type.Missing. MarshalAs Struct sends the argument as a VARIANT, so
        /// an omitted argument arrives marked as not supplied rather than as a null value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        new void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);
        [DispId(1610743816)]
        new GraphObject ParentGraph { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610743816)] get; }
        /// <summary>
        /// This DispId, 1610809344, is exactly 65536 above the previous member's 1610743808. The
        /// same jump recurs at Style, IgnoreMissingData, Fits, BoxWidth and Type, splitting the
        /// list into blocks whose order has to be kept.
        /// </summary>
        [DispId(1610809344)]
        new int LocalID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809344)] get; }
        /// <summary>
        /// The getter and setter both carry DispId 1610874880, and IDispatch tells them apart by
        /// the invoke kind (get or put). That is why the next property, PlotName, starts two higher
        /// at 1610874882, while read-only members such as ValuesCount step by one.
        /// </summary>
        [DispId(1610874880)]
        new PlotStyle Style
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874880)]
            get;
            // [param: In] limits the setter's argument to inbound marshaling, so nothing the
            // callee does to the pointer is copied back.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874880)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610874882)]
        new string PlotName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874882)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874882)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A bool without MarshalAs in a COM interface member is marshaled as VARIANT_BOOL, where
        /// true travels as -1 and false as 0. The same holds for every bool property, argument and
        /// return value below.
        /// </summary>
        [DispId(1610874884)]
        new bool DisplayPointLabels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874884)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874884)]
            [param: In]
            set;
        }

        [DispId(1610874886)]
        new bool DisplayPointTextLabels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874886)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874886)]
            [param: In]
            set;
        }

        [DispId(1610874888)]
        new bool DisplayPointLabelsX
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874888)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874888)]
            [param: In]
            set;
        }

        [DispId(1610874890)]
        new bool DisplayPointLabelsY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874890)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874890)]
            [param: In]
            set;
        }

        [DispId(1610874892)]
        new bool DisplayPointLabelsZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874892)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874892)]
            [param: In]
            set;
        }

        [DispId(1610874894)]
        new bool DisplayPointLabelsV
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874894)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874894)]
            [param: In]
            set;
        }

        [DispId(1610874896)]
        new bool DisplayPointLabelsWeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874896)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874896)]
            [param: In]
            set;
        }

        [DispId(1610874898)]
        new bool DisplayPointLabelsPercentage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874898)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874898)]
            [param: In]
            set;
        }

        [DispId(1610874900)]
        new bool DisplayPointLabelsCounts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874900)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874900)]
            [param: In]
            set;
        }

        [DispId(1610874902)]
        new bool DisplayPointLabelsClassNames
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874902)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874902)]
            [param: In]
            set;
        }

        /// <summary>
        /// An enum crosses the boundary as its underlying integer and is not checked against the
        /// declared names. A getter can therefore return a value that no PlotLegendType member
        /// names, and switch statements on it need a default branch.
        /// </summary>
        [DispId(1610874904)]
        new PlotLegendType LegendType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874904)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874904)]
            [param: In]
            set;
        }

        [DispId(1610874906)]
        new bool DisplayMarkers
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874906)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874906)]
            [param: In]
            set;
        }

        [DispId(1610874908)]
        new bool DisplayLine
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874908)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874908)]
            [param: In]
            set;
        }

        [DispId(1610874910)]
        new bool DisplayArea
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874910)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874910)]
            [param: In]
            set;
        }

        /// <summary>
        /// For the setter, the marshaler allocates a BSTR copy of the managed string for the
        /// duration of the call and frees it afterwards. The getter hands back a new managed string
        /// on each read, so comparing results with == compares text, not identity.
        /// </summary>
        [DispId(1610874912)]
        new string LabelsFormat
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874912)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874912)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610874914)]
        new string PercentFormat
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874914)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874914)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610874916)]
        new string CountsFormat
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874916)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874916)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Interface-valued getters return a runtime callable wrapper around the native object. The
        /// wrapper keeps the native reference until it is collected or released with
        /// Marshal.ReleaseComObject, which matters when many plots are created in a loop.
        /// </summary>
        [DispId(1610874918)]
        new Line Line { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874918)] get; }
        [DispId(1610874919)]
        new Area Area { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874919)] get; }
        [DispId(1610874920)]
        new GraphicsFont2 Font { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874920)] get; }
        [DispId(1610874921)]
        new Marker Marker { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874921)] get; }
        [DispId(1610874922)]
        new Markers SelectedPoints { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874922)] get; }
        [DispId(1610874923)]
        new Markers FrequencyPoints { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874923)] get; }
        [DispId(1610874924)]
        new CategorizedOverlaidAttributes CatOvlAttributes { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874924)] get; }
        /// <summary>
        /// ValuesCount and VariablesCount are read-only, so each uses a single DispId and the ids
        /// step by one: 1610874925, then 1610874926.
        /// </summary>
        [DispId(1610874925)]
        new int ValuesCount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874925)] get; }
        [DispId(1610874926)]
        new int VariablesCount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874926)] get; }
        /// <summary>
        /// IndexerName("Variable") makes the indexer compile as a property named Variable with
        /// accessor get_Variable, matching the COM member name. C# callers still write plot[pos].
        /// </summary>
        [IndexerName("Variable")]
        [DispId(1610874927)]
        new Variable this[[In] int pos] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874927)] get; }
        /// <summary>
        /// C# has no syntax for a named property that takes an argument, so the accessor is an
        /// ordinary method that C# calls as get_ActualVariable(pos). SpecialName marks it as the
        /// accessor of such a property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        new Variable get_ActualVariable([In] ActualVar pos);
        [DispId(1610874929)]
        new PointLabels PointLabels { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874929)] get; }
        [DispId(1610874930)]
        new bool SupportsBrushing { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874930)] get; }
        /// <summary>
        /// flags and UserFlags are out only: no values are sent in, and whatever the callee writes
        /// replaces the caller's variables. The point value is sent inbound only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874931)]
        new void GetBrushingInfo([In] int point, out int flags, out int UserFlags);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874932)]
        new void SetBrushingInfo([In] int point, [In] int flags, [In] int UserFlags);
        /// <summary>
        /// Points is passed by reference, but [In] restricts marshaling to the inbound direction,
        /// so changes the callee makes to it are not copied back. flags is out only and receives an
        /// array produced by the callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874933)]
        new void GetBrushingFlags([In] ref Array Points, out Array flags);
        /// <summary>
        /// Both arrays are marked [In] with ref, so the native method receives pointers to them,
        /// and nothing it writes is marshaled back to the managed arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874934)]
        new void SetBrushingFlags([In] ref Array Points, [In] ref Array flags);
        /// <summary>
        /// data is filled by the callee and replaces whatever array the caller's variable held
        /// before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874935)]
        new void GetBrushingData([In] int point, out Array data);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874936)]
        new void SetBrushingData([In] int point, [In] ref Array data);
        /// <summary>
        /// A default such as no = 1 is stored in this declaration's metadata and copied into each
        /// call site at compile time. Callers that omit the argument send 1, and changing the value
        /// here affects them only after they are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874937)]
        [SpecialName]
        new int get_CategoryVariablesCount([In] int no = 1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        new Variable get_CategoryVariable([In] int pos, [In] int no = 1);
        /// <summary>
        /// Unlike the category accessors, which default to 1, the calculated-variable accessors
        /// default nSubgraph to 0. For example, get_CalculatedVariable(2) sends pos = 2 and
        /// nSubgraph = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874939)]
        [SpecialName]
        new int get_CalculatedVariablesCount([In] int nSubgraph = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874940)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        new Variable get_CalculatedVariable([In] int pos, [In] int nSubgraph = 0);
        /// <summary>
        /// Getter of the parameterized CategoryFormat property. It shares DispId 1610874941 with
        /// set_CategoryFormat, and the next member, get_IsFormatActuallyUsed, takes 1610874943.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874941)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        new string get_CategoryFormat([In] int no = 1);

        /// <summary>
        /// C# does not allow an optional parameter written as `= 1` before the required val, so the
        /// attributes put the same default into metadata. A call such as set_CategoryFormat(val:
        /// "0.00") therefore sends no = 1 without naming it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874941)]
        [SpecialName]
        new void set_CategoryFormat([In, Optional, DefaultParameterValue(1)] int no, [In, MarshalAs(UnmanagedType.BStr)] string val);

        /// <summary>
        /// This accessor has no setter, so it takes a single id (1610874943), and the next getter
        /// takes 1610874944.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874943)]
        [SpecialName]
        new bool get_IsFormatActuallyUsed([In] ActualFormatType Type);
        /// <summary>
        /// CaseMarked, CaseLabeled, CaseExcluded, CaseHidden, CaseColor, CaseMarker and
        /// CaseHighlighted each appear as a getter and a setter keyed by point, sharing one DispId.
        /// Each pair sits two ids above the previous one, for example 1610874944 then 1610874946.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874944)]
        [SpecialName]
        new bool get_CaseMarked([In] int point);

        /// <summary>
        /// The setter's parameters are the key first and the new value last, matching the IDispatch
        /// put convention where the property value follows the index arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874944)]
        [SpecialName]
        new void set_CaseMarked([In] int point, [In] bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874946)]
        [SpecialName]
        new bool get_CaseLabeled([In] int point);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874946)]
        [SpecialName]
        new void set_CaseLabeled([In] int point, [In] bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874948)]
        [SpecialName]
        new bool get_CaseExcluded([In] int point);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874948)]
        [SpecialName]
        new void set_CaseExcluded([In] int point, [In] bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874950)]
        [SpecialName]
        new bool get_CaseHidden([In] int point);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874950)]
        [SpecialName]
        new void set_CaseHidden([In] int point, [In] bool value);
        /// <summary>
        /// The colour travels as a plain 32-bit integer in both directions; the marshaler applies
        /// no conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874952)]
        [SpecialName]
        new int get_CaseColor([In] int point);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874952)]
        [SpecialName]
        new void set_CaseColor([In] int point, [In] int value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874954)]
        [SpecialName]
        new int get_CaseMarker([In] int point);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874954)]
        [SpecialName]
        new void set_CaseMarker([In] int point, [In] int value);
        /// <summary>
        /// ClearBrushingFlags and ClearHighlightFlags take no arguments. Their effect on the
        /// per-point Case* values is decided by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874956)]
        new void ClearBrushingFlags();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874957)]
        new void ClearHighlightFlags();
        [DispId(1610874958)]
        new bool DisplayPlot
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874958)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874958)]
            [param: In]
            set;
        }

        [DispId(1610874960)]
        new PlotEssence PlotEssence { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874960)] get; }
        /// <summary>
        /// varNumbers is an object marshaled as a VARIANT, so its runtime type decides what the
        /// native side receives. A boxed int goes as a 4-byte integer VARIANT, and an int[] goes as
        /// a SAFEARRAY of 4-byte integers. specOptions defaults to 0 at the call site when omitted,
        /// and the parameter order must stay as declared, since VARIANT and enum arguments are
        /// passed by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874961)]
        new void LinkToSpreadsheet([In, MarshalAs(UnmanagedType.Interface)] STATISTICA._Spreadsheet spreadsheet, [In] DataStoreMode caseNames, [In] DataStoreMode caseStates, [In] DataStoreMode variables, [In, MarshalAs(UnmanagedType.Struct)] object varNumbers, [In] int specOptions = 0);
        [DispId(1610874962)]
        new int CasesCount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874962)] get; }
        [DispId(1610874963)]
        new Marker SpecialMarker { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874963)] get; }
        /// <summary>
        /// Placed after CasesCount and SpecialMarker rather than beside the other Case* pairs; its
        /// slot follows that position, so it must not be moved into the earlier group.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874964)]
        [SpecialName]
        new bool get_CaseHighlighted([In] int point);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874964)]
        [SpecialName]
        new void set_CaseHighlighted([In] int point, [In] bool value);
        [DispId(1610874966)]
        new bool DisplayValidClassN
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874966)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874966)]
            [param: In]
            set;
        }

        [DispId(1610874968)]
        new bool DisplayPointLabelsNextToAxis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874968)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874968)]
            [param: In]
            set;
        }

        [DispId(1610874970)]
        new bool DisplayPointLabelsVertical
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874970)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874970)]
            [param: In]
            set;
        }

        [DispId(1610874972)]
        new bool TurnOffGradient
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874972)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874972)]
            [param: In]
            set;
        }

        /// <summary>
        /// Typed as PlotToolTipType, so the getter can return any integer the native side holds, as
        /// with the other enum properties.
        /// </summary>
        [DispId(1610874974)]
        new PlotToolTipType ToolTipTextX
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874974)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610874974)]
            [param: In]
            set;
        }

        [DispId(1610874976)]
        new PointStates PointStates { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610874976)] get; }
        /// <summary>
        /// IgnoreMissingData opens the block starting at DispId 1610940416, 65536 above the block
        /// that began at Style.
        /// </summary>
        [DispId(1610940416)]
        new bool IgnoreMissingData
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940416)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940416)]
            [param: In]
            set;
        }

        [DispId(1610940418)]
        new PlotLineType LineType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940418)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940418)]
            [param: In]
            set;
        }

        /// <summary>
        /// The axis assignment is keyed by a Plot2DScale value, and both accessors share DispId
        /// 1610940420. The custom variant, at 1610940422, carries a plain int rather than a
        /// Plot2DAxAssign.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940420)]
        [SpecialName]
        new Plot2DAxAssign get_AxisAssignment([In] Plot2DScale scale);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940420)]
        [SpecialName]
        new void set_AxisAssignment([In] Plot2DScale scale, [In] Plot2DAxAssign value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940422)]
        [SpecialName]
        new int get_CustomAxisAssignment([In] Plot2DScale scale);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940422)]
        [SpecialName]
        new void set_CustomAxisAssignment([In] Plot2DScale scale, [In] int value);
        [DispId(1610940424)]
        new PicturePoints PicturePoints { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610940424)] get; }
        [DispId(1610940425)]
        new bool IgnoreOutOfFrame
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940425)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940425)]
            [param: In]
            set;
        }

        [DispId(1610940427)]
        new Plot2DAttributes Attribute { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610940427)] get; }
        [DispId(1610940428)]
        new bool DrawOutOfFrameBox
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940428)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610940428)]
            [param: In]
            set;
        }

        [DispId(1610940430)]
        new Line LabelsConnectingLine { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610940430)] get; }
        [DispId(1610940431)]
        new Line LabelsFrameLine { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610940431)] get; }
        [DispId(1610940432)]
        new Area LabelsFrameArea { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610940432)] get; }
        /// <summary>
        /// Per-point label offsets are doubles keyed by point, with the getter and setter sharing
        /// one id, 1610940433 for right and 1610940435 for up.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940433)]
        [SpecialName]
        new double get_MoveLabelRight([In] int point);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940433)]
        [SpecialName]
        new void set_MoveLabelRight([In] int point, [In] double value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940435)]
        [SpecialName]
        new double get_MoveLabelUp([In] int point);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940435)]
        [SpecialName]
        new void set_MoveLabelUp([In] int point, [In] double value);
        /// <summary>
        /// The four unit conversions each take one double and return one double by value. They hold
        /// no arguments by reference, so each call is independent of the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940437)]
        new double PlotToGraphUnitsX([In] double value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940438)]
        new double PlotToGraphUnitsY([In] double value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940439)]
        new double GraphToPlotUnitsX([In] double value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940440)]
        new double GraphToPlotUnitsY([In] double value);
        /// <summary>
        /// Fits opens the block at DispId 1611005952, 65536 above the block that began at
        /// IgnoreMissingData.
        /// </summary>
        [DispId(1611005952)]
        new Fits2D Fits { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1611005952)] get; }
        /// <summary>
        /// TypeLibFunc FHidden keeps Bar out of browsers and completion lists built from type
        /// information, but the member still occupies its vtable slot and can be called. Removing
        /// it would shift Box and Whisker onto the wrong slots.
        /// </summary>
        [DispId(1611005953)]
        new Bar Bar { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1611005953)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
        /// <summary>
        /// Box and Whisker both return the Bar interface, so the same members configure either
        /// part. Which part a call affects depends only on which property the wrapper came from.
        /// </summary>
        [DispId(1611005954)]
        new Bar Box { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1611005954)] get; }
        [DispId(1611005955)]
        new Bar Whisker { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1611005955)] get; }
        /// <summary>
        /// BoxWidth opens the block at DispId 1611071488. Both widths are plain integers whose
        /// accepted range is enforced, if at all, by the native object.
        /// </summary>
        [DispId(1611071488)]
        new int BoxWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611071488)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611071488)]
            [param: In]
            set;
        }

        [DispId(1611071490)]
        new int WhiskerWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611071490)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611071490)]
            [param: In]
            set;
        }

        /// <summary>
        /// get_OutliersPlot, get_ExtremesPlot and get_RawDataPlot share the pattern of a read-only
        /// parameterized getter with varno defaulting to 1. Calling get_OutliersPlot() therefore
        /// asks for varno 1, and each call returns a Plot2D wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611071492)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        new Plot2D get_OutliersPlot([In] int varno = 1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611071493)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        new Plot2D get_ExtremesPlot([In] int varno = 1);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611071494)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        new Plot2D get_RawDataPlot([In] int varno = 1);
        /// <summary>
        /// LastFactorPoints, LastFactorColors and LastFactorMarkTypes are read-only
        /// collection-style interfaces with consecutive ids, 1611071495 to 1611071497.
        /// </summary>
        [DispId(1611071495)]
        new Markers LastFactorPoints { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1611071495)] get; }
        [DispId(1611071496)]
        new Colors LastFactorColors { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1611071496)] get; }
        [DispId(1611071497)]
        new Markers LastFactorMarkTypes { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1611071497)] get; }
        /// <summary>
        /// Type is the first member without `new`, so it is declared by this interface itself and
        /// its slot comes after every redeclared base slot. Its DispId, 1611137024, starts the
        /// final block 65536 above BoxWidth's; members added later belong after the last member
        /// below.
        /// </summary>
        [DispId(1611137024)]
        VariabilityPlotType Type
        { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611137024)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611137024)]
            [param: In]
            set;
        }
        /// <summary>
        /// Replication, DisplayEmptyCells, ShowOverallMeanMedian and PutBoxesAroundLabels are
        /// read/write flags marshaled as VARIANT_BOOL, each taking two ids, from 1611137026 up to
        /// 1611137034.
        /// </summary>
        [DispId(1611137026)]
        bool Replication { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611137026)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611137026)]
            [param: In]
            set;
        }
        /// <summary>
        /// IdentifyLastFactors carries a LastFactorsIdentifyType enum as its underlying integer,
        /// with the same lack of range checking as the other enum properties.
        /// </summary>
        [DispId(1611137028)]
        LastFactorsIdentifyType IdentifyLastFactors { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611137028)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611137028)]
            [param: In]
            set;
        }
        [DispId(1611137030)]
        bool DisplayEmptyCells { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611137030)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611137030)]
            [param: In]
            set;
        }
        [DispId(1611137032)]
        bool ShowOverallMeanMedian { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611137032)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611137032)]
            [param: In]
            set;
        }
        [DispId(1611137034)]
        bool PutBoxesAroundLabels { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611137034)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1611137034)]
            [param: In]
            set;
        }
        /// <summary>
        /// From here to set_OrientationOfLabels, each setting is keyed by factorNo and appears as a
        /// get_ and a set_ method sharing one DispId. Consecutive pairs step by two, for example
        /// 1611137036, then 1611137038.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611137036)]
        [SpecialName]
        bool get_ConnectMeansMedians([In] int factorNo);
        /// <summary>
        /// The setter takes factorNo first and the value last. Swapping their order here would
        /// still compile for int and bool but would send the arguments in the wrong positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611137036)]
        [SpecialName]
        void set_ConnectMeansMedians([In] int factorNo, [In] bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611137038)]
        [SpecialName]
        bool get_ShowGroupMeansMedians([In] int factorNo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611137038)]
        [SpecialName]
        void set_ShowGroupMeansMedians([In] int factorNo, [In] bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611137040)]
        [SpecialName]
        bool get_PutBoxesAroundGroup([In] int factorNo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611137040)]
        [SpecialName]
        void set_PutBoxesAroundGroup([In] int factorNo, [In] bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611137042)]
        [SpecialName]
        bool get_DisplayVerticalLines([In] int factorNo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611137042)]
        [SpecialName]
        void set_DisplayVerticalLines([In] int factorNo, [In] bool value);
        /// <summary>
        /// The orientation per factor is a ScaleValuesDirection enum, so a setter accepts any
        /// integer cast to that type without a managed-side check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611137044)]
        [SpecialName]
        ScaleValuesDirection get_OrientationOfLabels([In] int factorNo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1611137044)]
        [SpecialName]
        void set_OrientationOfLabels([In] int factorNo, [In] ScaleValuesDirection value);
        /// <summary>
        /// ConnectMeansMediansPlot, GroupMeansMediansPlot, VerticalLinesPlot and
        /// BoxesAroundGroupsPlot are read-only Plot2D getters with consecutive ids from 1611137046
        /// to 1611137049. Unlike the per-factor flags above, they take no factorNo.
        /// </summary>
        [DispId(1611137046)]
        Plot2D ConnectMeansMediansPlot { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1611137046)] get; }
        [DispId(1611137047)]
        Plot2D GroupMeansMediansPlot { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1611137047)] get; }
        [DispId(1611137048)]
        Plot2D VerticalLinesPlot { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1611137048)] get; }
        [DispId(1611137049)]
        Plot2D BoxesAroundGroupsPlot { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1611137049)] get; }
    }
}
