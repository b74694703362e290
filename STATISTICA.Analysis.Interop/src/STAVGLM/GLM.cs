/*
 * Declares the managed side of two dual COM dialog objects for a general linear model analysis,
 * plus two integer enumerations for sorting cases and choosing plotted statistics. Both interfaces
 * are ComImport, so no managed class implements them: the runtime forwards each call to the COM
 * object behind the reference, through its slot table when called directly and through IDispatch
 * with the DispIds when called late-bound. Most option members expose only a setter, so managed
 * code can send settings but cannot read them back. The enums give many alternate names for the
 * same numbers, so several spellings send one value.
 */
namespace STAVGLM {
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// Name carries DispId 0 and is named as the default member, so a late-bound caller that reads
    /// the object without naming a member gets Name. The Guid is the interface id asked for when a
    /// COM reference is cast to this type; if the object does not answer to that id, the cast
    /// throws InvalidCastException. As a dual interface it is reached by slot position from typed
    /// calls and by DispId from late-bound ones, so both the member order and each id must stay as
    /// declared.
    /// </summary>
    [DefaultMemberAttribute("Name")]
    [Guid("C9E2C197-3D45-11D4-9FF4-00C04FA0D540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface GLMSpecifications : StaAnalysisDialog {
        
        #region Methods and Properties
        
        /// <summary>
        /// The members marked new stand in for the inherited dialog members inside this interface's
        /// own layout. The runtime builds a ComImport interface's slot table only from the members
        /// declared in it, in declaration order, so moving, dropping or inserting any member here
        /// sends every later typed call to the wrong COM slot.
        /// </summary>
        [DispId(0)]
        new string Name {
            // InternalCall marks an accessor with no managed body; the runtime supplies the call
            // into COM, and a failing HRESULT comes back as a thrown exception.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Application and Parent come back as IDispatch pointers wrapped in a plain object, so a
        /// caller must cast to a known interface or use late binding to do anything with them.
        /// </summary>
        [DispId(1)]
        new object Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(2)]
        new object Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// OK returns an int from the COM method while Cancel returns nothing, so only OK hands an
        /// outcome back to managed code; the code gives no meaning to particular values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        new int OK();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(4)]
        new void Cancel();
        
        /// <summary>
        /// ResultsSelection and the other object setters below are marshaled as a VARIANT, so a
        /// boxed number, a string, an array or null can be passed; null arrives as an empty
        /// VARIANT. With no getter, managed code cannot read the current value back.
        /// </summary>
        [DispId(5)]
        object ResultsSelection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(6)]
        object ResultsSelectionOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(7)]
        object ResultsVariables {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// An int setter needs no MarshalAs: the value crosses as a four-byte integer, and any int,
        /// negative or zero included, reaches the COM side without range checks here.
        /// </summary>
        [DispId(8)]
        int ResultsOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In()]
            set;
        }
        
        [DispId(9)]
        object ResultsCodes {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Strings are sent as BSTRs, so the runtime allocates a COM string copy for the call; a
        /// null string arrives as a null BSTR rather than an empty one.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(11)]
        object ResultsValues {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(12)]
        object ResultsOutputFields {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// AnalysisSyntax is the only member of this interface with both a getter and a setter, and
        /// both accessors share one DispId. The ids then skip a number: AnalysisSyntax has
        /// 1610809344 and Variables 1610809346, while the setter-only members after it step by one,
        /// Variables to WithinEffects going from 1610809346 to 1610809347. Any new id must keep
        /// clear of the numbers already used.
        /// </summary>
        [DispId(1610809344)]
        string AnalysisSyntax {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Variables is marshaled as a VARIANT, so it can carry an array or a single value, while
        /// WithinEffects and RandomFactors below accept only a string.
        /// </summary>
        [DispId(1610809346)]
        object Variables {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(1610809347)]
        string WithinEffects {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// FactorCodes travels as a VARIANT like Variables, so its shape, whether an array or a
        /// scalar, is decided by the caller and checked, if at all, on the COM side.
        /// </summary>
        [DispId(1610809348)]
        object FactorCodes {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(1610809349)]
        string RandomFactors {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809349)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// SweepDelta and InverseDelta take an int, not a floating value, so a fractional amount
        /// cannot be expressed through this interface.
        /// </summary>
        [DispId(1610809350)]
        int SweepDelta {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            [param: In()]
            set;
        }
        
        [DispId(1610809351)]
        int InverseDelta {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809351)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// SigmaRestricted, NoIntercept and LackOfFit are plain int setters; nothing at the interop
        /// layer limits them to particular values, so any int is forwarded and validation rests
        /// with the COM object.
        /// </summary>
        [DispId(1610809352)]
        int SigmaRestricted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            [param: In()]
            set;
        }
        
        [DispId(1610809353)]
        int NoIntercept {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809353)]
            [param: In()]
            set;
        }
        
        [DispId(1610809354)]
        int LackOfFit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Each sum-of-squares type has its own int setter, six in all, and the interface does
        /// nothing to stop several being set in one session; how the COM object combines them is
        /// decided on its side.
        /// </summary>
        [DispId(1610809355)]
        int TypeISumOfSquares {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809355)]
            [param: In()]
            set;
        }
        
        [DispId(1610809356)]
        int TypeIISumOfSquares {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            [param: In()]
            set;
        }
        
        [DispId(1610809357)]
        int TypeIIISumOfSquares {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809357)]
            [param: In()]
            set;
        }
        
        [DispId(1610809358)]
        int TypeIVSumOfSquares {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            [param: In()]
            set;
        }
        
        [DispId(1610809359)]
        int TypeVSumOfSquares {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809359)]
            [param: In()]
            set;
        }
        
        [DispId(1610809360)]
        int TypeVISumOfSquares {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809360)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The regression method choices are likewise separate int setters, so selecting one does
        /// not reset the others from the managed side.
        /// </summary>
        [DispId(1610809361)]
        int RegressionAllEffectsIncluded {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809361)]
            [param: In()]
            set;
        }
        
        [DispId(1610809362)]
        int ForwardStepwiseRegression {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809362)]
            [param: In()]
            set;
        }
        
        [DispId(1610809363)]
        int BackwardStepwiseRegression {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809363)]
            [param: In()]
            set;
        }
        
        [DispId(1610809364)]
        int ForwardEntryRegression {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            [param: In()]
            set;
        }
        
        [DispId(1610809365)]
        int BackwardRemovalRegression {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809365)]
            [param: In()]
            set;
        }
        
        [DispId(1610809366)]
        int BestsubsetsRegression {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809366)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// These two int setters use the names as declared; a misspelled name in late-bound code
        /// fails at run time because the member is looked up by name through IDispatch.
        /// </summary>
        [DispId(1610809367)]
        int UseProbabiilityForStepwiseRegression {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809367)]
            [param: In()]
            set;
        }
        
        [DispId(1610809368)]
        int UseFValueForStepwiseRegression {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809368)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The four threshold setters take doubles that cross as eight-byte floating values
        /// unchanged; NaN or infinity is forwarded as is, since no check happens before the COM
        /// call.
        /// </summary>
        [DispId(1610809369)]
        double ProbabilityToEnterInStepwse {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809369)]
            [param: In()]
            set;
        }
        
        [DispId(1610809370)]
        double ProbabilityToRemoveInStepwse {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809370)]
            [param: In()]
            set;
        }
        
        [DispId(1610809371)]
        double FValueToEnterInStepwse {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809371)]
            [param: In()]
            set;
        }
        
        [DispId(1610809372)]
        double FValueToRemoveInStepwse {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809372)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// MaximumNumberOfStepsInStepwise is an int, so zero or a negative count reaches the COM
        /// object without being rejected here.
        /// </summary>
        [DispId(1610809373)]
        int MaximumNumberOfStepsInStepwise {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809373)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The best-subsets criteria, range, display count and forced-effect count below are all
        /// int setters with no getters, so code that needs the values later must keep its own copy.
        /// </summary>
        [DispId(1610809374)]
        int RSquaredForBestSubsets {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809374)]
            [param: In()]
            set;
        }
        
        [DispId(1610809375)]
        int AdjustedRSquaredForBestSubsets {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809375)]
            [param: In()]
            set;
        }
        
        [DispId(1610809376)]
        int MallowCpForBestSubsets {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            [param: In()]
            set;
        }
        
        [DispId(1610809377)]
        int StartInBestSubsets {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809377)]
            [param: In()]
            set;
        }
        
        [DispId(1610809378)]
        int StopInBestSubsets {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809378)]
            [param: In()]
            set;
        }
        
        [DispId(1610809379)]
        int NumberOfSubsetsToDisplay {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809379)]
            [param: In()]
            set;
        }
        
        [DispId(1610809380)]
        int NumberOfEffectsToForce {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809380)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// CrossValidation is sent as a BSTR string, unlike the int switches around it, so its
        /// content is parsed, if at all, by the COM object.
        /// </summary>
        [DispId(1610809381)]
        string CrossValidation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809381)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// FactorialDegree is the last public option in the slot order; the three hidden methods
        /// after it still take slots, so a new member placed above them moves their positions.
        /// </summary>
        [DispId(1610809382)]
        int FactorialDegree {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809382)]
            [param: In()]
            set;
        }

        /// <summary>
        /// FHidden only keeps SetParseDesignRun out of type library browsers and completion lists;
        /// the method is still in the slot table and can be called like any other, taking one int
        /// by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610809383)]
        void SetParseDesignRun([In()] int iVal);

        /// <summary>
        /// The result comes back as a VARIANT unpacked into an object, so the caller must test its
        /// runtime type: a SAFEARRAY becomes a managed array, and an empty VARIANT becomes null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610809384)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCustomDesignEffectTypes();

        /// <summary>
        /// IsFullFactorialDesign returns an int rather than a bool, so callers compare the number
        /// themselves instead of relying on a marshaled boolean.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610809385)]
        int IsFullFactorialDesign();
        
        #endregion
    }
    
    /// <summary>
    /// GLMStartup repeats the same leading layout as GLMSpecifications, the five dialog members and
    /// the eight result setters with DispIds 0 to 12, but carries its own interface id, so holding
    /// one interface does not mean a cast to the other succeeds.
    /// </summary>
    [DefaultMemberAttribute("Name")]
    [Guid("C9E2C196-3D45-11D4-9FF4-00C04FA0D540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface GLMStartup : StaAnalysisDialog {
        
        #region Methods and Properties
        
        [DispId(0)]
        new string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1)]
        new object Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(2)]
        new object Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        new int OK();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(4)]
        new void Cancel();
        
        [DispId(5)]
        object ResultsSelection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(6)]
        object ResultsSelectionOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(7)]
        object ResultsVariables {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(8)]
        int ResultsOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In()]
            set;
        }
        
        [DispId(9)]
        object ResultsCodes {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(10)]
        string ResultsSaveFileName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(11)]
        object ResultsValues {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(12)]
        object ResultsOutputFields {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// WeightedMoments, DfEqualsWMinus1 and DfEqualsNMinus1 can be read as well as written, and
        /// their ids step by two: 1610809344, 1610809346, 1610809348. The two setter-only members
        /// after them step by one, to 1610809350 and 1610809351.
        /// </summary>
        [DispId(1610809344)]
        int WeightedMoments {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [param: In()]
            set;
        }
        
        [DispId(1610809346)]
        int DfEqualsWMinus1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [param: In()]
            set;
        }
        
        [DispId(1610809348)]
        int DfEqualsNMinus1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// GLMAnalysisItem and GLMMethodItem accept any int and have no getter, so a value set here
        /// cannot be confirmed from managed code.
        /// </summary>
        [DispId(1610809350)]
        int GLMAnalysisItem {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            [param: In()]
            set;
        }
        
        [DispId(1610809351)]
        int GLMMethodItem {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1610809351)]
            [param: In()]
            set;
        }

        #endregion
    }
    
    /// <summary>
    /// A plain int-backed enum whose first fifteen members hold the values 0 to 14, with the later
    /// names declared as aliases or extra numbers. Since several names share a value, ToString on
    /// such a value may return any one of those names, and a switch cannot list two names with the
    /// same value as separate case labels.
    /// </summary>
    public enum GlmSortCasesBy {
        
        scGlmCaseNumbers = 0,
        
        scGlmObserved = 1,
        
        scGlmPredicted = 2,
        
        scGlmResidual = 3,
        
        scGlmStdErrorsOfPredicted = 4,
        
        scGlmStandardPredicted = 5,
        
        scGlmStandardResidual = 6,
        
        scGlmStudentizedResidual = 7,
        
        scGlmLeverage = 8,
        
        scGlmDeletedResidual = 9,
        
        scGlmStudentizedDeletedResidual = 10,
        
        scGlmMahalanobisDistance = 11,
        
        scGlmCookDistance = 12,
        
        scGlmDFFITS = 13,
        
        scGlmStandardizedDFFITS = 14,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        Sortcasesby_Nosort = 15,
        /// <summary>
        /// Each alias set to a member above takes that member's value, so
        /// Sortcasesby_Predictedvalues, PredictedValues, glmResPredVal and cSC_PREDICTED all equal
        /// scGlmPredicted, 2, and passing any of them sends the same number.
        /// </summary>
        Sortcasesby_Casenumbers = scGlmCaseNumbers,
        Sortcasesby_Predictedvalues = scGlmPredicted,
        Sortcasesby_Residuals = scGlmResidual,
        Sortcasesby_Observedvalues = scGlmObserved,
        /// <summary>
        /// Each explicit number equals the member's zero-based position in this list, so a position
        /// held by an alias leaves its number unused: after Sortcasesby_Nosort at 15, positions 16
        /// to 19 are aliases and Sortcasesby_Normalprobabilities takes 20. None of these explicit
        /// numbers equals another or falls in 0 to 14.
        /// </summary>
        Sortcasesby_Normalprobabilities = 20,
        Sortcasesby_Halfnormalprobabilities = 21,
        Sortcasesby_Detrendednormprobabilities = 22,
        Sortcasesby_Dependentvariable = 23,
        Sortcasesby_Categoricalpredictors = 24,
        Sortcasesby_Continuouspredictors = 25,
        Sortcasesby_Weightvariable = 26,
        Sortcasesby_Customblockingvariable = 27,
        Sortcasesby_Matrixofcategoricalpredictors = 28,
        Sortcasesby_Matrixofcontinuouspredictors = 29,
        /// <summary>
        /// Because every value is written out, reordering these members changes no number, but
        /// adding one in the middle would break the position pattern above.
        /// </summary>
        ByCaseNumber = scGlmCaseNumbers,
        PredictedValues = scGlmPredicted,
        RawResidual = scGlmResidual,
        StandardizedResidual = scGlmStandardResidual,
        DeletedResidual = scGlmDeletedResidual,
        StudentizedResidual = scGlmStudentizedResidual,
        StudentizedDeletedResidual = scGlmStudentizedDeletedResidual,
        WeightVariable = 37,
        Xvariable1 = 38,
        Xvariable2 = 39,
        Xvariable3 = 40,
        Xvariable4 = 41,
        Xvariable5 = 42,
        Yvariable = 43,
        /// <summary>
        /// The glmRes names reuse base values where one exists and otherwise take their position,
        /// as glmResInfluence does with 53 and glmResCovRatio with 55.
        /// </summary>
        glmResCaseNoRes = scGlmCaseNumbers,
        glmResDependentVariable = 45,
        glmResPredVal = scGlmPredicted,
        glmResRaw = scGlmResidual,
        glmResStandardized = scGlmStandardResidual,
        glmResDeleted = scGlmDeletedResidual,
        glmResStudentized = scGlmStudentizedResidual,
        glmResStudentizedDeleted = scGlmStudentizedDeletedResidual,
        glmResLeverage = scGlmLeverage,
        glmResInfluence = 53,
        glmResDfFit = scGlmDFFITS,
        glmResCovRatio = 55,
        glmResCookDistance = scGlmCookDistance,
        glmResMahalanobis = scGlmMahalanobisDistance,
        /// <summary>
        /// The cSC names follow the same rule: OBS_NUM, PREDICTED, RESIDUAL, LEVERAGE and COOKS_D
        /// reuse base values, while the names from cSC_WEIGHT to cSC_STD_ERR_2 take 61 to 69 in
        /// order.
        /// </summary>
        cSC_OBS_NUM = scGlmCaseNumbers,
        cSC_PREDICTED = scGlmPredicted,
        cSC_RESIDUAL = scGlmResidual,
        cSC_WEIGHT = 61,
        cSC_Y = 62,
        cSC_YHAT = 63,
        cSC_MEAN_CONF_L = 64,
        cSC_MEAN_CONF_U = 65,
        cSC_PRED_CONF_L = 66,
        cSC_PRED_CONF_U = 67,
        cSC_STD_ERR_1 = 68,
        cSC_STD_ERR_2 = 69,
        cSC_LEVERAGE = scGlmLeverage,
        cSC_COOKS_D = scGlmCookDistance,
    }
    
    /// <summary>
    /// A second int-backed enum with base members 0 to 17 and a long tail of aliases and extra
    /// numbers. Names shared with GlmSortCasesBy do not mean equal values:
    /// GlmSortCasesBy.PredictedValues is 2 while GlmXyzPlotStatistics.PredictedValues is 1, so
    /// casting one enum to the other through int changes the meaning.
    /// </summary>
    public enum GlmXyzPlotStatistics {
        
        scGlmPlotObserved = 0,
        
        scGlmPlotPredicted = 1,
        
        scGlmPlotResidual = 2,
        
        scGlmPlotStandardErrorOfPredicted = 3,
        
        scGlmPlotLowerPredictionInterval = 4,
        
        scGlmPlotUpperPredictionInterval = 5,
        
        scGlmPlotLowerConfidenceLimit = 6,
        
        scGlmPlotUpperConfidenceLimit = 7,
        
        scGlmPlotStandardPred = 8,
        
        scGlmPlotStandardResid = 9,
        
        scGlmPlotStudentizedResid = 10,
        
        scGlmPlotLeverage = 11,
        
        scGlmPlotDeletedResidual = 12,
        
        scGlmPlotStudentizedDeletedResid = 13,
        
        scGlmPlotMahalanobisDistance = 14,
        
        scGlmPlotCookDistance = 15,
        
        scGlmPlotDffits = 16,
        
        scGlmPlotstandardDffits = 17,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        Glmxyzplotstatistics_Predictedvalue = scGlmPlotPredicted,
        /// <summary>
        /// As in the sorting enum, aliases take the value of the base member they name, and the
        /// other members take their zero-based position in this list; Glmxyzplotstatistics_Weight
        /// is 26 because the eight names before it, positions 18 to 25, are aliases.
        /// </summary>
        Glmxyzplotstatistics_Residualvalue = scGlmPlotResidual,
        Glmxyzplotstatistics_Standardizedresidual = scGlmPlotStandardResid,
        Glmxyzplotstatistics_Deletedresidual = scGlmPlotDeletedResidual,
        Glmxyzplotstatistics_Studentizedresidual = scGlmPlotStudentizedResid,
        Glmxyzplotstatistics_Studentizeddeletedresidual = scGlmPlotStudentizedDeletedResid,
        Glmxyzplotstatistics_Standarderrorpredvalue = scGlmPlotStandardErrorOfPredicted,
        Glmxyzplotstatistics_Mahalanobisdistance = scGlmPlotMahalanobisDistance,
        Glmxyzplotstatistics_Weight = 26,
        Glmxyzplotstatistics_Deletedmahalanobisdistance = 27,
        Glmxyzplotstatistics_Deletedresidualstdizedcasewise = 28,
        Glmxyzplotstatistics_Generalizedvarvaries = 29,
        Glmxyzplotstatistics_Leverageforobs = scGlmPlotLeverage,
        Glmxyzplotstatistics_Generalizedinfluenceforobservation = 31,
        Glmxyzplotstatistics_Covratio = 32,
        Glmxyzplotstatistics_Normalztzdccook = 33,
        Glmxyzplotstatistics_Casenumbers = 34,
        Glmxyzplotstatistics_Numberofreplications = 35,
        PredictedValues = scGlmPlotPredicted,
        ResidualsFromRow = 37,
        StandizedResidualsValue = scGlmPlotStandardResid,
        DeletedResidualValues = scGlmPlotDeletedResidual,
        StudentizedResiduals = scGlmPlotStudentizedResid,
        StudentizedDeletedValues = scGlmPlotStudentizedDeletedResid,
        CaseWeight = 42,
        Predictor1 = 43,
        Predictor2 = 44,
        Predictor3 = 45,
        Predictor4 = 46,
        Predictor5 = 47,
        Dependent = 48,
        CaseNumber = 49,
        Var1Label = 50,
        Var2Label = 51,
        Var3Label = 52,
        Var4Label = 53,
        /// <summary>
        /// The names from Mean to Sum carry consecutive numbers, 54 to 71, matching their
        /// positions, with no aliases in that run.
        /// </summary>
        Mean = 54,
        Constant = 55,
        Minimum = 56,
        Maximum = 57,
        Median = 58,
        Percentile25 = 59,
        Percentile75 = 60,
        LowerLimit95Mean = 61,
        UpperLimit95Mean = 62,
        StdvPopulation = 63,
        StdvError = 64,
        ValidNoCases = 65,
        MissingValues = 66,
        StdDevSample = 67,
        StdErrorEstimate = 68,
        VarianceSample = 69,
        VariancePopulation = 70,
        Sum = 71,
        /// <summary>
        /// The iXYX aliases map to base plot members, for example iXYX_PRED_CONF_L to
        /// scGlmPlotLowerPredictionInterval, which is 4. The four names with their own numbers, the
        /// two STD_ERR names and the run from WEIGHT to CASE_WT, take 82, 83 and 86 to 89.
        /// </summary>
        iXYX_RAW_RESID = scGlmPlotResidual,
        iXYX_STUD_RESID = scGlmPlotStudentizedResid,
        iXYX_DELETED_RESID = scGlmPlotDeletedResidual,
        iXYX_STUD_DELETED_RESID = scGlmPlotStudentizedDeletedResid,
        iXYX_OBS_VALUES = scGlmPlotObserved,
        iXYX_PRED_VALUES = scGlmPlotPredicted,
        iXYX_MEAN_CONF_L = scGlmPlotLowerConfidenceLimit,
        iXYX_MEAN_CONF_U = scGlmPlotUpperConfidenceLimit,
        iXYX_PRED_CONF_L = scGlmPlotLowerPredictionInterval,
        iXYX_PRED_CONF_U = scGlmPlotUpperPredictionInterval,
        iXYX_STD_ERR_1 = 82,
        iXYX_STD_ERR_2 = 83,
        iXYX_LEVERAGE = scGlmPlotLeverage,
        iXYX_COOK_DIST = scGlmPlotCookDistance,
        iXYX_WEIGHT = 86,
        iXYX_OBS_NUM = 87,
        iXYX_LABEL = 88,
        iXYX_CASE_WT = 89,
    }
}
