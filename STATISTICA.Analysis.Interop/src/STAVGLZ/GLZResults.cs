/*
 * Declares a COM interop view of a results object for a generalized linear model analysis, so .NET
 * code can drive it through COM. Callers first set options through the write-only Results*
 * properties and the paired get/set option properties. They then read the IDispatch-typed
 * properties to get further COM objects for tables, plots, saved values and code generators. Every
 * member is an InternalCall stub, so the runtime forwards each call to the COM object through the
 * interface's vtable, and DispIds serve late-bound callers. Declaration order fixes the vtable
 * slots, so members must not be reordered, inserted or removed.
 */
namespace STAVGLZ {

  using System;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// ComImport with this Guid makes the runtime use the GUID as the interface ID when it queries
  /// the COM object, so a cast to GLZResults fails if the object does not implement that ID. FDual
  /// marks the interface as callable both through its vtable and through IDispatch.
  /// DefaultMember("Name") makes Name the member that late-bound or VB-style callers get when they
  /// use the object without naming a member. Because the interface derives from StaAnalysisDialog,
  /// an instance can also be passed wherever that type is expected.
  /// </summary>
  [ComImport, Guid("C9E2C1B3-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), DefaultMember("Name")]
  public interface GLZResults : StaAnalysisDialog {
    /// <summary>
    /// DispId 0 is the IDispatch default-value ID, which matches DefaultMember("Name") on the
    /// interface. The BSTR is converted to a managed string on return. With only a getter,
    /// assigning Name from C# does not compile.
    /// </summary>
    [DispId(0)]
    string Name {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
      [return: MarshalAs(UnmanagedType.BStr)] get;
    }
    /// <summary>
    /// Application and Parent come back as IDispatch pointers wrapped in runtime-callable wrappers
    /// typed as object. To use them early-bound, callers must cast them to a known COM interface;
    /// otherwise they are used late-bound, for example through dynamic.
    /// </summary>
    [DispId(1)]
    object Application {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(2)]
    object Parent {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// No PreserveSig is given, so the runtime treats the COM method's HRESULT as a status and
    /// throws an exception on a failing code. The int returned here is the method's retval
    /// out-parameter, not the HRESULT. Cancel follows the same rule with no retval.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
    int OK();

    [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
    void Cancel();

    /// <summary>
    /// ResultsSelection and the Results* properties after it, up to ResultsOutputFields, have only
    /// setters, so they can be written but not read back through this interface. MarshalAs(Struct)
    /// passes the managed object as a VARIANT. That lets the COM side receive a number, a string or
    /// an array, depending on the managed type assigned.
    /// </summary>
    [DispId(5)]
    object ResultsSelection {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
      [param: In, MarshalAs(UnmanagedType.Struct)] set;
    }
    [DispId(6)]
    object ResultsSelectionOption {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
      [param: In, MarshalAs(UnmanagedType.Struct)] set;
    }
    [DispId(7)]
    object ResultsVariables {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
      [param: In, MarshalAs(UnmanagedType.Struct)] set;
    }
    /// <summary>
    /// Unlike its neighbours, ResultsOption is typed int, so it travels as a plain 32-bit integer
    /// rather than a VARIANT. Assigning a value of another type needs a cast in C#.
    /// </summary>
    [DispId(8)]
    int ResultsOption {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
      [param: In] set;
    }
    [DispId(9)]
    object ResultsCodes {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
      [param: In, MarshalAs(UnmanagedType.Struct)] set;
    }
    /// <summary>
    /// The file name is sent as a BSTR. Setting this property only passes the string to the COM
    /// object; this interface has no getter to check what was stored.
    /// </summary>
    [DispId(10)]
    string ResultsSaveFileName {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
      [param: In, MarshalAs(UnmanagedType.BStr)] set;
    }
    [DispId(11)]
    object ResultsValues {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
      [param: In, MarshalAs(UnmanagedType.Struct)] set;
    }
    [DispId(12)]
    object ResultsOutputFields {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
      [param: In, MarshalAs(UnmanagedType.Struct)] set;
    }
    /// <summary>
    /// DispIds switch here from the small sequence 0–12 to the 0x6003xxxx range. This block starts
    /// a long run of read-only properties that each return an IDispatch object, presumably a result
    /// table or graph object. Each get is a separate COM call. Reading the same property twice may
    /// or may not yield the same wrapper, depending on what the COM object returns.
    /// </summary>
    [DispId(0x60030000)]
    object SummaryOfAllEffects {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030001)]
    object Type1LRTest {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030002)]
    object Type3LRTest {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030003)]
    object DescriptiveCellStatistics {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030004)]
    object DescriptiveDesignTerm {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030005)]
    object EstimatedCorrelations {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030006)]
    object EstimatedVariancesCovariances {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030007)]
    object ParameterEstimates {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030008)]
    object ConfIntervals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030009)]
    object IterationHistory {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// Read/write numeric options use one DispId for both accessors; IDispatch tells them apart by
    /// the property-get or property-put invoke flag. Here the DispIds advance by two per get/set
    /// property (0x6003000a, then 0x6003000c), while read-only properties take one each. New
    /// numbers must keep clear of IDs already in use.
    /// </summary>
    [DispId(0x6003000a)]
    double PLevelForHighlighting {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)] [param: In] set;
    }
    /// <summary>
    /// This double is passed by value in both directions, with no range check in this interface.
    /// The COM object decides what values it accepts, and a rejected value surfaces as an exception
    /// from the setter, per the HRESULT rule above.
    /// </summary>
    [DispId(0x6003000c)]
    double PForConfidenceLimits {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000c)] [param: In] set;
    }
    /// <summary>
    /// AnalysisSample, CrossValidationSample and AnalysisAndCrossValidationSamples are three
    /// separate int properties with their own DispIds. Setting one does not, through this
    /// interface, change the others. Any coupling between them lives in the COM object.
    /// </summary>
    [DispId(0x6003000e)]
    int AnalysisSample {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)] [param: In] set;
    }
    [DispId(0x60030010)]
    int CrossValidationSample {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)] [param: In] set;
    }
    [DispId(0x60030012)]
    int AnalysisAndCrossValidationSamples {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)] [param: In] set;
    }
    [DispId(0x60030014)]
    object GoodnessOfFit {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// HosmerLemeshowGroups is typed double even though it names a count. Callers pass a double,
    /// and whole-number values such as 10 travel as 10.0.
    /// </summary>
    [DispId(0x60030015)]
    double HosmerLemeshowGroups {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030015)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030015)] [param: In] set;
    }
    [DispId(0x60030017)]
    object RawData {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030017)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// Aggregation is an int toggle or mode that callers read and write directly. AggregData just
    /// below is a separate read-only object property, not the value of this setting.
    /// </summary>
    [DispId(0x60030018)]
    int Aggregation {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)] [param: In] set;
    }
    [DispId(0x6003001a)]
    object AggregData {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001a)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// The three overdispersion ints are independent properties with their own DispIds (0x6003001b,
    /// 0x6003001d, 0x6003001f). Any rule that only one of them may be active is not enforced by
    /// this interface.
    /// </summary>
    [DispId(0x6003001b)]
    int Overdispersion {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001b)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001b)] [param: In] set;
    }
    [DispId(0x6003001d)]
    int OverdispersionFromPearsonChi2 {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001d)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001d)] [param: In] set;
    }
    [DispId(0x6003001f)]
    int OverdispersionFromDeviance {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001f)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001f)] [param: In] set;
    }
    [DispId(0x60030021)]
    object ModelBuilding {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030021)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030022)]
    object BasicResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030022)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030023)]
    object PredictedValues {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030023)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030024)]
    object StdResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030024)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030025)]
    object OtherObsStats {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030025)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030026)]
    object LiftChart {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030026)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030027)]
    object ROCCurve {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030027)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030028)]
    object ClassificationOfCasesAndOddsRatio {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030028)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// SelectedCategory is declared as two explicit accessor methods because its getter returns a
    /// BSTR string while its setter takes a VARIANT. A C# property must have a single type, so it
    /// cannot express that. SpecialName keeps the get_/set_ names marked as accessor methods, and
    /// C# callers invoke get_SelectedCategory() and set_SelectedCategory(value) directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030029)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_SelectedCategory();

    /// <summary>
    /// The VARIANT setter accepts any managed object the marshaller can convert. Passing a string
    /// gives a BSTR VARIANT and passing an int gives an integer VARIANT. The getter always hands
    /// back a string, whatever kind of value was set.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030029)]
    void set_SelectedCategory([In, MarshalAs(UnmanagedType.Struct)] object pVal);

    [DispId(0x6003002b)]
    object HistogramPredValues {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002b)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003002c)]
    object ScatterplotOfPredictedVsResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002c)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003002d)]
    object HistogramOfResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002d)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003002e)]
    object ScatterplotOfObservedVsPredicted {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002e)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003002f)]
    object HistogamOfObserved {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002f)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030030)]
    object ScatterplotOfObservedVsResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030030)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030031)]
    object HistogramOfPearsonResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030031)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030032)]
    object ScatterplotOfResualsVsCasenumbers {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030032)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030033)]
    object NormalProbabilityPlotOfObserved {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030033)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030034)]
    object NormalProbabilityPlotOfResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030034)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// NumberOfCategoriesForHistograms is a read/write int placed among the histogram and
    /// scatterplot getters. Setting it takes effect only for graph objects the COM side builds
    /// after the change; objects already fetched are separate COM objects.
    /// </summary>
    [DispId(0x60030035)]
    int NumberOfCategoriesForHistograms {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030035)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030035)] [param: In] set;
    }
    [DispId(0x60030037)]
    object ScatterplotOfPredictedVsPearsonResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030037)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030038)]
    object ScatterplotOfPredictedVsDeletedResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030038)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030039)]
    object ScatterplotOfObservedVsPearsonResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030039)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003003a)]
    object ScatterplotofObservedVsDeletedResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003a)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003003b)]
    object ScatterplotOfResidualsVsPearsonResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003b)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003003c)]
    object ScatterplotOfResidualsVsDeletedResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003c)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003003d)]
    object ScatterplotOfPredictedVsLeverage {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003d)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003003e)]
    object ScatterplotOfPredictedVsUnweightedLeverage {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003e)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003003f)]
    object ScatterplotOfPredictedVsDifferentialChisquare {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003f)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030040)]
    object ScatterplotOfLeverageVsDifferentialChisquare {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030040)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030041)]
    object ScatterplotOfPredictedVsDifferentialDeviance {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030041)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030042)]
    object ScatterplotOfLeverageVsDifferentialDeviance {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030042)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030043)]
    object ScatterplotOfPredictedVsCookDistances {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030043)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030044)]
    object ScatterplotOfLeverageVsCookDistances {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030044)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030045)]
    object ScatterplotOfDependentVsCovariate {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030045)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// EffectForMarginalMeans uses the same string-get, VARIANT-set split as SelectedCategory, for
    /// the same reason: one C# property type cannot cover both directions. The marginal-means table
    /// and plot properties that follow are separate getters, so callers set this value before
    /// reading them.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030046)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_EffectForMarginalMeans();

    [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030046)]
    void set_EffectForMarginalMeans([In, MarshalAs(UnmanagedType.Struct)] object pVal);

    [DispId(0x60030048)]
    object ObservedUnweightedMeans {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030048)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030049)]
    object PlotOfObservedUnweightedMeans {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030049)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003004a)]
    object ObservedWeightedMeans {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004a)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003004b)]
    object PlotOfObservedWeightedMeans {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004b)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003004c)]
    object PredictedMeans {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004c)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003004d)]
    object PlotOfPredictedMeans {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004d)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003004e)]
    object AllMarginalTablesObservedUnweighted {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004e)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003004f)]
    object AllMarginalTablesObservedWeighted {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004f)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030050)]
    object AllMarginalTablesPredicted {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030050)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// SetCovariatesAtUserDefinedValues again pairs a BSTR getter with a VARIANT setter under one
    /// DispId, 0x60030051. The next property starts at 0x60030053, so the ID in between is not used
    /// by this interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030051)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_SetCovariatesAtUserDefinedValues();

    [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030051)]
    void set_SetCovariatesAtUserDefinedValues([In, MarshalAs(UnmanagedType.Struct)] object pVal);

    [DispId(0x60030053)]
    int ShowStandardErrors {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030053)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030053)] [param: In] set;
    }
    [DispId(0x60030055)]
    object StackedHistograms {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030055)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// SelectedResults is a read/write int. Right after it, the Save* getters return IDispatch
    /// objects rather than performing a save, so any saving happens through methods on those
    /// returned objects.
    /// </summary>
    [DispId(0x60030056)]
    int SelectedResults {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030056)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030056)] [param: In] set;
    }
    [DispId(0x60030058)]
    object SaveResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030058)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030059)]
    object SavePredicted {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030059)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003005a)]
    object SaveExtendedResiduals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005a)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003005b)]
    object SaveExtendedObservationals {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005b)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// FHidden marks CodeGenerator as hidden in the type library, so object browsers and
    /// IntelliSense built from it may omit it. It is still a normal vtable slot and can be called.
    /// The other CodeGenerator* properties are not hidden.
    /// </summary>
    [DispId(0x6003005c)]
    object CodeGenerator {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005c)]
      [return: MarshalAs(UnmanagedType.IDispatch)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] get;
    }
    /// <summary>
    /// Each CodeGenerator* property is its own read-only IDispatch getter with a distinct DispId
    /// from 0x6003005d to 0x60030063, later continued by UDF, Teradata, Score and PMML4_2. Callers
    /// choose the generator object by which property they read.
    /// </summary>
    [DispId(0x6003005d)]
    object CodeGeneratorCLang {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005d)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003005e)]
    object CodeGeneratorSVB {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005e)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003005f)]
    object CodeGeneratorPMML {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005f)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030060)]
    object CodeGeneratorSAS {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030060)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030061)]
    object CodeGeneratorCSharp {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030061)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030062)]
    object CodeGeneratorSQL {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030062)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030063)]
    object CodeGeneratorJava {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030063)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// CutoffParameter is a hidden read/write double with FHidden on both accessors. Both share
    /// DispId 0x60030064, and the next member uses 0x60030066, following the two-ID pattern of
    /// read/write properties.
    /// </summary>
    [DispId(0x60030064)]
    double CutoffParameter {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030064), TypeLibFunc(TypeLibFuncFlags.FHidden)] get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030064), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set;
    }
    [DispId(0x60030066)]
    object CodeGeneratorUDF {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030066)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x60030067)]
    object CodeGeneratorTeradata {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030067)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// ScaleParameters follows the same string-get, VARIANT-set split as the other explicit
    /// accessor pairs. Its getter and setter must stay declared next to each other and in this
    /// order, because each occupies its own vtable slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030068)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_ScaleParameters();

    [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60030068)]
    void set_ScaleParameters([In, MarshalAs(UnmanagedType.Struct)] object pVal);

    [DispId(0x6003006a)]
    object CodeGeneratorScore {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003006a)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    [DispId(0x6003006b)]
    object ScaledEstimates {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003006b)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// CodeGeneratorPMML4_2 is declared after the Score and ScaledEstimates members rather than
    /// beside CodeGeneratorPMML. Moving it next to CodeGeneratorPMML would shift every later vtable
    /// slot and misroute early-bound calls.
    /// </summary>
    [DispId(0x6003006c)]
    object CodeGeneratorPMML4_2 {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003006c)]
      [return: MarshalAs(UnmanagedType.IDispatch)] get;
    }
    /// <summary>
    /// GetHoldOutSomersD is the last slot: a hidden method, not a property, whose double result is
    /// the retval of the COM call. A failing HRESULT from the object is raised as an exception
    /// instead of returning a value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003006d)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    double GetHoldOutSomersD();
  }
}
