/*
 * Declares a managed COM interface for one results object. Callers push settings into it through
 * write-only and read/write members, and read sub-objects back as IDispatch references. There is
 * no managed code: every member is InternalCall, so each call is forwarded across the COM boundary
 * to the object the interface was obtained from. The get and set of a property share one DispId,
 * which late-bound callers dispatch on, while early-bound calls go through vtable slots in
 * declaration order. Where a getter and a setter disagree on type, the pair is written as explicit
 * get_/set_ methods.
 */
using System;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STACoxPH {
    /// <summary>
    /// FDual and FDispatchable, with no InterfaceType attribute, make the CLR treat this as a dual
    /// interface and bind calls by vtable slot. Member order here must therefore match the COM
    /// object's layout, and inserting or reordering a member shifts every slot after it. The Guid
    /// is the interface ID used for QueryInterface, so changing it makes casts from the COM object
    /// fail with InvalidCastException.
    /// </summary>
    [TypeLibType (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember ("Name")]
    [ComImport]
    [Guid ("C9E2C3B5-3D45-11D4-9FF4-00C04FA0D540")]
    public interface CoxPHResults : StaAnalysisDialog {
        /// <summary>
        /// DispId 0 is the standard default-value dispatch id, and it matches DefaultMember("Name")
        /// above. Late-bound callers that invoke the object without naming a member therefore reach
        /// this string.
        /// </summary>
        [DispId(0)]
        string Name {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (0)]
            [return: MarshalAs (UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Application and Parent come back as plain IDispatch objects with no managed type.
        /// Callers must reach their members through late binding or through a cast to an interface
        /// the object supports.
        /// </summary>
        [DispId(1)]
        object Application {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        [DispId(2)]
        object Parent {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (2)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// A failing HRESULT from OK or Cancel surfaces in managed code as an exception, not as a
        /// return value. The int that OK returns is the COM method's retval.
        /// </summary>
        [MethodImpl (MethodImplOptions.InternalCall)]
        [DispId (3)]
        int OK ();
        [MethodImpl (MethodImplOptions.InternalCall)]
        [DispId (4)]
        void Cancel ();
        /// <summary>
        /// Every Results* member from here through ResultsOutputFields is setter-only, so these
        /// values can be pushed in but never read back through this interface. MarshalAs(Struct) on
        /// an object parameter sends it as a VARIANT, so the callee decides which kinds of value it
        /// accepts.
        /// </summary>
        [DispId(5)]
        object ResultsSelection {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (5)]
            [param: In]
            [param: MarshalAs (UnmanagedType.Struct)]
            set;
        }
        [DispId(6)]
        object ResultsSelectionOption {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (6)]
            [param: In]
            [param: MarshalAs (UnmanagedType.Struct)]
            set;
        }
        [DispId(7)]
        object ResultsVariables {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (7)]
            [param: In]
            [param: MarshalAs (UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// ResultsOption is the only int-typed member of this group, so it is passed as a plain
        /// 32-bit integer rather than wrapped in a VARIANT.
        /// </summary>
        [DispId(8)]
        int ResultsOption {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (8)]
            [param: In]
            set;
        }
        [DispId(9)]
        object ResultsCodes {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (9)]
            [param: In]
            [param: MarshalAs (UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// The value is marshaled as a BSTR, so a null managed string arrives on the COM side as a
        /// null BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (10)]
            [param: In]
            [param: MarshalAs (UnmanagedType.BStr)]
            set;
        }
        [DispId(11)]
        object ResultsValues {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (11)]
            [param: In]
            [param: MarshalAs (UnmanagedType.Struct)]
            set;
        }
        [DispId(12)]
        object ResultsOutputFields {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (12)]
            [param: In]
            [param: MarshalAs (UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// From here to the end, each DispId is one above the previous member's when that member
        /// has a single accessor, and two above when it has both. For example, ConfidenceLevel at
        /// 1610809344 is followed by GoodnessOfFit at 1610809346, and EstimateLinearCombination at
        /// 1610809352 by SpecifyLinearCombination at 1610809353.
        /// </summary>
        [DispId(1610809344)]
        double ConfidenceLevel {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809344)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809344)]
            [param: In]
            set;
        }
        /// <summary>
        /// Read-only IDispatch getters like this one return a COM object through a runtime callable
        /// wrapper. That wrapper holds a COM reference until it is released or collected, and its
        /// members are reachable only by late binding.
        /// </summary>
        [DispId(1610809346)]
        object GoodnessOfFit {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809346)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809347)]
        object IterationHistory {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809347)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809348)]
        object ParameterEstimates {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809348)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809349)]
        object Type3Test {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809349)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809350)]
        object DesignTerms {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809350)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809351)]
        object CovarianceMatrix {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809351)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809352)]
        object EstimateLinearCombination {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809352)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// The getter returns a BSTR while the setter takes a VARIANT. A C# property cannot have
        /// different get and set types, so the accessors are declared as separate methods. Because
        /// they share DispId 1610809353, they remain the get and put halves of one COM property,
        /// but C# code must call get_SpecifyLinearCombination() and
        /// set_SpecifyLinearCombination(value) by name.
        /// </summary>
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809353)]
        [return: MarshalAs (UnmanagedType.BStr)]
        string get_SpecifyLinearCombination ();
        /// <summary>
        /// The argument travels as a VARIANT, so the string returned by the getter above can be
        /// passed straight back, as can any other VARIANT-compatible value.
        /// </summary>
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809353)]
        void set_SpecifyLinearCombination ([In] [MarshalAs (UnmanagedType.Struct)] object pVal);
        [DispId(1610809355)]
        object ModelBuildingSummary {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809355)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Each Compute* flag is an int in both directions. The interface puts no range on it, so
        /// which values are accepted is decided by the COM object.
        /// </summary>
        [DispId(1610809356)]
        int ComputeMartingale {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809356)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809356)]
            [param: In]
            set;
        }
        [DispId(1610809358)]
        int ComputeDeviance {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809358)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809358)]
            [param: In]
            set;
        }
        [DispId(1610809360)]
        int ComputeScore {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809360)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809360)]
            [param: In]
            set;
        }
        [DispId(1610809362)]
        int ComputeSchoenfeld {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809362)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809362)]
            [param: In]
            set;
        }
        /// <summary>
        /// ComputeScaledSchoenfeld and ComputeSchoenfeld are separate properties with their own
        /// DispIds, and nothing here links one setting to the other.
        /// </summary>
        [DispId(1610809364)]
        int ComputeScaledSchoenfeld {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809364)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809364)]
            [param: In]
            set;
        }
        [DispId(1610809366)]
        int ComputeDfbeta {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809366)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809366)]
            [param: In]
            set;
        }
        [DispId(1610809368)]
        int ComputeXbeta {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809368)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809368)]
            [param: In]
            set;
        }
        [DispId(1610809370)]
        int ComputeStdXBeta {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809370)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809370)]
            [param: In]
            set;
        }
        /// <summary>
        /// The getter returns int and the setter takes bool, so, as with the string/VARIANT pairs,
        /// the two are separate methods under one DispId. In a COM interface method, a bool without
        /// MarshalAs is marshaled as VARIANT_BOOL.
        /// </summary>
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809372)]
        int get_ComputeLiklihoodDisplacement ();
        /// <summary>
        /// FHidden only hides this setter from type-library browsers and member listings. It can
        /// still be called both early-bound and late-bound.
        /// </summary>
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809372)]
        [TypeLibFunc (TypeLibFuncFlags.FHidden)]
        void set_ComputeLiklihoodDisplacement ([In] bool pVal);
        /// <summary>
        /// ComputeLMAX follows the same int-getter, bool-setter split, but its setter carries no
        /// FHidden flag.
        /// </summary>
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809374)]
        int get_ComputeLMAX ();
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809374)]
        void set_ComputeLMAX ([In] bool pVal);
        [DispId(1610809376)]
        object ResidualSummary {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809376)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Each read of this getter, like every getter here, is a call into the COM object. That
        /// includes evaluation by a debugger watch window.
        /// </summary>
        [DispId(1610809377)]
        object SaveResidualsAndPredictedValues {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809377)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// An ordinary int read/write property, so a C# get and set both go through DispId
        /// 1610809378.
        /// </summary>
        [DispId(1610809378)]
        int NumberOfCovariatePatterns {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809378)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809378)]
            [param: In]
            set;
        }
        /// <summary>
        /// SpecifyCovariateValues uses the same BSTR-getter, VARIANT-setter split as
        /// SpecifyLinearCombination, for the same C# reason.
        /// </summary>
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809380)]
        [return: MarshalAs (UnmanagedType.BStr)]
        string get_SpecifyCovariateValues ();
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809380)]
        void set_SpecifyCovariateValues ([In] [MarshalAs (UnmanagedType.Struct)] object pVal);
        [DispId(1610809382)]
        int ComputeSurvivorFunction {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809382)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809382)]
            [param: In]
            set;
        }
        /// <summary>
        /// SurvivorTypeBreslow and SurvivorTypeKaplanMeier are independent int properties. The
        /// interface does not tie them together, so whether setting one changes the other is up to
        /// the COM object.
        /// </summary>
        [DispId(1610809384)]
        int SurvivorTypeBreslow {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809384)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809384)]
            [param: In]
            set;
        }
        [DispId(1610809386)]
        int SurvivorTypeKaplanMeier {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809386)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809386)]
            [param: In]
            set;
        }
        [DispId(1610809388)]
        int ComputeSurvivorCI {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809388)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809388)]
            [param: In]
            set;
        }
        /// <summary>
        /// The three SurvivorCIType* properties are likewise separate ints with no exclusivity
        /// enforced on the managed side.
        /// </summary>
        [DispId(1610809390)]
        int SurvivorCITypeLog {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809390)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809390)]
            [param: In]
            set;
        }
        [DispId(1610809392)]
        int SurvivorCITypeNormal {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809392)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809392)]
            [param: In]
            set;
        }
        [DispId(1610809394)]
        int SurvivorCITypeLogLog {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809394)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809394)]
            [param: In]
            set;
        }
        /// <summary>
        /// ComputeCumulativeHazardFunction and ComputeCumulativeHazardCI are read/write ints, so
        /// each one consumes two DispIds in the spacing noted at ConfidenceLevel.
        /// </summary>
        [DispId(1610809396)]
        int ComputeCumulativeHazardFunction {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809396)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809396)]
            [param: In]
            set;
        }
        [DispId(1610809398)]
        int ComputeCumulativeHazardCI {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809398)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809398)]
            [param: In]
            set;
        }
        /// <summary>
        /// SurvivalCumulativeHazardPlot and SurvivalCumulativeHazardSummary are read-only, so each
        /// advances the DispId by just one.
        /// </summary>
        [DispId(1610809400)]
        object SurvivalCumulativeHazardPlot {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809400)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809401)]
        object SurvivalCumulativeHazardSummary {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809401)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// CategorizeByStrata and MarkByStatus are plain int read/write properties with no
        /// constraints visible here.
        /// </summary>
        [DispId(1610809402)]
        int CategorizeByStrata {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809402)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809402)]
            [param: In]
            set;
        }
        [DispId(1610809404)]
        int MarkByStatus {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809404)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809404)]
            [param: In]
            set;
        }
        /// <summary>
        /// SelectedItemX and SelectedItemY repeat the BSTR-getter, VARIANT-setter pattern. Each
        /// pair must be called as methods from C#, and each pair shares its own DispId.
        /// </summary>
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809406)]
        [return: MarshalAs (UnmanagedType.BStr)]
        string get_SelectedItemX ();
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809406)]
        void set_SelectedItemX ([In] [MarshalAs (UnmanagedType.Struct)] object pVal);
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809408)]
        [return: MarshalAs (UnmanagedType.BStr)]
        string get_SelectedItemY ();
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809408)]
        void set_SelectedItemY ([In] [MarshalAs (UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// MakeXHistogram and MakeXYScatterplot are property getters, not methods. Any read,
        /// including an incidental one, invokes the COM object and returns an IDispatch.
        /// </summary>
        [DispId(1610809410)]
        object MakeXHistogram {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809410)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809411)]
        object MakeXYScatterplot {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809411)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Both code-generator members return untyped IDispatch objects, so their members are
        /// usable only through late binding.
        /// </summary>
        [DispId(1610809412)]
        object CodeGeneratorCLang {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809412)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809413)]
        object CodeGeneratorPMML {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809413)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// PHTest and PHTestPlots are read-only IDispatch getters and follow the one-step DispId
        /// spacing.
        /// </summary>
        [DispId(1610809414)]
        object PHTest {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809414)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809415)]
        object PHTestPlots {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809415)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// The four PHTest*Transform members are separate int properties. Nothing here makes them
        /// mutually exclusive, and each one consumes two DispIds.
        /// </summary>
        [DispId(1610809416)]
        int PHTestIdentityTransform {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809416)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809416)]
            [param: In]
            set;
        }
        [DispId(1610809418)]
        int PHTestLogTransform {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809418)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809418)]
            [param: In]
            set;
        }
        [DispId(1610809420)]
        int PHTestKMTransform {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809420)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809420)]
            [param: In]
            set;
        }
        [DispId(1610809422)]
        int PHTestRankTransform {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809422)]
            get;
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809422)]
            [param: In]
            set;
        }
        /// <summary>
        /// CorrelationMatrix is read-only and is followed by the write-only ComputeTime, so the
        /// DispIds advance by one at each step: 1610809424, 1610809425, 1610809426.
        /// </summary>
        [DispId(1610809424)]
        object CorrelationMatrix {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809424)]
            [return: MarshalAs (UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// ComputeTime is setter-only and hidden from type-library listings. Its value can be
        /// written but never read back through this interface.
        /// </summary>
        [DispId(1610809425)]
        int ComputeTime {
            [MethodImpl (MethodImplOptions.InternalCall)]
            [DispId (1610809425)]
            [TypeLibFunc (TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        /// <summary>
        /// ComputeLikelihoodDisplacement has its own DispId, 1610809426, which is distinct from
        /// ComputeLiklihoodDisplacement at 1610809372. This interface does not link the two, and
        /// here the setter is not hidden.
        /// </summary>
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809426)]
        int get_ComputeLikelihoodDisplacement ();
        /// <summary>
        /// The bool argument is marshaled as VARIANT_BOOL, while the matching getter returns int.
        /// That type mismatch is why this pair is written as methods rather than as a property.
        /// </summary>
        [MethodImpl (MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId (1610809426)]
        void set_ComputeLikelihoodDisplacement ([In] bool pVal);
    }
}
