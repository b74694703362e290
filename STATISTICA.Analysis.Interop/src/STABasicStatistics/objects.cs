/*
 * Declares two COM interfaces through which .NET code drives dialog-style analysis objects that
 * have OK and Cancel. One sets which variables, tables and codes to use. The other switches
 * statistics and output options and hands back output objects. Neither interface has a .NET
 * implementation: the runtime forwards each call to the COM object, either through the vtable or
 * through IDispatch using each member's DispId. Both begin with the same thirteen members (DispIds
 * 0 to 12) in the same order, followed by members specific to each interface.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STABasicStatistics
{
    /// <summary>
    /// The GUID binds this interface to the COM interface with that id, so it must not change. The
    /// dual and dispatchable flags let callers use early-bound vtable calls or late-bound IDispatch
    /// calls. DefaultMember makes Name the default member for late-bound access.
    /// </summary>
    [ComImport, Guid("C9E2C005-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface BasCrosstabulationResults : StaAnalysisDialog
    {
        /// <summary>
        /// .NET lays out a ComImport interface's vtable only from the members declared in it, in
        /// declaration order. That is why these leading members are declared here even with a base
        /// interface, and they must keep this order so vtable calls land in the right slots.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        /// <summary>
        /// OK and Cancel take no arguments. OK's int result comes straight from the COM server and
        /// is not interpreted by this layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();

        /// <summary>
        /// The Results members from here on have setters only, so values can be written but not
        /// read back through this interface. UnmanagedType.Struct sends each object argument as a
        /// VARIANT, so the server receives both the value and its runtime type.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// An int setter needs no VARIANT wrapping and goes across as a 32-bit integer.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }

        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// The string is marshaled as a BSTR, and a null .NET string arrives as a null BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// This and the other object-typed getters return IDispatch pointers. Callers reach their
        /// members by late binding, for example through dynamic or reflection, or by casting to a
        /// matching ComImport interface.
        /// </summary>
        [DispId(1610809344)]
        object Summary { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        [DispId(1610809345)]
        object DetailedTwoWayTables { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        [DispId(1610809346)]
        object StubAndBannerTables { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        /// <summary>
        /// A read-write property uses one DispId for both its getter and setter. Late-bound calls
        /// are matched to the server by these ids, so they must not be renumbered.
        /// </summary>
        [DispId(1610809347)]
        int DisplayLongValueLabels { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)] [param: In] set; }

        [DispId(1610809349)]
        int IncludeMissingData { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)] [param: In] set; }

        [DispId(1610809351)]
        int DisplaySelectedPercentInSepTables { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)] [param: In] set; }

        /// <summary>
        /// Each statistic option is a plain int passed through as given. This interface does no
        /// range check, and the values the server accepts are not defined here.
        /// </summary>
        [DispId(1610809353)]
        int PearsonMLChiSquare { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)] [param: In] set; }

        [DispId(1610809355)]
        int FisherExactYates { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)] [param: In] set; }

        [DispId(1610809357)]
        int PhiCramerVC { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)] [param: In] set; }

        [DispId(1610809359)]
        int KendallsTauBTauC { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)] [param: In] set; }

        [DispId(1610809361)]
        int Gamma { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)] [param: In] set; }

        [DispId(1610809363)]
        int SpearmanRankOrderCorrelation { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)] [param: In] set; }

        [DispId(1610809365)]
        int SommersD { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)] [param: In] set; }

        [DispId(1610809367)]
        int UncertaintyCoefficients { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809367)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809367)] [param: In] set; }

        [DispId(1610809369)]
        int HighlightCounts { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809369)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809369)] [param: In] set; }

        [DispId(1610809371)]
        int ValueHighlightCounts { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809371)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809371)] [param: In] set; }

        [DispId(1610809373)]
        int ExpectedFrequencies { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809373)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809373)] [param: In] set; }

        [DispId(1610809375)]
        int ResidualFrequencies { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809375)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809375)] [param: In] set; }

        [DispId(1610809377)]
        int PercentagesOfTotalCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809377)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809377)] [param: In] set; }

        [DispId(1610809379)]
        int PercentagesOfRowCounts { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809379)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809379)] [param: In] set; }

        [DispId(1610809381)]
        int PercentagesOfColumnCounts { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809381)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809381)] [param: In] set; }

        /// <summary>
        /// The three plot getters return IDispatch objects in the same way as Summary and the table
        /// getters, and must stay in this position in the declaration order.
        /// </summary>
        [DispId(1610809383)]
        object CategorizedHistograms { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809383)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        [DispId(1610809384)]
        object InteractionPlotsOfFrequencies { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809384)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        [DispId(1610809385)]
        object BivariateDistributionHistogram { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809385)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        /// <summary>
        /// OddsRatio follows the same int get/set pattern as the other statistic options above it.
        /// </summary>
        [DispId(1610809386)]
        int OddsRatio { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809386)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809386)] [param: In] set; }

        /// <summary>
        /// The confidence level travels as an 8-byte double. Nothing here checks its range; the
        /// value goes to the server exactly as set.
        /// </summary>
        [DispId(1610809388)]
        double OddsRatioCILevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809388)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809388)] [param: In] set; }
    }

    /// <summary>
    /// This interface has its own GUID and binds to a separate COM interface. It repeats the same
    /// thirteen leading members in the same order, then adds members for choosing variables, tables
    /// and codes.
    /// </summary>
    [ComImport, DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2C004-3D45-11D4-9FF4-00C04FA0D540")]
    public interface BasCrosstabulationSpecifications : StaAnalysisDialog
    {
        /// <summary>
        /// As in the results interface, these shared members must precede the specific ones to keep
        /// the vtable slots aligned.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();

        /// <summary>
        /// These Results setters behave the same as their counterparts in the results interface:
        /// object arguments go as VARIANTs, the int as an integer and the file name as a BSTR.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }

        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// Four settings are declared as get_/set_ method pairs instead of properties:
        /// CrossTabulationVariables, StubAndBannerVariables, SpecificTables and Codes. Each getter
        /// returns a BSTR string while its setter takes a VARIANT, and a C# property can have only
        /// one type. SpecialName marks them as accessor-style methods, but C# callers still invoke
        /// them by their method names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CrossTabulationVariables();
        /// <summary>
        /// Whatever .NET value is passed is wrapped in a VARIANT carrying its runtime type. Reading
        /// the setting back yields only a string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809344)]
        void set_CrossTabulationVariables([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Getter and setter share one DispId, as with the other pair, and must be kept together in
        /// this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_StubAndBannerVariables();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809346)]
        void set_StubAndBannerVariables([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// WeightedMoments is an ordinary int property that sits between method pairs. Moving it
        /// would shift the vtable slots of every member after it.
        /// </summary>
        [DispId(1610809348)]
        int WeightedMoments { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)] [param: In] set; }

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SpecificTables();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809350)]
        void set_SpecificTables([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// This and the next int setting are sent to the server independently. Nothing in this
        /// interface relates the two values or stops both from being set.
        /// </summary>
        [DispId(1610809352)]
        int UseAllIntegerCodesInTheSelectedVariables { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)] [param: In] set; }

        [DispId(1610809354)]
        int UseSelectedCodesOnly { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)] [param: In] set; }

        /// <summary>
        /// Codes uses the same pattern of a string getter with a VARIANT setter. Being the last
        /// member, new members can only be appended after it without disturbing existing slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809356)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Codes();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610809356)]
        void set_Codes([In, MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
