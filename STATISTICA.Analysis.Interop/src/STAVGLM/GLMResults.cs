/*
 * Declares a dual COM interface through which managed code drives a results object living in
 * another component, so no member has a managed body and every accessor is routed by the runtime's
 * COM interop to that object. Members fall into two groups: options that are written, and often
 * read back, as int, double, bool, BSTR string, enum or VARIANT values, and read-only getters that
 * hand back IDispatch objects for individual outputs, plots and code generators. The order of
 * declarations sets the vtable slots used by early-bound calls, and each DispId is the number
 * IDispatch::Invoke uses for late-bound calls. Both must match what the COM object exposes, so
 * reordering members or editing ids sends calls to a different member or makes them fail.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAVGLM
{
    /// <summary>
    /// GLMResults
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name"), Guid("C9E2C199-3D45-11D4-9FF4-00C04FA0D540")]
    public interface GLMResults : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, and together with DefaultMember("Name") this makes Name the
        /// default member for late-bound callers. The CLR builds a ComImport interface's vtable
        /// only from the members declared in that interface, so these first members, whose names
        /// also appear on the base, take the first slots after IDispatch's own. Moving any of them
        /// shifts every later slot for early-bound calls. The returned BSTR is copied into a
        /// managed string and the unmanaged copy is freed by the marshaler; a null BSTR arrives as
        /// null.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// The IDispatch pointer comes back wrapped in a runtime callable wrapper and typed only as
        /// object. Callers must cast it to a known COM interface, use dynamic, or call through
        /// reflection to reach its members.
        /// </summary>
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Like Application, this returns a bare IDispatch wrapper; its static type tells a caller
        /// nothing about which members it has.
        /// </summary>
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// No member here uses PreserveSig, so a failing HRESULT from the server is turned into an
        /// exception, usually a COMException, before any value is returned. The int seen by the
        /// caller is the method's retval, passed through unchanged rather than being the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
        int OK();

        /// <summary>
        /// Takes no arguments and returns nothing, so success or failure shows only as whether it
        /// throws. The HRESULT rule described for OK applies here and to every later member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
        void Cancel();

        /// <summary>
        /// Write-only: with no get accessor, C# code cannot read this value back.
        /// UnmanagedType.Struct marshals the object as a VARIANT, so the runtime picks the VARIANT
        /// type from the managed value: a string becomes VT_BSTR, an int such as 3 becomes VT_I4,
        /// an int[] becomes a SAFEARRAY of VT_I4, and null becomes VT_EMPTY.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// Also a write-only VARIANT, so the same managed-to-VARIANT conversion applies. A long
        /// passes as VT_I8 rather than VT_I4, which changes what the server receives even when the
        /// number itself fits in 32 bits.
        /// </summary>
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// Write-only VARIANT. A string array is sent as a SAFEARRAY of BSTR, and each element is
        /// converted to a BSTR on the way out.
        /// </summary>
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// Unlike its neighbours, this setter takes a plain 32-bit int rather than a VARIANT, so
        /// the value goes out without a type tag and callers cannot pass strings or arrays here.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)] [param: In] set; }

        /// <summary>
        /// Write-only VARIANT. The [In] direction means the marshaler copies the value to the
        /// server only, and changes the server makes to it are not copied back into the caller's
        /// object.
        /// </summary>
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(9)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// Write-only and typed as a string, so the marshaler allocates a BSTR for the call and
        /// frees it afterwards. A null string goes out as a null BSTR, which is distinct from an
        /// empty BSTR for "".
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Write-only VARIANT. A double array becomes a SAFEARRAY of VT_R8; a boxed bool goes out
        /// as VT_BOOL.
        /// </summary>
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(11)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// Last of the write-only VARIANT setters in the low DispId range; the conversion rules
        /// given for ResultsSelection apply here unchanged.
        /// </summary>
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(12)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// From here on the DispIds switch from small values (0 to 12) to the 0x6003xxxx range.
        /// Late-bound calls use only these numbers, so any member added between existing ones has
        /// to carry the exact id the server assigns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030000)]
        void MoreOrLessResultsOptions();

        /// <summary>
        /// Read-only getter for an IDispatch object. Each read is a separate call across the COM
        /// boundary; holding the returned reference avoids repeating the call, at the price of
        /// keeping the server object alive until the wrapper is released.
        /// </summary>
        [DispId(0x60030001)]
        object TestOfAllEffects { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Same shape as TestOfAllEffects: a read-only IDispatch getter whose result is typed only
        /// as object.
        /// </summary>
        [DispId(0x60030002)]
        object UnivariateResults { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030002)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030003)]
        object DescriptiveCellStatistics { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030003)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-only IDispatch getter. If the server returns a null pointer, the caller receives
        /// null instead of an exception, so callers should check for it before using the result.
        /// </summary>
        [DispId(0x60030004)]
        object DesignTerms { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030004)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030005)]
        object WholeModelR { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030005)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030006)]
        object ParetoChartOfEffects { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030006)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// The first read-write int here. A read-write member is followed by an id gap: 0x60030007
        /// is followed by 0x60030009, whereas read-only members step by one, as 0x60030001 through
        /// 0x60030006 do. The same pattern holds through the rest of the list, so a gap does not
        /// mean an id is free to take.
        /// </summary>
        [DispId(0x60030007)]
        int PlotStandardizedEffects { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030007)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030007)] [param: In] set; }

        /// <summary>
        /// After PlotStandardizedEffects at 0x60030007 the next id is 0x60030009, which follows the
        /// read-write gap rule described there.
        /// </summary>
        [DispId(0x60030009)]
        object PartialCorrelations { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030009)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003000A)]
        object SummaryOfStepwiseResults { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000A)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003000B)]
        object SummaryOfBestSubsetSearch { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000B)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003000C)]
        object Coefficients { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000C)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003000D)]
        object ComponentsOfVariance { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000D)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003000E)]
        object ExpectedMeanSquares { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000E)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003000F)]
        object StackedBarPlot { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000F)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-only IDispatch getter in the same run as ComponentsOfVariance and
        /// ExpectedMeanSquares; every getter in the run hands back an untyped object.
        /// </summary>
        [DispId(0x60030010)]
        object DenominatorSynthesisANOVA { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030010)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030011)]
        object PieChart { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030011)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-write int property, so both accessors share one DispId, 0x60030012, and the next
        /// member starts at 0x60030014.
        /// </summary>
        [DispId(0x60030012)]
        int PlotRelativeVariancesOfTotal { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030012)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030012)] [param: In] set; }

        /// <summary>
        /// Read-write int. Any 32-bit value passes through the marshaler unchecked, and this
        /// interface places no range on it.
        /// </summary>
        [DispId(0x60030014)]
        int UseDefaultColorsInBarPlot { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030014)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030014)] [param: In] set; }

        /// <summary>
        /// Read-only IDispatch getter; the ids return to single steps here because the two
        /// preceding ints are read-write.
        /// </summary>
        [DispId(0x60030016)]
        object MultivariateTestsOfWithinEffects { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030016)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030017)]
        object UnivariateTestsOfWithinEffects { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030017)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030018)]
        object GreenhouseGeisserHuynhFeldtAdjustments { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030018)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030019)]
        object WithinEffectSSCPs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030019)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Get-only int: there is no setter, so assigning to it from C# is a compile error, and
        /// reading it costs one COM call per access.
        /// </summary>
        [DispId(0x6003001A)]
        int MultivariateWithinTestsExist { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003001A)] get; }

        [DispId(0x6003001B)]
        object EstimateCustomFunctionsSummary { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003001B)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// EstimateCustomFunction2 sits at 0x6003001C, below EstimateCustomFunction at 0x6003001D.
        /// The order of declarations and the ids are independent of the names and must each be kept
        /// as written.
        /// </summary>
        [DispId(0x6003001C)]
        object EstimateCustomFunction2 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003001C)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003001D)]
        object EstimateCustomFunction { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003001D)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Declared as a get_ method with SpecialName instead of as a property because its getter
        /// returns a BSTR string while the matching setter takes a VARIANT. A C# property cannot
        /// have accessors of different types, so both halves are spelled out as methods that share
        /// DispId 0x6003001E.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6003001E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CoefficientsForEstimate();

        /// <summary>
        /// Setter half of the pair whose getter is get_CoefficientsForEstimate: it accepts any
        /// object and sends it as a VARIANT, so passing a string sends VT_BSTR and passing an int[]
        /// sends a SAFEARRAY. Whatever is sent, reading the value back through the getter always
        /// gives a managed string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6003001E)]
        void set_CoefficientsForEstimate([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read-only IDispatch getter; the ids continue from 0x60030020 because the preceding
        /// get_/set_ pair used the slot at 0x6003001E and skipped 0x6003001F.
        /// </summary>
        [DispId(0x60030020)]
        object SphericityTests { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030020)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030021)]
        object WithinErrorSSCPs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030021)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030022)]
        object WithinErrorCorrelations { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030022)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-write int. Pillai, Hotelling and Roy are three separate properties with their own
        /// ids (0x60030023, 0x60030025, 0x60030027), so setting one does not, on this side of the
        /// boundary, change the others.
        /// </summary>
        [DispId(0x60030023)]
        int Pillai { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030023)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030023)] [param: In] set; }

        [DispId(0x60030025)]
        int Hotelling { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030025)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030025)] [param: In] set; }

        [DispId(0x60030027)]
        int Roy { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030027)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030027)] [param: In] set; }

        /// <summary>
        /// Read-write double, marshaled as an 8-byte floating value in both directions; any double,
        /// including NaN or infinity, passes through without a check here.
        /// </summary>
        [DispId(0x60030029)]
        double PForConfidenceLimits { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030029)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030029)] [param: In] set; }

        /// <summary>
        /// Read-write double with the same marshaling as PForConfidenceLimits but a separate
        /// DispId, 0x6003002B.
        /// </summary>
        [DispId(0x6003002B)]
        double PLevelForHighlighting { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002B)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002B)] [param: In] set; }

        [DispId(0x6003002D)]
        object PlannedComparisonForLSMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002D)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003002E)]
        object LeastSquaresMeansForPlannedComparison { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002E)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6003002F)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ContrastCoefficients();

        /// <summary>
        /// Accepts any object as a VARIANT. A null argument goes out as VT_EMPTY, not as a null
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6003002F)]
        void set_ContrastCoefficients([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read-write int; EnterContrastsSeparatelyForEachFactor and
        /// EnterContrastsForFactorsTogether are independent properties with their own ids, and
        /// nothing in this interface ties their values together.
        /// </summary>
        [DispId(0x60030031)]
        int EnterContrastsSeparatelyForEachFactor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030031)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030031)] [param: In] set; }

        [DispId(0x60030033)]
        int EnterContrastsForFactorsTogether { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030033)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030033)] [param: In] set; }

        /// <summary>
        /// Read-write int; NoContrastsForDependentVariables and ContrastsForDependentVariables are
        /// two distinct properties, so each has to be read or written on its own.
        /// </summary>
        [DispId(0x60030035)]
        int NoContrastsForDependentVariables { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030035)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030035)] [param: In] set; }

        [DispId(0x60030037)]
        int ContrastsForDependentVariables { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030037)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030037)] [param: In] set; }

        /// <summary>
        /// Read-write int, like the Pillai/Hotelling/Roy trio above but under separate ids from
        /// 0x60030039 to 0x6003003D, so those earlier properties and these are set independently.
        /// </summary>
        [DispId(0x60030039)]
        int PillaiTestForPlannedComparison { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030039)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030039)] [param: In] set; }

        [DispId(0x6003003B)]
        int HotellingTestForPlannedComparison { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003003B)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003003B)] [param: In] set; }

        [DispId(0x6003003D)]
        int RoyTestForPlannedComparison { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003003D)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003003D)] [param: In] set; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6003003F)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_EffectForMarginalMeans();

        /// <summary>
        /// Setter for the pair above; because it takes object, the compiler accepts any argument,
        /// and only the server can reject a VARIANT type it does not handle, which surfaces as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6003003F)]
        void set_EffectForMarginalMeans([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read-only IDispatch getter. Observed and plotted variants of each means table come in
        /// adjacent pairs with consecutive ids, 0x60030041 through 0x60030046.
        /// </summary>
        [DispId(0x60030041)]
        object ObservedUnweightedMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030041)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030042)]
        object PlotOfObservedUnweightedMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030042)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030043)]
        object ObservedWeightedMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030043)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030044)]
        object PlotOfObservedWeightedMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030044)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030045)]
        object LeastSquaresMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030045)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030046)]
        object PlotOfLeastSquaresMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030046)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-write int. SetCovariatesAtMeans, SetCovariatesAtUserDefinedValues and
        /// SetCovariatesForAdjustedMeans each have their own id and are written separately; this
        /// interface does not make them exclusive.
        /// </summary>
        [DispId(0x60030047)]
        int SetCovariatesAtMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030047)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030047)] [param: In] set; }

        [DispId(0x60030049)]
        int SetCovariatesAtUserDefinedValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030049)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030049)] [param: In] set; }

        [DispId(0x6003004B)]
        int SetCovariatesForAdjustedMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003004B)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003004B)] [param: In] set; }

        /// <summary>
        /// Read-only IDispatch getter in a second set of means getters, AllObserved... and
        /// AllLeastSquaresMeans, with ids separate from the earlier means getters.
        /// </summary>
        [DispId(0x6003004D)]
        object AllObservedUnweightedMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003004D)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003004E)]
        object AllObservedWeightedMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003004E)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003004F)]
        object AllLeastSquaresMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003004F)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// VARIANT in both directions. The value read back is converted from whatever VARIANT type
        /// the server returns: VT_R8 becomes a double, a SAFEARRAY becomes an array, and VT_EMPTY
        /// becomes null. Callers therefore have to inspect the runtime type before casting.
        /// </summary>
        [DispId(0x60030050)]
        object UserDefineCovariateValuesForLSMeans { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030050)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030050)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// Read-write int; ShowStandardErrors and DisplayStandardErrorOfMean are separate
        /// properties with ids 0x60030052 and 0x60030054.
        /// </summary>
        [DispId(0x60030052)]
        int ShowStandardErrors { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030052)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030052)] [param: In] set; }

        [DispId(0x60030054)]
        int DisplayStandardErrorOfMean { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030054)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030054)] [param: In] set; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x60030056)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DependentVariablesForResiduals();

        /// <summary>
        /// Takes any object as a VARIANT; an array of strings is sent as a SAFEARRAY of BSTR rather
        /// than joined into one string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x60030056)]
        void set_DependentVariablesForResiduals([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read-write int. AnalysisSample, CrossValidationSample, AnalysisAndCrossValidationSamples
        /// and PredictionSample are four independent properties; nothing on this side keeps only
        /// one of them set.
        /// </summary>
        [DispId(0x60030058)]
        int AnalysisSample { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030058)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030058)] [param: In] set; }

        [DispId(0x6003005A)]
        int CrossValidationSample { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003005A)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003005A)] [param: In] set; }

        [DispId(0x6003005C)]
        int AnalysisAndCrossValidationSamples { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003005C)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003005C)] [param: In] set; }

        [DispId(0x6003005E)]
        int PredictionSample { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003005E)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003005E)] [param: In] set; }

        /// <summary>
        /// Read-only IDispatch getter; its id 0x60030060 follows the read-write gap left by
        /// PredictionSample at 0x6003005E.
        /// </summary>
        [DispId(0x60030060)]
        object DisplayPredictedAndResidualValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030060)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030061)]
        int ComputeExtendedResidualStatistics { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030061)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030061)] [param: In] set; }

        [DispId(0x60030063)]
        int SpreadsheetForEachDependentVariable { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030063)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030063)] [param: In] set; }

        /// <summary>
        /// Typed as GlmSortCasesBy, so the value crosses the boundary as the enum's underlying
        /// integer; ComAliasName records the type-library alias name for tools. A C# enum does not
        /// range-check, so a cast such as (GlmSortCasesBy)99 is sent as 99 without complaint.
        /// </summary>
        [DispId(0x60030065), ComAliasName("STAVGLM.GlmSortCasesBy")]
        GlmSortCasesBy SortCasesBy { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030065)] [return: ComAliasName("STAVGLM.GlmSortCasesBy")] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030065)] [param: In, ComAliasName("STAVGLM.GlmSortCasesBy")] set; }

        /// <summary>
        /// Read-only IDispatch getter; the name begins with a verb, yet no action is declared here,
        /// only a property read that returns an object.
        /// </summary>
        [DispId(0x60030067)]
        object SaveResidualsAndPredictedValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030067)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030068)]
        object HistogramOfPredictedValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030068)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030069)]
        object HistogramOfResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030069)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-write int. The five Plot...Residuals ints from 0x6003006A to 0x60030072 are
        /// independent properties, each with its own get and set under one id.
        /// </summary>
        [DispId(0x6003006A)]
        int PlotRawResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003006A)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003006A)] [param: In] set; }

        [DispId(0x6003006C)]
        int PlotStandardizedResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003006C)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003006C)] [param: In] set; }

        [DispId(0x6003006E)]
        int PlotDeletedResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003006E)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003006E)] [param: In] set; }

        [DispId(0x60030070)]
        int PlotStudentizedResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030070)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030070)] [param: In] set; }

        [DispId(0x60030072)]
        int PlotStudentizedDeletedResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030072)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030072)] [param: In] set; }

        [DispId(0x60030074)]
        object NormalProbabilityPlotOfResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030074)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030075)]
        object HalfNormalProbabilityPlotOfResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030075)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-write int sitting between the normal and detrended plot getters; its id 0x60030076
        /// is followed by a gap to 0x60030078.
        /// </summary>
        [DispId(0x60030076)]
        int PlotAbsoluteValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030076)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030076)] [param: In] set; }

        [DispId(0x60030078)]
        object DetrendedNormalProbabilityPlotOfResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030078)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030079)]
        object ScatterplotOfPredictedVsResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030079)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003007A)]
        object ScatterplotOfObservedVsPredicted { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003007A)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003007B)]
        object ScatterplotOfObservedVsResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003007B)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003007C)]
        object ScatterplotOfResidualsVsDeletedResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003007C)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003007D)]
        object ScatterplotOfCaseNumbersVsResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003007D)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// VARIANT in both directions, like UserDefineCovariateValuesForLSMeans. The read side is
        /// typed object, and the value read back may be a different managed type from the one
        /// written if the server stores it differently.
        /// </summary>
        [DispId(0x6003007E)]
        object ValuesForX { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003007E)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003007E)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// Unlike ValuesForX and ValuesForZ on either side, Y is declared as a string getter with a
        /// VARIANT setter, so it comes back as a string while X and Z come back as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x60030080)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ValuesForY();

        /// <summary>
        /// Setter for ValuesForY under DispId 0x60030080; any object goes out as a VARIANT, the
        /// same as for the X and Z setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x60030080)]
        void set_ValuesForY([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// VARIANT in both directions, so it has the same read-back typing as ValuesForX rather
        /// than the string-returning shape of ValuesForY.
        /// </summary>
        [DispId(0x60030082)]
        object ValuesForZ { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030082)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030082)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(0x60030084)]
        object HistogramOfX { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030084)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030085)]
        object NormalProbabilityPlotOfX { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030085)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030086)]
        object HalfNormalProbabilityPlotOfX { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030086)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030087)]
        object DetrendedNormalProbabilityPlotOfX { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030087)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-only IDispatch getter. It takes no arguments, so any X, Y or Z values it depends on
        /// have to have been set through the properties above beforehand.
        /// </summary>
        [DispId(0x60030088)]
        object ScatterplotOfXVsY { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030088)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030089)]
        object SurfaceplotOfXYZ { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030089)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003008A)]
        object EstimableFunctions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003008A)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003008B)]
        object GeneralFormEstimableFunctions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003008B)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// The SSCP, covariance and correlation getters come as a matrix and its inverse at
        /// consecutive ids from 0x6003008C to 0x60030093; each one returns its own IDispatch.
        /// </summary>
        [DispId(0x6003008C)]
        object RawSSCP { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003008C)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003008D)]
        object RawSSCPInverse { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003008D)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003008E)]
        object DeviationSSCP { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003008E)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003008F)]
        object DeviationSSCPInverse { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003008F)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030090)]
        object Covariances { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030090)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030091)]
        object CovariancesInverse { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030091)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030092)]
        object Correlations { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030092)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030093)]
        object CorrelationsInverse { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030093)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-only IDispatch getter in the error and between-effect block; the ids continue in
        /// steps of one to 0x6003009A because none of these members is writable.
        /// </summary>
        [DispId(0x60030094)]
        object ErrorSSCP { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030094)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030095)]
        object ErrorCovariances { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030095)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030096)]
        object DVPartialCorrelations { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030096)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030097)]
        object DVSemiPartialCorrelations { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030097)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030098)]
        object BetweenEffectSSCPs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030098)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030099)]
        object BetweenEffectCovariances { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030099)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x6003009A)]
        object BetweenEffectCorrelations { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003009A)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-write int at 0x6003009B, which leaves 0x6003009C unused and moves MMatrix to
        /// 0x6003009D.
        /// </summary>
        [DispId(0x6003009B)]
        int ShowIntercept { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003009B)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003009B)] [param: In] set; }

        [DispId(0x6003009D)]
        object MMatrix { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003009D)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Void method with no arguments, at 0x6003009E; it is followed by the read-write
        /// SelectedResults at 0x6003009F.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003009E)]
        void PrintSelectedResults();

        [DispId(0x6003009F)]
        int SelectedResults { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003009F)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003009F)] [param: In] set; }

        /// <summary>
        /// Void method with no arguments; it starts at 0x600300A1 after SelectedResults used the
        /// read-write slot pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A1)]
        void PrintVariablesAndCommandSyntax();

        /// <summary>
        /// Despite its verb name this is a read-only property returning IDispatch, not a method, so
        /// it is reached with a property read and cannot take arguments.
        /// </summary>
        [DispId(0x600300A2)]
        object PrintPredictionEquation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-write int passed as a raw 32-bit value; zero and negative numbers are not rejected
        /// on the managed side.
        /// </summary>
        [DispId(0x600300A3)]
        int NumberOfDigitsForPredictionEquation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A3)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A3)] [param: In] set; }

        [DispId(0x600300A5)]
        object ViewProfilerResults { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A5)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300A6)]
        object SurfacePlotsOfDesirability { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A6)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300A7)]
        object ContourPlotsOfDesirability { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A7)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// The parameter is marshaled as an IDispatch pointer, so the argument has to be an object
        /// the runtime can expose through IDispatch. A COM object obtained from the server
        /// qualifies, and an unsuitable argument fails during marshaling with an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A8)]
        void SetOptionsForDesirability([In, MarshalAs(UnmanagedType.IDispatch)] object opt);

        /// <summary>
        /// Returns an IDispatch wrapper. Nothing here shows that it gives back the same object
        /// passed to SetOptionsForDesirability, so callers should not rely on reference equality
        /// between the two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300A9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetOptionsForDesirability();

        /// <summary>
        /// String getter and VARIANT setter pair under DispId 0x600300AA, written as methods
        /// because the two accessor types differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300AA)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariablesForDesirabilityProfiler();

        /// <summary>
        /// Sends any object as a VARIANT; a null argument becomes VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300AA)]
        void set_VariablesForDesirabilityProfiler([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read-write int. SetFactorsAtMean, SetFactorsAtUserdefinedValues and SetFactorsAtOptimum
        /// are independent properties at 0x600300AC, 0x600300AE and 0x600300B0.
        /// </summary>
        [DispId(0x600300AC)]
        int SetFactorsAtMean { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300AC)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300AC)] [param: In] set; }

        [DispId(0x600300AE)]
        int SetFactorsAtUserdefinedValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300AE)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300AE)] [param: In] set; }

        [DispId(0x600300B0)]
        int SetFactorsAtOptimum { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300B0)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300B0)] [param: In] set; }

        /// <summary>
        /// VARIANT in both directions; read-back values have to be type-checked, as with
        /// ValuesForX.
        /// </summary>
        [DispId(0x600300B2)]
        object UserDefinedFactorValuesForProfiler { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300B2)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300B2)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// String getter with a VARIANT setter, DispId 0x600300B4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300B4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FactorGridSpecifications();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300B4)]
        void set_FactorGridSpecifications([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read-write int at 0x600300B6; the get_/set_ pairs that follow each take two ids, from
        /// 0x600300B8 up to 0x600300C6.
        /// </summary>
        [DispId(0x600300B6)]
        int ShowDesirabilityFunction { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300B6)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300B6)] [param: In] set; }

        /// <summary>
        /// The Low, Medium and High factor values and their Desirability counterparts form six
        /// separate string/VARIANT pairs, so the two members of each level are set independently.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300B8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LowFactorValues();

        /// <summary>
        /// Setter under 0x600300B8; the VARIANT conversion rules from ResultsSelection apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300B8)]
        void set_LowFactorValues([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// String getter at 0x600300BA, separate from get_LowFactorValues at 0x600300B8.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300BA)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DesirabilityLowFactorValues();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300BA)]
        void set_DesirabilityLowFactorValues([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300BC)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MediumFactorValues();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300BC)]
        void set_MediumFactorValues([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// String getter at 0x600300BE; writes go through set_DesirabilityMediumFactorValues with
        /// any VARIANT-convertible value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300BE)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DesirabilityMediumFactorValues();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300BE)]
        void set_DesirabilityMediumFactorValues([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// String getter at 0x600300C0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300C0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_HighFactorValues();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300C0)]
        void set_HighFactorValues([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// String getter at 0x600300C2; it and get_HighFactorValues are distinct members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300C2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DesirabilityHighFactorValues();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300C2)]
        void set_DesirabilityHighFactorValues([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// CurvatureParametersS and CurvatureParametersT are two separate string/VARIANT pairs at
        /// 0x600300C4 and 0x600300C6.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300C4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CurvatureParametersS();

        /// <summary>
        /// Setter accepting any object as a VARIANT; only the server decides whether the VARIANT
        /// type is acceptable, and a refusal shows up as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300C4)]
        void set_CurvatureParametersS([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// String getter at 0x600300C6.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300C6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CurvatureParametersT();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300C6)]
        void set_CurvatureParametersT([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Void method with no arguments at 0x600300C8; the pairs after it resume at 0x600300C9.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300C8)]
        void SaveProfilerSpecs();

        /// <summary>
        /// String getter with a VARIANT setter at 0x600300C9.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300C9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariablesForTestsOfAssumptions();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300C9)]
        void set_VariablesForTestsOfAssumptions([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// String getter with a VARIANT setter at 0x600300CB; this pair and the one above are
        /// independent properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300CB)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_EffectForTestsOfAssumptions();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300CB)]
        void set_EffectForTestsOfAssumptions([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Read-only IDispatch getters from here to 0x600300DD step by one id each, because none of
        /// them is writable.
        /// </summary>
        [DispId(0x600300CD)]
        object UnivariateTestsOfVarianceHomogeneity { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300CD)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300CE)]
        object Levene { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300CE)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300CF)]
        object BoxM { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300CF)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300D0)]
        object HistogramsOfWithinCellValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300D0)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300D1)]
        object NormalProbabilityPlotsOfWithinCellValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300D1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300D2)]
        object DetrendedNormalPlotsOfWithinCellValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300D2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300D3)]
        object ScatterplotsOfWithinCellValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300D3)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300D4)]
        object ScatterplotMatrixOfWithinCellValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300D4)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300D5)]
        object HistogramsOfWithinCellResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300D5)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300D6)]
        object NormalProbabilityPlotsOfWithinCellResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300D6)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300D7)]
        object DetrendedNormalPlotsOfWithinCellResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300D7)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300D8)]
        object ScatterplotsOfWithinCellResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300D8)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// FHidden is applied to the get accessor, which only sets a flag in type-library terms for
        /// browsers and editors. The getter can still be called from C# in the usual way.
        /// </summary>
        [DispId(0x600300D9)]
        object ScatterplotMatrixOfWithinCellResiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x600300D9)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300DA)]
        object HalfNormalPlotOfZTransformedWithinCellCorrelations { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300DA)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300DB)]
        object PlotOfMeansVersusStandardDeviations { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300DB)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300DC)]
        object PlotOfMeansVersusVariances { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300DC)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-only IDispatch getter; the string/VARIANT pairs that follow are declared next to it
        /// in the list.
        /// </summary>
        [DispId(0x600300DD)]
        object ComputeCustomTests { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300DD)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// String getter with a VARIANT setter at 0x600300DE.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300DE)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_EffectsForCustomTests();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300DE)]
        void set_EffectsForCustomTests([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// String getter with a VARIANT setter at 0x600300E0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300E0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CustomErrorTerm();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300E0)]
        void set_CustomErrorTerm([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// String getter with a VARIANT setter at 0x600300E2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300E2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_EffectForMeanComparisons();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x600300E2)]
        void set_EffectForMeanComparisons([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Unlike the get_/set_ pairs around it, both accessors here are BSTR, so it is an ordinary
        /// string property and the setter only accepts a string.
        /// </summary>
        [DispId(0x600300E4)]
        string DependentVariablesForPostHocTests { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300E4)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300E4)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// The four PostHoc... ints from 0x600300E6 to 0x600300EC are separate read-write
        /// properties, each taking two ids.
        /// </summary>
        [DispId(0x600300E6)]
        int PostHocSignificantDifferences { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300E6)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300E6)] [param: In] set; }

        [DispId(0x600300E8)]
        int PostHocHomogeneousGroups { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300E8)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300E8)] [param: In] set; }

        [DispId(0x600300EA)]
        int PostHocConfidenceIntervals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300EA)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300EA)] [param: In] set; }

        [DispId(0x600300EC)]
        int PostHocCriticalRanges { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300EC)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300EC)] [param: In] set; }

        /// <summary>
        /// Read-write double; AlphaForHomogeneousGroups and AlphaForCriticalRanges are separate
        /// values at 0x600300EE and 0x600300F0.
        /// </summary>
        [DispId(0x600300EE)]
        double AlphaForHomogeneousGroups { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300EE)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300EE)] [param: In] set; }

        [DispId(0x600300F0)]
        double AlphaForCriticalRanges { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300F0)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300F0)] [param: In] set; }

        /// <summary>
        /// The four PostHocErrorIs... ints are independent read-write properties; setting one does
        /// nothing on the managed side to clear the others.
        /// </summary>
        [DispId(0x600300F2)]
        int PostHocErrorIsBetweenError { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300F2)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300F2)] [param: In] set; }

        [DispId(0x600300F4)]
        int PostHocErrorIsWithinError { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300F4)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300F4)] [param: In] set; }

        [DispId(0x600300F6)]
        int PostHocErrorIsBetweenWithinPooledError { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300F6)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300F6)] [param: In] set; }

        [DispId(0x600300F8)]
        int PostHocErrorIsUserdefined { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300F8)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300F8)] [param: In] set; }

        /// <summary>
        /// Read-write doubles for the user-defined error and its DF at 0x600300FA and 0x600300FC;
        /// both pass through unchecked.
        /// </summary>
        [DispId(0x600300FA)]
        double UserDefinedPostHocError { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300FA)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300FA)] [param: In] set; }

        [DispId(0x600300FC)]
        double UserDefinedPostHocErrorDF { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300FC)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300FC)] [param: In] set; }

        /// <summary>
        /// Read-only IDispatch getters for individual tests follow in steps of one from 0x600300FE
        /// to 0x60030107.
        /// </summary>
        [DispId(0x600300FE)]
        object LSDTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300FE)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x600300FF)]
        object BonferroniTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x600300FF)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030100)]
        object ScheffeTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030100)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030101)]
        object TukeyHSDTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030101)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030102)]
        object UnequalNHSD { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030102)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030103)]
        object NewmanKeulsTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030103)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030104)]
        object NewmanKeulsCriticalRanges { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030104)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030105)]
        object DuncanTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030105)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030106)]
        object DuncanCriticalRanges { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030106)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030107)]
        object DunnettTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030107)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// The four Dunnette... ints are hidden with FHidden on both accessors, and their ids are
        /// separate from the visible Dunnett... ints starting at 0x60030119. Writing one set does
        /// not, from this side, write the other.
        /// </summary>
        [DispId(0x60030108)]
        int DunnetteControlGroupNumber { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030108)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030108)] [param: In] set; }

        [DispId(0x6003010A)]
        int DunnetteOneSidedMeanLessControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003010A)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003010A)] [param: In] set; }

        [DispId(0x6003010C)]
        int DunnetteOneSidedMeanGreaterControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003010C)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003010C)] [param: In] set; }

        [DispId(0x6003010E)]
        int DunnetteTwoSidedTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003010E)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003010E)] [param: In] set; }

        /// <summary>
        /// Hidden getter at 0x60030110; the visible CodeGenerator... getters that follow each have
        /// their own id and return their own IDispatch.
        /// </summary>
        [DispId(0x60030110)]
        object CodeGenerator { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030110)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030111)]
        object CodeGeneratorCLang { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030111)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030112)]
        object CodeGeneratorSVB { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030112)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030113)]
        object CodeGeneratorPMML { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030113)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030114)]
        object EffectSizeAndPower { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030114)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030115)]
        object CodeGeneratorSAS { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030115)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030116)]
        object CodeGeneratorCSharp { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030116)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030117)]
        object CodeGeneratorSQL { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030117)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030118)]
        object CodeGeneratorJava { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030118)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Visible read-write ints from 0x60030119 to 0x6003011F; they sit apart from the hidden
        /// Dunnette... members above and are set on their own.
        /// </summary>
        [DispId(0x60030119)]
        int DunnettControlGroupNumber { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030119)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030119)] [param: In] set; }

        [DispId(0x6003011B)]
        int DunnettOneSidedMeanLessControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003011B)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003011B)] [param: In] set; }

        [DispId(0x6003011D)]
        int DunnettOneSidedMeanGreaterControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003011D)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003011D)] [param: In] set; }

        [DispId(0x6003011F)]
        int DunnettTwoSidedTest { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003011F)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003011F)] [param: In] set; }

        /// <summary>
        /// The code generator getters resume after the Dunnett block, at 0x60030121 and 0x60030122.
        /// </summary>
        [DispId(0x60030121)]
        object CodeGeneratorUDF { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030121)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030122)]
        object CodeGeneratorTeradata { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030122)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Hidden read-only IDispatch getter; FHidden affects only how type-library tools list it,
        /// not whether it can be called.
        /// </summary>
        [DispId(0x60030123)]
        object SimulationProfiler { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030123)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-only IDispatch getter at 0x60030124, separate from CodeGeneratorPMML at 0x60030113.
        /// </summary>
        [DispId(0x60030124)]
        object CodeGeneratorPMML4_2 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030124)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-only IDispatch getter at 0x60030125, the last id in the contiguous run; the
        /// following members jump to 0x60030200.
        /// </summary>
        [DispId(0x60030125)]
        object RawData { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030125)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        // Called by the Stepwise Model Builder; DispIds not confirmed.
        [DispId(0x60030200)]
        int RobustOptions_Method { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030200)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030200)] [param: In] set; }

        /// <summary>
        /// Declared as bool rather than int, unlike the other option flags. In COM interop a bool
        /// parameter defaults to VARIANT_BOOL, a 2-byte value with -1 for true and 0 for false, so
        /// the server sees a different width and encoding than for the int flags.
        /// </summary>
        [DispId(0x60030202)]
        bool RobustOptions_beta { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030202)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030202)] [param: In] set; }

        /// <summary>
        /// Read-write bool at 0x60030204; it follows the same VARIANT_BOOL marshaling and two-id
        /// spacing as RobustOptions_beta.
        /// </summary>
        [DispId(0x60030204)]
        bool RobustOptions_R2R2adj { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030204)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030204)] [param: In] set; }

        /// <summary>
        /// Read-write bool at 0x60030206; a nonzero VARIANT_BOOL from the server reads back as
        /// true.
        /// </summary>
        [DispId(0x60030206)]
        bool RobustOptions_Presiduals { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030206)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030206)] [param: In] set; }

        /// <summary>
        /// Read-write bool at 0x60030208, independent of the other RobustOptions_ members.
        /// </summary>
        [DispId(0x60030208)]
        bool RobustOptions_CooksStatistics { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030208)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030208)] [param: In] set; }

        /// <summary>
        /// Read-write bool at 0x6003020A.
        /// </summary>
        [DispId(0x6003020A)]
        bool RobustOptions_DFIT { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003020A)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003020A)] [param: In] set; }

        /// <summary>
        /// Last member, a read-write bool at 0x6003020C; any member added after it takes a later
        /// vtable slot and does not disturb the slots of the earlier members.
        /// </summary>
        [DispId(0x6003020C)]
        bool RobustOptions_Covparams { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003020C)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003020C)] [param: In] set; }
    }
}
