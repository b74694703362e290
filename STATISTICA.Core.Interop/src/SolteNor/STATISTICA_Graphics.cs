/*
 * Declares two COM interfaces that let managed code read and set box-and-whisker graph options and
 * their style object on a STATISTICA host. No member has a managed body: the runtime wraps the
 * host object and forwards each call to it, and the DispIds serve late-bound callers. The
 * graph-type interface reaches its style through the Style property and copies into a style with
 * CopyToStyle. The style interface holds its own BoxWidth and WhiskerWidth and copies from another
 * style with CopyFrom.
 */
namespace SolteNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using STATISTICA;

    /// <summary>
    /// With no InterfaceType attribute the runtime treats this interface as dual and calls through
    /// vtable slots in declaration order, so member order must match the host's type library.
    /// Casting a host object to this type queries for this GUID, and an object that lacks it throws
    /// InvalidCastException.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B0D6-3D45-11D4-9FF4-00C04FA0D540")]
    public interface BoxWhiskerType : _IObjectProp
    {
        /// <summary>
        /// The _IObjectProp members are redeclared first because a .NET COM interface does not
        /// include its base interface's slots. They fill the leading vtable slots, and removing or
        /// reordering them shifts every later call onto the wrong host method.
        /// </summary>
        [DispId(0x60020000)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Parent arrives as a raw IDispatch wrapped in object, so callers must cast it to a known
        /// interface or call it late-bound.
        /// </summary>
        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-only here; the marshaler turns the host's BSTR into a managed string and frees the
        /// BSTR.
        /// </summary>
        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60020003)]
        Graph GraphDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// In COM interop a bool return marshals as VARIANT_BOOL by default, so zero becomes false
        /// and any nonzero value becomes true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        bool IsCustomized();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void ActivateStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void DefaultStyle();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// The getter and setter share one DispId, as COM property get and put do, and the setter
        /// passes the style's interface pointer to the host.
        /// </summary>
        [DispId(0x60040000)]
        BoxWhiskerTypeStyle Style { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040000)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040000)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// Enum-typed properties cross as 32-bit integers, and no managed check limits a set value
        /// to the enum's named members.
        /// </summary>
        [DispId(0x60040002)]
        TypeBoxWhMiddlePoint MiddlePoint { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040002)] [param: In] set; }

        [DispId(0x60040004)]
        TypeBoxValueMean BoxValueMean { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040004)] [param: In] set; }

        [DispId(0x60040006)]
        TypeWhValueMean WhiskerValueMean { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040006)] [param: In] set; }

        [DispId(0x60040008)]
        TypeBoxValueMedian BoxValueMedian { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040008)] [param: In] set; }

        [DispId(0x6004000a)]
        TypeWhValueMedian WhiskerValueMedian { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000a)] [param: In] set; }

        /// <summary>
        /// Like other bool members, this crosses as VARIANT_BOOL in both directions.
        /// </summary>
        [DispId(0x6004000c)]
        bool PooledVariance { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000c)] [param: In] set; }

        /// <summary>
        /// Coefficient and level values go to the host as 64-bit doubles with no range check on the
        /// managed side.
        /// </summary>
        [DispId(0x6004000e)]
        double BoxCoefficient { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000e)] [param: In] set; }

        [DispId(0x60040010)]
        double WhiskerCoefficient { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040010)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040010)] [param: In] set; }

        [DispId(0x60040012)]
        double OutliersLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040012)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040012)] [param: In] set; }

        /// <summary>
        /// Width, count and spacing values here are plain 32-bit ints passed unchanged.
        /// </summary>
        [DispId(0x60040014)]
        int TrimDistribExtremes { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040014)] [param: In] set; }

        [DispId(0x60040016)]
        int BoxWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040016)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040016)] [param: In] set; }

        [DispId(0x60040018)]
        int WhiskerWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040018)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040018)] [param: In] set; }

        [DispId(0x6004001a)]
        TypeOutliersJitter OutliersJitter { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001a)] [param: In] set; }

        [DispId(0x6004001c)]
        int JitterWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001c)] [param: In] set; }

        /// <summary>
        /// The Mean, Median, Probability and Percentiles variants each pair a box and a whisker
        /// coefficient. That gives eight doubles, DispIds 0x6004001e through 0x6004002c, in
        /// box-then-whisker order.
        /// </summary>
        [DispId(0x6004001e)]
        double BoxCoefficientMean { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001e)] [param: In] set; }

        [DispId(0x60040020)]
        double WhiskerCoefficientMean { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040020)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040020)] [param: In] set; }

        [DispId(0x60040022)]
        double BoxCoefficientMedian { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040022)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040022)] [param: In] set; }

        [DispId(0x60040024)]
        double WhiskerCoefficientMedian { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040024)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040024)] [param: In] set; }

        [DispId(0x60040026)]
        double BoxCoefficientProbability { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040026)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040026)] [param: In] set; }

        [DispId(0x60040028)]
        double WhiskerCoefficientProbability { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040028)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040028)] [param: In] set; }

        [DispId(0x6004002a)]
        double BoxCoefficientPercentiles { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004002a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004002a)] [param: In] set; }

        [DispId(0x6004002c)]
        double WhiskerCoefficientPercentiles { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004002c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004002c)] [param: In] set; }

        /// <summary>
        /// Each property in this interface takes an even DispId, stepping by two from 0x60040000,
        /// and that id is what a late-bound call by name resolves to.
        /// </summary>
        [DispId(0x6004002e)]
        MultiplePlotType MultipleBoxLayout { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004002e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004002e)] [param: In] set; }

        [DispId(0x60040030)]
        VariabilityPlotType VariabilityType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040030)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040030)] [param: In] set; }

        [DispId(0x60040032)]
        bool Replication { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040032)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040032)] [param: In] set; }

        [DispId(0x60040034)]
        LastFactorsIdentifyType IdentifyLastFactors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040034)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040034)] [param: In] set; }

        [DispId(0x60040036)]
        bool DisplayEmptyCells { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040036)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040036)] [param: In] set; }

        [DispId(0x60040038)]
        bool ShowOverallMeanMedian { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040038)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040038)] [param: In] set; }

        [DispId(0x6004003a)]
        bool PutBoxesAroundLabels { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004003a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004003a)] [param: In] set; }

        [DispId(0x6004003c)]
        ScaleXType ScaleX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004003c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004003c)] [param: In] set; }

        [DispId(0x6004003e)]
        bool ScatterplotWithErrorBars { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004003e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004003e)] [param: In] set; }

        [DispId(0x60040040)]
        int SpaceBetweenGroups { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040040)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040040)] [param: In] set; }

        [DispId(0x60040042)]
        bool TrimEachGroupSeparately { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040042)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040042)] [param: In] set; }

        /// <summary>
        /// Last slot of this interface; a member added after it takes the next vtable slot, which
        /// only works if the host interface has that slot at the same position.
        /// </summary>
        [DispId(0x60040044)]
        bool DisplayOnlySignificantFactors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040044)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040044)] [param: In] set; }
    }

    /// <summary>
    /// This has its own GUID, distinct from BoxWhiskerType's, so the host object must answer a
    /// query for this id. This is the type the Style property gets and sets.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2B0D7-3D45-11D4-9FF4-00C04FA0D540")]
    public interface BoxWhiskerTypeStyle : _IGStyle
    {
        /// <summary>
        /// Redeclares the _IGStyle members ahead of its own for the same slot-order reason as
        /// above.
        /// </summary>
        [DispId(0x60020000)]
        STATISTICA._Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Unlike BoxWhiskerType.Name, this Name has a setter, so a style can be renamed through
        /// this interface; the new value is sent as a BSTR.
        /// </summary>
        [DispId(0x60020002)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60020004)]
        GraphicsStyles GraphicsStyles { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// GraphicsStyleType comes back as a 32-bit enum value.
        /// </summary>
        [DispId(0x60020005)]
        GraphicsStyleType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)] get; }

        /// <summary>
        /// The bool result marshals as VARIANT_BOOL, so a nonzero host value reads as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        bool Clear();
        /// <summary>
        /// The parameter is strongly typed, so only an object seen as BoxWhiskerTypeStyle can be
        /// passed, and it crosses as that interface's pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] BoxWhiskerTypeStyle Style);

        /// <summary>
        /// These DispIds start at 0x60030001, not the 0x6004 ids that the same-named widths use on
        /// BoxWhiskerType. A late-bound caller must use the id of the interface it actually holds.
        /// </summary>
        [DispId(0x60030001)]
        int BoxWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] [param: In] set; }

        [DispId(0x60030003)]
        int WhiskerWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)] [param: In] set; }
    }
}
