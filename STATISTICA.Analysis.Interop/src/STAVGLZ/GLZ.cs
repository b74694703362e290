/*
 * Declares the managed view of two COM dispatch interfaces of a host statistics application, and
 * the two integer enumerations that one of them uses for its distribution and link choices.
 * Neither interface has a body here: each is marked ComImport, so every property set, property
 * read and method call goes through the runtime's COM wrapper to the object that implements it,
 * and all state lives in that object. Both interfaces begin with the same thirteen members under
 * dispatch IDs 0 to 12, then add their own settings. GLZStartup passes its Distribution and
 * LinkFunction values as GlzDistributions and GlzLinkFunctions, which cross to COM as plain ints.
 */
namespace STAVGLZ {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID must equal the interface ID that the COM object answers to, because casting a COM
    /// object to this type calls QueryInterface with it; a mismatch makes the cast throw
    /// InvalidCastException. Most settings below are set-only, so a caller can push a value but has
    /// no way through this interface to read it back.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C9E2C1B1-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
    public interface GLZSpecifications : StaAnalysisDialog {
        
        /// <summary>
        /// No InterfaceType attribute is given, so the interface is treated as dual and early-bound
        /// calls use vtable slots in declaration order. The runtime builds that vtable only from
        /// members declared in this interface, so the shared members are listed here first;
        /// removing or reordering any member shifts every later slot. Dispatch ID 0 is the COM
        /// default-member ID, matching DefaultMemberAttribute("Name") on the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Application and Parent come back as IDispatch pointers typed as object, so a caller must
        /// cast them to some interface or use late binding to call anything on them; this
        /// declaration does not fix their type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// The int returned by OK is passed straight through from the COM object, and nothing here
        /// gives that number a meaning.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int OK();
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Cancel();
        
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so this setter and
        /// the other object-typed Results setters accept anything the marshaler can turn into a
        /// VARIANT, such as an int, a string or an array. No type check happens on the managed
        /// side; a failing HRESULT from the COM object is raised as an exception from the setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// ResultsOption is a plain int with no enum attached, so any int reaches the COM object
        /// unchanged, and the valid values are set only by the implementation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Strings are marshaled as BSTR; a null managed string is sent as a null BSTR pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// AnalysisSyntax and StartValues are the only members after the shared block that can be
        /// read as well as written. As with COM property get/put pairs, the getter and setter share
        /// one dispatch ID, and late-bound callers are matched by that ID rather than by the C#
        /// name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        string AnalysisSyntax {
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The dispatch ID here is two above AnalysisSyntax's, while the set-only members from
        /// Variables onward step by one. The numbers are taken as given from the COM type, not
        /// computed here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        string StartValues {
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Variables, ResponseCodes and FactorCodes are VARIANT parameters like the Results
        /// setters, so a single value or an array may be passed and is checked only by the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        object Variables {
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        object ResponseCodes {
            [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        object FactorCodes {
            [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// These switches are declared int rather than bool, so the value is sent as a 32-bit
        /// integer unchanged. A C# bool needs an explicit conversion first, and this declaration
        /// does not fix which ints mean on or off.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        int SigmaRestricted {
            [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        int NoIntercept {
            [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// SweepDelta, MaximumNumberOfIterations and ConvergenceDelta are plain ints with no range
        /// check on the managed side, so zero or a negative number is sent as is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        int SweepDelta {
            [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        int MaximumNumberOfIterations {
            [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        int ConvergenceDelta {
            [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Each regression choice has its own setter, and nothing here makes them exclusive.
        /// Setting two of them sends both values and leaves the result to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        int RegressionAllEffectsIncluded {
            [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        int ForwardStepwiseRegression {
            [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        int BackwardStepwiseRegression {
            [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        int ForwardEntryRegression {
            [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        int BackwardRemovalRegression {
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        int BestsubsetsRegression {
            [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Both probabilities are doubles passed unchanged; no range check is made here, so a value
        /// outside 0 to 1, or NaN, still reaches the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        double ProbabilityToEnterInStepwse {
            [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        double ProbabilityToRemoveInStepwse {
            [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        int MaximumNumberOfStepsInStepwise {
            [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The three best-subsets criteria are separate int setters, like the regression choices
        /// above, with no managed check that only one is set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        int LikelihoodScoreForBestSubsets {
            [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        int LikelihoodForBestSubsets {
            [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
        int AkaikeICForBestSubsets {
            [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// OffsetVariable takes a VARIANT, so the offset can be given in whatever form the COM
        /// object accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        object OffsetVariable {
            [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        int NumberOfSubsetsToDisplay {
            [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Unlike Variables, CrossValidation is typed string and sent as a BSTR, so an int or array
        /// cannot be passed without converting it to text first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        string CrossValidation {
            [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        int FactorialDegree {
            [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// This setter alone in the interface carries TypeLibFuncAttribute. That attribute records
        /// flags from the type library and does not change how the runtime makes the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        int AutoValidation {
            [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ReferenceLevels occupies the last vtable slot of this interface, so a member appended
        /// after it leaves every earlier slot where it is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        string ReferenceLevels {
            [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
    
    /// <summary>
    /// A cast to this interface succeeds only if the COM object answers QueryInterface for this
    /// GUID. Implementing GLZSpecifications says nothing about this interface, and the reverse
    /// holds too.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C9E2C1B0-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
    public interface GLZStartup : StaAnalysisDialog {
        
        /// <summary>
        /// The same thirteen members, with the same dispatch IDs as in GLZSpecifications, are
        /// repeated here because the vtable is built only from members this interface declares.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int OK();
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Cancel();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// WeightedMoments, DfEqualsWMinus1 and DfEqualsNMinus1 are readable and writable ints.
        /// Their getters and setters carry different TypeLibFunc flag values, which are
        /// informational and do not alter marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        int WeightedMoments {
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1088)))]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        int DfEqualsWMinus1 {
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1088)))]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        int DfEqualsNMinus1 {
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1088)))]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            set;
        }
        
        /// <summary>
        /// The property is typed with the managed enum, but the COM side sees only its int value;
        /// ComAliasName records the type-library name of that type. Because several names share a
        /// value, setting glzDistributionsBinomial and reading it back gives 3, which equals
        /// scGlzDistributionBinomial and every other binomial alias, so the read cannot tell which
        /// name was used. Any int cast to GlzDistributions is also sent, even one with no member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("STAVGLZ.GlzDistributions")]
        GlzDistributions Distribution {
            [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("STAVGLZ.GlzDistributions")]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("STAVGLZ.GlzDistributions")]
            set;
        }
        
        /// <summary>
        /// Setting scGlzLinkProbit sends 1, the same value as scGlzLinkPower. The COM object
        /// receives only the number, never the C# name chosen.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("STAVGLZ.GlzLinkFunctions")]
        GlzLinkFunctions LinkFunction {
            [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("STAVGLZ.GlzLinkFunctions")]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("STAVGLZ.GlzLinkFunctions")]
            set;
        }
        
        /// <summary>
        /// PowerParameter, TweedieParameter and DispersionParameter are read/write doubles with no
        /// managed validation; any double, including NaN or a negative value, is sent unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        double PowerParameter {
            [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        double TweedieParameter {
            [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        double DispersionParameter {
            [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// GLZAnalysisItem and GLZMethodItem are set-only ints whose dispatch IDs step by one,
        /// after the read/write pairs above stepped by two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        int GLZAnalysisItem {
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        int GLZMethodItem {
            [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// The enum is int-based. The first ten members carry the distinct values 0 to 9, and every
    /// later name either repeats one of those values or carries its own number. Enum.GetName and
    /// ToString on a shared value return one of its names with no guarantee which one.
    /// </summary>
    public enum GlzDistributions {
        
        scGlzDistributionNormal = 0,
        
        scGlzDistributionPoisson = 1,
        
        scGlzDistributionGamma = 2,
        
        scGlzDistributionBinomial = 3,
        
        scGlzDistributionMultinomial = 4,
        
        scGlzDistributionOrdinalMultinomial = 5,
        
        scGlzDistributionInverseNormal = 6,
        
        scGlzDistributionTweedie = 7,
        
        scGlzDistributionNegativeBinomial = 8,
        
        scGlzDistributionBeta = 9,
        // named by the Stepwise Model Builder; not confirmed
        Binomial = scGlzDistributionBinomial,
        GLZDIST_BINOMIAL10ONEWAY = scGlzDistributionBinomial,
        glzBinomial = scGlzDistributionBinomial,
        gzBinomialC = scGlzDistributionBinomial,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        DIST_BINOMIAL = scGlzDistributionBinomial,
        DIST_POISSON = scGlzDistributionPoisson,
        /// <summary>
        /// DIST_BINOMIAL_1 is the only member set to 12, a value outside the 0 to 9 range of the
        /// first members, so Enum.IsDefined returns true for 12 even though no scGlz member matches
        /// it.
        /// </summary>
        DIST_BINOMIAL_1 = 12,
        DIST_GAMMA = scGlzDistributionGamma,
        DIST_MULTINOMIAL = scGlzDistributionMultinomial,
        DIST_ORDINALMULTINOMIAL = scGlzDistributionOrdinalMultinomial,
        DIST_NORMAL = scGlzDistributionNormal,
        DIST_TWEEDIE = scGlzDistributionTweedie,
        DIST_NEGATIVEBINOMIAL = scGlzDistributionNegativeBinomial,
        DIST_INVGAUSSIAN = scGlzDistributionInverseNormal,
        /// <summary>
        /// The zd names map one-to-one onto the first members, except that no zd name is given for
        /// scGlzDistributionBeta.
        /// </summary>
        zdNormal = scGlzDistributionNormal,
        zdPoisson = scGlzDistributionPoisson,
        zdGamma = scGlzDistributionGamma,
        zdBinomial = scGlzDistributionBinomial,
        zdMultinomial = scGlzDistributionMultinomial,
        zdOrdinal = scGlzDistributionOrdinalMultinomial,
        zdInverseGaussian = scGlzDistributionInverseNormal,
        zdTweedie = scGlzDistributionTweedie,
        zdNegativeBinomial = scGlzDistributionNegativeBinomial,
        /// <summary>
        /// The glzDistributions names also stop short of a Beta entry, so 9 has only its scGlz name
        /// among these groups.
        /// </summary>
        glzDistributionsNormal = scGlzDistributionNormal,
        glzDistributionsPoisson = scGlzDistributionPoisson,
        glzDistributionsGamma = scGlzDistributionGamma,
        glzDistributionsBinomial = scGlzDistributionBinomial,
        glzDistributionsMultinomial = scGlzDistributionMultinomial,
        glzDistributionsOrdMult = scGlzDistributionOrdinalMultinomial,
        glzDistributionsInvGaussian = scGlzDistributionInverseNormal,
        glzDistributionsTweedie = scGlzDistributionTweedie,
        glzDistributionsNegativeBin = scGlzDistributionNegativeBinomial,
    }
    
    /// <summary>
    /// The values overlap: 0 is both Log and Logit, 1 is both Power and Probit, and 2 is both
    /// Identity and Loglog, while 3 belongs only to Cloglog. A value alone therefore cannot tell
    /// which family of links was meant, and GlzLinkFunctions.scGlzLinkLog ==
    /// GlzLinkFunctions.scGlzLinkLogit is true.
    /// </summary>
    public enum GlzLinkFunctions {
        
        scGlzLinkLog = 0,
        
        scGlzLinkPower = 1,
        
        scGlzLinkIdentity = 2,
        
        scGlzLinkLogit = 0,
        
        scGlzLinkProbit = 1,
        
        scGlzLinkLoglog = 2,
        
        scGlzLinkCloglog = 3,
        // named by the Stepwise Model Builder; not confirmed
        Logit = scGlzLinkLogit,
        MULTINOM_LOGIT = scGlzLinkLogit,
        glzLogit = scGlzLinkLogit,
        gzlogit = scGlzLinkLogit,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        LINK_LOGIT = scGlzLinkLogit,
        LINK_POWER = scGlzLinkPower,
        LINK_PROBIT = scGlzLinkProbit,
        /// <summary>
        /// LINK_CUMULATIVELOGIT is the only member with the value 7; no scGlz member carries that
        /// value.
        /// </summary>
        LINK_CUMULATIVELOGIT = 7,
        zlgIdentity = scGlzLinkIdentity,
        zlgPower = scGlzLinkPower,
        zlgLog = scGlzLinkLog,
        zlgLogit = scGlzLinkLogit,
        zlgProbit = scGlzLinkProbit,
        zlgCLogLog = scGlzLinkCloglog,
        /// <summary>
        /// zlgGeneralizedLogit is the only member set to 14, so it is not an alias of any member
        /// above.
        /// </summary>
        zlgGeneralizedLogit = 14,
        /// <summary>
        /// Because these names copy the overlapping values, glzLinkFunctionsLog and
        /// glzLinkFunctionsLogit are both 0 and compare equal.
        /// </summary>
        glzLinkFunctionsIdentity = scGlzLinkIdentity,
        glzLinkFunctionsPower = scGlzLinkPower,
        glzLinkFunctionsLog = scGlzLinkLog,
        glzLinkFunctionsLogit = scGlzLinkLogit,
        glzLinkFunctionsProbit = scGlzLinkProbit,
        glzLinkFunctionsComplementLogLog = scGlzLinkCloglog,
        /// <summary>
        /// glzLinkFunctionsGeneralizedlogit is the only member set to 21, and it differs from
        /// zlgGeneralizedLogit's 14 even though the names are alike.
        /// </summary>
        glzLinkFunctionsGeneralizedlogit = 21,
    }
}
