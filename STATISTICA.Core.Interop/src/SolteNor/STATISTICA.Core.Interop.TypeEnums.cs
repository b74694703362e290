/*
 * Declares .NET views of COM interfaces and enums so managed code can drive title styles, plot
 * variables and weights of a host application's graphs through its COM objects. The three
 * interfaces are ComImport with fixed GUIDs, so no managed code implements them. The runtime wraps
 * a COM object and routes each member call either through the interface's vtable or through
 * IDispatch using the member's DispId. Vtable calls depend on the order in which members are
 * declared, which is why base-interface members are repeated at the top of each interface. The
 * enums have no explicit values, so each member's number is its zero-based position.
 */
namespace SolteNor {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the interface id the runtime passes to QueryInterface when a COM wrapper is cast
    /// to TitlesStyle. If it differs from the one the COM object answers to, the cast throws
    /// InvalidCastException.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B0C1-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface TitlesStyle : _IGStyle {

        /// <summary>
        /// These new redeclarations repeat the base interface's members in the base's order. COM
        /// interop lays out the vtable only from this interface's own declarations, so without them
        /// CopyFrom and the Font indexer would shift into the slots the base members occupy.
        /// </summary>
        new STATISTICA._Application Application { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743808)] get; }

        new object Parent { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1610743809)] get; }

        /// <summary>
        /// Getter and setter share one DispId, as every read-write member here does. IDispatch
        /// tells the two apart by the property-get or property-put invoke flag, not by id.
        /// </summary>
        new string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            set;
        }

        new GraphicsStyles GraphicsStyles { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743812)] get; }

        /// <summary>
        /// Read-only in this declaration, so a style's kind can be inspected but not changed
        /// through it.
        /// </summary>
        new GraphicsStyleType Type { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(1610743813)] get; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        new bool Clear();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void CopyFrom([In()] [MarshalAs(UnmanagedType.Interface)] TitlesStyle Style);

        /// <summary>
        /// IndexerName makes the COM-visible property name Font, so C# code writes style[titleType]
        /// while late-bound callers use a parameterized Font property keyed by a TitleType value.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Font")]
        [DispId(1610809345)]
        GraphicsFontStyle this[[In()] TitleType Type]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809345)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610809345)]
            set;
        }
    }

    /// <summary>
    /// With no explicit values, scgAggrStandard is 0, scgAggrValueRangeBars 1 and
    /// scgAggrJapaneseCandles 2. Inserting or reordering members changes the integers sent across
    /// COM for every later member.
    /// </summary>
    public enum TypeAggregation {
        scgAggrStandard,
        scgAggrValueRangeBars,
        scgAggrJapaneseCandles,
    }

    public enum TypeBagWhisker {
        scgOff,
        scgAllWhiskers,
        scgOnePerEdge,
    }

    public enum TypeBar {
        scgBarColumn,
        scgBarWhiskers,
        scgBarLines,
        scgBarRect,
    }

    /// <summary>
    /// Positions run from scgBoxMeanStdDev = 0 to scgBoxMeanConstant = 4.
    /// </summary>
    public enum TypeBoxValueMean {
        scgBoxMeanStdDev,
        scgBoxMeanStdError,
        scgBoxMeanConfInterval,
        scgBoxMeanMinMax,
        scgBoxMeanConstant,
    }

    public enum TypeBoxValueMedian {
        scgBoxMedianPercentiles,
        scgBoxMedianMinMax,
        scgBoxMedianConstant,
    }

    public enum TypeBoxWhMiddlePoint {
        scgBoxWhMean,
        scgBoxWhMedian,
    }

    /// <summary>
    /// Eight members numbered in order: scgDistrNormal is 0, scgDistrGamma 4 and scgDistrWeibull 7.
    /// </summary>
    public enum TypeDistribution {
        scgDistrNormal,
        scgDistrBeta,
        scgDistrExp,
        scgDistrExtr,
        scgDistrGamma,
        scgDistrLognormal,
        scgDistrRayleigh,
        scgDistrWeibull,
    }

    public enum TypeHistogram {
        scgHistoRegular,
        scgHistoCummulative,
        scgHistoHangingBars,
        scgHistoStacked,
        scgHistoPie,
    }

    public enum TypeHistogram3D {
        scgHisto3DRegular,
        scgHisto3DCummulative,
    }

    public enum TypeMissingData {
        scgMDMissingData,
        scgMDOutliers,
    }

    public enum TypeNormalProbability {
        scgNormalProbNormal,
        scgNormalProbHalfNormal,
        scgNormalProbDetrended,
    }

    public enum TypeOutliersJitter {
        scgOutliersJitterOff,
        scgOutliersJitterSequential,
        scgOutliersJitterRandom,
    }
    
    public enum TypePCDefinition {
        scgPCDefValues,
        scgPCDefVariables,
    }
    
    public enum TypePCGrouping {
        scgPCGroupingOff,
        scgPCVariableType,
        scgPCConformSpecLimits,
        scgPCConformTargetValues,
    }
    
    public enum TypePCNormalizeData {
        scgPCNormalizeOff,
        scgPCStandardize,
        scgPCNormalizeMinMax,
        scgPCNormalizeSpecLimits,
    }

    /// <summary>
    /// Positions run from scgScatRegular = 0 to scgScatFrequency = 4; a new member added at the end
    /// gets 5 without disturbing the rest.
    /// </summary>
    public enum TypeScatterplot {
        scgScatRegular,
        scgScatBubble,
        scgScatSelPoints,
        scgScatQuantile,
        scgScatFrequency,
    }

    public enum TypeStandardize {
        scgStdOff,
        scgStdVariables,
        scgStdCases,
        scgStdTwice,
    }

    public enum TypeTernary {
        scgTernRegular,
        scgTernSelPoints,
    }

    /// <summary>
    /// Six members, 0 through 5. scgWhMeanNonOutlierRange sits at 3, so these values line up with
    /// TypeBoxValueMean only for the first three members.
    /// </summary>
    public enum TypeWhValueMean {
        scgWhMeanStdDev,
        scgWhMeanStdError,
        scgWhMeanConfInterval,
        scgWhMeanNonOutlierRange,
        scgWhMeanMinMax,
        scgWhMeanConstant,
    }
    
    public enum TypeWhValueMedian {
        scgWhMedianPercentiles,
        scgWhMedianNonOutlierRange,
        scgWhMedianMinMax,
        scgWhMedianConstant,
    }

    public enum TypeWhiskers {
        scgWhiskersBoth,
        scgWhiskersLeft,
        scgWhiskersRight,
    }
   
    /// <summary>
    /// UserFitModeTest is 0 and UserFitModeCalculate is 1.
    /// </summary>
    public enum UserFitMode {
        UserFitModeTest,   
        UserFitModeCalculate,
    }
    
    public enum VariabilityPlotType {
        scgVariabilityRawData,
        scgVariabilityBoxPlot,
        scgVariabilityBoxAndOutliers,
        scgVariabilityBoxAndRawData,
    }

    /// <summary>
    /// Only Application and GraphDocument from _IObjectBase are redeclared, so this vtable starts
    /// with those two slots followed by VariableName.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B0D1-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Variable : _IObjectBase {
    
        new STATISTICA._Application Application { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743808)] get; }
    
        new Graph GraphDocument { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743809)] get; }
    
        /// <summary>
        /// DispId 0 is the dispatch value id, so a late-bound call on the object with no member
        /// name reaches VariableName.
        /// </summary>
        [DispId(0)]
        string VariableName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(0)]
            set;
        }
    
        [DispId(1610809346)]
        bool IsReadOnly { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(1610809346)] get; }
    
        /// <summary>
        /// Has a setter as well as a getter, so the count can be assigned directly, not just
        /// changed through Insert, Append or Delete.
        /// </summary>
        [DispId(1610809347)]
        int ValuesCount {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809347)]
            set;
        }
    
        /// <summary>
        /// Exposed to COM as a parameterized property named value. In C#, variable[pos] reads or
        /// writes the double stored at position pos.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("value")]
        [DispId(1610809349)]
        double this[[In()] int pos]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809349)]
            set;
        }
    
        /// <summary>
        /// Both bounds come back through out parameters in one call, so the caller must supply two
        /// double variables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        void GetMinMax(
                        out double min,
                        out double max);
    
        [DispId(1610809352)]
        int NumberInDataFile {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(1610809352)]
            set;
        }
    
        /// <summary>
        /// Pairs a numeric key with a text label. The bool result is passed straight back from the
        /// COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        bool TextLabelsAddKey(
                        [In()] double key,
                        [In()] [MarshalAs(UnmanagedType.BStr)] string label);
    
        [DispId(1610809355)]
        int TextLabelsCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(1610809355)] get; }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        bool TextLabelsFirstKey(out double key);
    
        /// <summary>
        /// key is marshalled both in and out, so one variable is passed in and written back with
        /// the label on each call. A caller starts with the key obtained from TextLabelsFirstKey
        /// and reuses that variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        bool TextLabelsNextKey(
                        [In()] [Out()] ref double key,
                        [MarshalAs(UnmanagedType.BStr)] out string label);
    
        /// <summary>
        /// Takes both the key and the label text rather than the key alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        bool TextLabelsRemoveKey(
                        [In()] double key,
                        [In()] [MarshalAs(UnmanagedType.BStr)] string label);
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        void TextLabelsRemoveAll();
    
        /// <summary>
        /// Values is reached through this method pair rather than a C# property, because the setter
        /// takes the array by ref, which a C# property setter cannot express. Callers write
        /// get_Values() and set_Values(ref arr).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1610809360)]
        System.Array get_Values();

        /// <summary>
        /// The array is passed by reference, so the caller must hold it in a variable of type
        /// System.Array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1610809360)]
        void set_Values([In()] ref System.Array data);

        /// <summary>
        /// Removes Count values starting at pos. As with the other positional members, the range is
        /// checked only by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        void Delete(
                        [In()] int pos,
                        [In()] int Count);
    
        /// <summary>
        /// MarshalAs Struct sends value as a VARIANT, so a boxed double, string or other primitive
        /// can be passed in one object parameter. The same holds for Append.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        void Insert(
                        [In()] int pos,
                        [In()] [MarshalAs(UnmanagedType.Struct)] object value);
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        void Append([In()] [MarshalAs(UnmanagedType.Struct)] object value);

        /// <summary>
        /// The default Count of 1 is compiled into each C# call site that omits it, so
        /// SetMissingData(5) marks one position, 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        void SetMissingData(
                        [In()] int pos,
                        [In()] int Count = 1);
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        bool IsMissingData([In()] int pos);
    
        /// <summary>
        /// Read-only parameterized property accessor: get_Text(pos) returns the text for position
        /// pos as a BSTR converted to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809367)]
        string get_Text([In()] int pos);
    
        /// <summary>
        /// Looks up a label by key, returning it through the out parameter alongside the bool
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        bool TextLabelsGetText(
                        [In()] double key,
                        [MarshalAs(UnmanagedType.BStr)] out string label);
    }

    public enum VariableMappingType {
        scgMappingIndependent,
        scgMappingCommon,
    }
    
    public enum VariableNamesType {
        scgVarNamesNone,
        scgVarNamesOn,
    }

    /// <summary>
    /// scgVorSegX1 is 0, scgVorSegY1 1, scgVorSegX2 2 and scgVorSegY2 3.
    /// </summary>
    public enum VoronoiSegmentPos {
        scgVorSegX1,
        scgVorSegY1,
        scgVorSegX2,
        scgVorSegY2,
    }

    /// <summary>
    /// DefaultMember("value") together with DispId 0 on value make the float weight the default
    /// member, both for managed reflection and for late-bound callers.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B00E-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Reflection.DefaultMember("value")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Weight : _IObjectProp {

        new STATISTICA._Application Application { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743808)] get; }

        new object Parent { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1610743809)] get; }

        /// <summary>
        /// Redeclared with only a getter, so through Weight the name can be read but not assigned.
        /// </summary>
        new string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            get;
        }

        new Graph GraphDocument { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743811)] get; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        bool IsCustomized();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        void ActivateStyle();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        void DefaultStyle();

        /// <summary>
        /// An [Optional] object parameter can be left out in C#. The compiler then passes
        /// Type.Missing, which reaches COM as a VARIANT marking the argument as not supplied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        void CopyToStyle([In()] [Optional] [MarshalAs(UnmanagedType.Struct)] object inStyle);

        /// <summary>
        /// Getter and setter both use DispId 1610874880. Assigning takes a WeightStyle interface
        /// pointer, such as one read from another Weight.
        /// </summary>
        WeightStyle Style {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610874880)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610874880)]
            set;
        }

        /// <summary>
        /// A single-precision value; a double assigned from C# needs an explicit cast to float.
        /// </summary>
        [DispId(0)]
        float value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(0)]
            set;
        }
    }

    /// <summary>
    /// Same layout as TitlesStyle: the _IGStyle members are repeated first so vtable slots line up.
    /// CopyFrom and value then follow in declaration order.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B00F-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Reflection.DefaultMember("value")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface WeightStyle : _IGStyle {

        new STATISTICA._Application Application { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743808)] get; }

        new object Parent { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1610743809)] get; }

        new string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743810)]
            set;
        }

        new GraphicsStyles GraphicsStyles { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610743812)] get; }

        new GraphicsStyleType Type { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(1610743813)] get; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        new bool Clear();

        /// <summary>
        /// Accepts only another WeightStyle, mirroring TitlesStyle.CopyFrom for its own style type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void CopyFrom([In()] [MarshalAs(UnmanagedType.Interface)] WeightStyle Style);

        /// <summary>
        /// The style's default value member, identified as the default by DispId 0 and the
        /// DefaultMember attribute on the interface.
        /// </summary>
        [DispId(0)]
        float value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In()]
            [DispId(0)]
            set;
        }
    }
}
