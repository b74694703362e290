/*
 * Declares managed views of two dual COM interfaces for an analysis dialog, plus three int-backed
 * enumerations of option codes. Neither interface has managed bodies. Each call is forwarded by
 * the runtime to the COM object, either through its vtable slot, which follows declaration order,
 * or through the DispId on the member. The two interfaces share DispIds 0 to 12, with the same
 * names and marshalling, and differ after that. Most options past DispId 12 are set-only, so
 * nothing here can read them back. Object-typed setters travel as VARIANTs and strings as BSTRs,
 * and the sort and plot enumerations give several names to one value.
 */
namespace STAVGDA {
    /// <summary>
    /// ComImport with this Guid makes the runtime treat the interface as an existing COM type. A
    /// cast of a COM object to it succeeds only if the object answers QueryInterface for this Guid,
    /// so the Guid must stay as it is. FDual with FDispatchable marks the interface callable both
    /// through its vtable and through IDispatch by DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C9E2C1A6-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Reflection.DefaultMemberAttribute("Name")]
    public interface GDASpecifications : StaAnalysisDialog {
        
        /// <summary>
        /// DispId 0 together with DefaultMember("Name") makes Name the object's default value, so a
        /// late-bound read of the object itself returns this string. The members from here through
        /// DispId 12 also appear in GDAStartup with the same ids, types and marshalling. Their
        /// order here sets the vtable slots, so moving or reordering them sends calls to the wrong
        /// COM method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            // InternalCall marks a body the runtime supplies: the call is forwarded to the COM
            // object. Because no PreserveSig is present, a failing HRESULT is thrown as an
            // exception rather than returned, and the same holds for every accessor and method in
            // both interfaces.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Application and Parent are marshalled as IDispatch, so the caller receives a runtime
        /// wrapper typed only as object. Its members are reached by casting it to a known COM
        /// interface or through dynamic late binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The int returned here is the COM method's out value, not its HRESULT. If the call fails,
        /// an exception is thrown before any value is returned, so a caller never sees a failure
        /// code in this int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int OK();

        /// <summary>
        /// Cancel has no result. A failure still surfaces as an exception, for the same reason as
        /// OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Cancel();

        /// <summary>
        /// Set-only: C# code cannot read this property, and compound forms such as += do not
        /// compile. UnmanagedType.Struct sends the object as a VARIANT. For example, an int[] of
        /// {1, 2} arrives as a SAFEARRAY of 4-byte integers, a string arrives as a BSTR inside the
        /// VARIANT, and a null reference arrives as an empty VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Typed object rather than int, so the value keeps its own VARIANT type: an int goes as a
        /// 4-byte integer and a double as an 8-byte real. The interface converts neither to a
        /// common type; the COM object receives whatever form the caller passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// ResultsVariables, ResultsCodes, ResultsValues and ResultsOutputFields follow the same
        /// VARIANT rule as ResultsSelection. None of them can be read back, so a caller that needs
        /// the values later has to keep its own copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// ResultsOption takes a plain int, not a VARIANT, so it is passed directly as a 4-byte
        /// integer. The interface has no body and applies no range check; any limit on the value
        /// rests with the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Write-only string sent as a BSTR. Nothing on the managed side inspects the path, so any
        /// check on the file name is left to the COM object and would surface as an exception from
        /// this call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// AnalysisSyntax is the only member past DispId 12 in this interface with a getter, so it
        /// is the one option here that can be read back. Get and set share DispId 1610809344, and
        /// the next member jumps to 1610809346; no member uses 1610809345. The ids must match the
        /// COM object's own, so renumbering to close the gap would break late-bound calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        string AnalysisSyntax {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            // The interface caches nothing. A set followed by a get makes two separate calls to
            // the COM object, and the getter returns whatever string the object holds at that
            // moment, which need not be the exact text that was set.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Variables, ResponseCodes and FactorCodes take VARIANTs like the Results setters, so
        /// arrays, strings or numbers can all be passed. Which of those forms the object accepts is
        /// decided on the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        object Variables {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        object ResponseCodes {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        object FactorCodes {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// SweepDelta and InverseDelta are plain int setters, each passed as a 4-byte value with no
        /// managed check. Like every set-only member here, their current values cannot be read
        /// through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        int SweepDelta {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        int InverseDelta {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// The five method setters from here to BestsubsetsRegression are separate int properties.
        /// The interface does not tie them together, so nothing here stops two of them being set at
        /// once; any choice between them is made by the COM object. They are int rather than bool,
        /// so a C# bool needs a conversion such as b ? 1 : 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        int RegressionAllEffectsIncluded {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        int ForwardStepwiseRegression {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        int BackwardStepwiseRegression {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        int ForwardEntryRegression {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        int BackwardRemovalRegression {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        int BestsubsetsRegression {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// These two int switches sit beside two pairs of double thresholds below. The interface
        /// links none of them: setting one does nothing to the others on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        int UseProbabiilityForStepwiseRegression {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        int UseFValueForStepwiseRegression {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// The four threshold setters take 8-byte doubles with no range enforced on the managed
        /// side. A negative value, infinity or double.NaN is marshalled as is, and any check falls
        /// to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        double ProbabilityToEnterInStepwse {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        double ProbabilityToRemoveInStepwse {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        double FValueToEnterInStepwse {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        double FValueToRemoveInStepwse {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// A step count passed as int. Zero or a negative number compiles and is sent unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        int MaximumNumberOfStepsInStepwise {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// RSquaredForBestSubsets, AdjustedRSquaredForBestSubsets and MallowCpForBestSubsets are
        /// three more independent int switches. As with the method setters, the interface does not
        /// make them exclusive.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        int RSquaredForBestSubsets {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        int AdjustedRSquaredForBestSubsets {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        int MallowCpForBestSubsets {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Start and Stop are two unrelated set-only calls, and nothing here requires Start to be
        /// at most Stop. The order in which a caller sets them makes no difference on the managed
        /// side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
        int StartInBestSubsets {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        int StopInBestSubsets {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// NumberOfSubsetsToDisplay and NumberOfEffectsToForce are counts typed int, so a negative
        /// value compiles and is passed through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        int NumberOfSubsetsToDisplay {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        int NumberOfEffectsToForce {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// CrossValidation is a string, not an int or VARIANT, so it is sent as a BSTR. The text it
        /// accepts is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        string CrossValidation {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The three prior-probability switches are independent ints, like the other switches in
        /// this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        int UseEstimatedPriorProbability {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        int UseEqualPriorProbability {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        int UseUserSpecifiedPriorProbability {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// UserSpecifiedPriorProbability is a VARIANT. An array of doubles such as {0.5, 0.5}
        /// arrives as a SAFEARRAY of 8-byte reals, while a single double arrives as one real.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        object UserSpecifiedPriorProbability {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// FactorialDegree holds the highest DispId in this interface. A member added after it
        /// needs the id the COM object declares for it, not the next number in sequence, because
        /// ids here skip where a property has both accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        int FactorialDegree {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// A second dual interface on the same pattern. Its Guid differs from GDASpecifications', so a
    /// COM object may support either interface or both, and each cast is checked separately through
    /// QueryInterface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C9E2C1A5-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Reflection.DefaultMemberAttribute("Name")]
    public interface GDAStartup : StaAnalysisDialog {
        
        /// <summary>
        /// DispIds 0 to 12 repeat GDASpecifications' members in the same order with the same
        /// marshalling. Code that uses only these members behaves alike against either interface,
        /// but the two are distinct COM types, so a reference of one type cannot be used as the
        /// other without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Same contract as GDASpecifications.OK: the int is the out value, and a failing call
        /// throws an exception instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int OK();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Cancel();

        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Unlike the options in GDASpecifications, the first three members here past DispId 12 can
        /// be both read and written. Each get/set pair shares one DispId, and the ids advance by
        /// two (1610809344, 1610809346, 1610809348) before the set-only members continue one apart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        int WeightedMoments {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            get;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// DfEqualsWMinus1 and DfEqualsNMinus1 are separate int properties that the interface does
        /// not make exclusive. After setting one, reading the other is the only way, from here, to
        /// see whether the object changed it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        int DfEqualsWMinus1 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            get;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        int DfEqualsNMinus1 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            get;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// GDAAnalysisItem and GDAMethodItem are set-only ints with no enum type. GdaConstants
        /// holds int codes 0 and 1, but nothing in this code links that enum to these setters;
        /// using it needs a cast such as (int)GdaConstants.scGdaGeneral.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        int GDAAnalysisItem {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        int GDAMethodItem {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// Two codes, 0 and 1. The enum is int-backed and not marked [Flags], so each value is a single
    /// choice. Any int can be cast to it without error, so Enum.IsDefined is the way to reject,
    /// say, 2.
    /// </summary>
    public enum GdaConstants {
        
        scGdaTraditional = 0,
        
        scGdaGeneral = 1,
    }

    /// <summary>
    /// Values 0 to 14 are the original codes. Several later names share a value with one of them,
    /// so Enum.ToString or Enum.GetName on such a value may return any of its names. A switch
    /// statement also cannot have case labels for two names with the same value, because the
    /// compiler rejects the duplicate.
    /// </summary>
    public enum GdaSortCasesBy {
        
        scGdaCaseNumbers = 0,
        
        scGdaObserved = 1,
        
        scGdaPredicted = 2,
        
        scGdaResidual = 3,
        
        scGdaStdErrorsOfPredicted = 4,
        
        scGdaStandardPredicted = 5,
        
        scGdaStandardResidual = 6,
        
        scGdaStudentizedResidual = 7,
        
        scGdaLeverage = 8,
        
        scGdaDeletedResidual = 9,
        
        scGdaStudentizedDeletedResidual = 10,
        
        scGdaMahalanobisDistance = 11,
        
        scGdaCookDistance = 12,
        
        scGdaDFFITS = 13,
        
        scGdaStandardizedDFFITS = 14,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        GdaSortCasesByCaseNumber = scGdaCaseNumbers,
        GdaSortCasesByPredictedValue = scGdaPredicted,
        /// <summary>
        /// Each literal in this block equals the member's zero-based place in the list.
        /// GdaSortCasesByClassification is the eighteenth member, so its value is 17. This keeps
        /// every literal clear of 0 to 14, and no two literals here are equal.
        /// </summary>
        GdaSortCasesByClassification = 17,
        GdaSortCasesByMisClassification = 18,
        GdaSortCasesByResidual = scGdaResidual,
        GdaSortCasesByStudentizedResidual = scGdaStudentizedResidual,
        GdaSortCasesByDeletedResidual = scGdaDeletedResidual,
        GdaSortCasesByCooks = scGdaCookDistance,
        GdaSortCasesByPartialLeverage = 23,
        GdaSortCasesByProbability = 24,
        GdaSortCasesByMahalanobis = scGdaMahalanobisDistance,
        GdaSortCasesByMahalanobisBetween = 26,
        GdaSortCasesByMahalanobisWithin = 27,
        GdaSortCasesByDistanceFromMean = 28,
        /// <summary>
        /// gdaNoSorting is 29, not 0. A default(GdaSortCasesBy), such as a field of this type left
        /// unset, is therefore scGdaCaseNumbers and its alias names, not gdaNoSorting.
        /// </summary>
        gdaNoSorting = 29,
        /// <summary>
        /// The gda names from here alias earlier codes where they are set to a member. For example,
        /// gdaByDelRes is scGdaDeletedResidual, 9, the same value as GdaSortCasesByDeletedResidual,
        /// so 9 has three names.
        /// </summary>
        gdaSortByCaseNumber = scGdaCaseNumbers,
        gdaByObservedValues = scGdaObserved,
        gdaByPredValues = scGdaPredicted,
        gdaByIndRes = scGdaResidual,
        gdaByAbsIndRes = 34,
        gdaByDelRes = scGdaDeletedResidual,
        gdaByAbsStdRes = 36,
        gdaByStdRes = scGdaStandardResidual,
        gdaByStudRes = scGdaStudentizedResidual,
        gdaByAbsDelRes = 39,
        gdaByDifCdValues = 40,
        gdaByAbsDifValues = 41,
        /// <summary>
        /// The highest value is 42, and the type is int-backed, so any int converts to this enum.
        /// Enum.IsDefined tells whether a number such as 20, which has no member, is one of these
        /// codes. Enum.GetValues lists one entry per member sorted by value, so 9 appears three
        /// times.
        /// </summary>
        gdaByAbsDifStatTimesWeight = 42,
    }

    /// <summary>
    /// Values 0 to 17 are the original codes, and the later names follow the scheme of
    /// GdaSortCasesBy: aliases share a value, and literals equal their zero-based place in the
    /// list, from 18 on. Members with like names have different numbers in the two enums;
    /// scGdaDeletedResidual is 9 while scGdaPlotDeletedResidual is 12, so a value of one must not
    /// be cast straight to the other.
    /// </summary>
    public enum GdaXyzPlotStatistics {
        
        scGdaPlotObserved = 0,
        
        scGdaPlotPredicted = 1,
        
        scGdaPlotResidual = 2,
        
        scGdaPlotStandardErrorOfPredicted = 3,
        
        scGdaPlotLowerPredictionInterval = 4,
        
        scGdaPlotUpperPredictionInterval = 5,
        
        scGdaPlotLowerl = 6,
        
        scGdaPlotUpperConfidenceLimit = 7,
        
        scGdaPlotStandardPred = 8,
        
        scGdaPlotStandardResid = 9,
        
        scGdaPlotStudentizedResid = 10,
        
        scGdaPlotLeverage = 11,
        
        scGdaPlotDeletedResidual = 12,
        
        scGdaPlotStudentizedDeletedResid = 13,
        
        scGdaPlotMahalanobisDistance = 14,
        
        scGdaPlotCookDistance = 15,
        
        scGdaPlotDffits = 16,
        
        scGdaPlotstandardDffits = 17,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        GdaXyzPlotStatisticsPredictedValues = scGdaPlotPredicted,
        GdaXyzPlotStatisticsResiduals = scGdaPlotResidual,
        GdaXyzPlotStatisticsStudentizedResiduals = scGdaPlotStudentizedResid,
        GdaXyzPlotStatisticsDeletedResiduals = scGdaPlotDeletedResidual,
        GdaXyzPlotStatisticsCooksDistance = scGdaPlotCookDistance,
        GdaXyzPlotStatisticsStandardError = scGdaPlotStandardErrorOfPredicted,
        GdaXyzPlotStatisticsLevLimit = 24,
        GdaXyzPlotStatisticsLowerConfidence = scGdaPlotLowerl,
        GdaXyzPlotStatisticsUpperConfidence = scGdaPlotUpperConfidenceLimit,
        GdaXyzPlotStatisticsCaseWiseMD = 27,
        GdaXyzPlotStatisticsPartialLeverage = 28,
        GdaXyzPlotStatisticsMahalanobisDistances = scGdaPlotMahalanobisDistance,
        GdaXyzPlotStatisticsMDBetweenGroups = 30,
        GdaXyzPlotStatisticsMahalanobisWithinGroups = 31,
        GdaXyzPlotStatisticsProbabilities = 32,
        GdaXyzPlotStatisticsExpectedPredictedValues = 33,
        GdaXyzPlotStatisticsEstimatedProbabilities = 34,
        GdaXyzPlotStatisticsClassification = 35,
        /// <summary>
        /// gdaXyzCaseNumber is a literal, 36, whereas in GdaSortCasesBy the case-number names alias
        /// 0. Here 0 is scGdaPlotObserved, also named gdaXyzObservedValue, so a
        /// default(GdaXyzPlotStatistics) equals those members.
        /// </summary>
        gdaXyzCaseNumber = 36,
        gdaXyzObservedValue = scGdaPlotObserved,
        gdaXyzPredictedValue = scGdaPlotPredicted,
        gdaXyzIndResidual = scGdaPlotResidual,
        gdaXyzAbsIndRes = 40,
        gdaXyzDeletedResidual = scGdaPlotDeletedResidual,
        gdaXyzAbsDeleteRes = 42,
        gdaXyzStdResidual = scGdaPlotStandardResid,
        gdaXyzAbsStdRes = 44,
        gdaXyzStudentResidual = scGdaPlotStudentizedResid,
        gdaXyzCookDistance = scGdaPlotCookDistance,
        gdaXyzCovarianceRatio = 47,
        gdaXyzMahDistance = scGdaPlotMahalanobisDistance,
        gdaXyzPartialLeverage = 49,
        gdaXyzDifOfValues = 50,
        gdaXyzAbsDifOfValues = 51,
        gdaXyzDifFitsStdWeightedResid = 52,
        /// <summary>
        /// gdaMaxValueGreaterOfPosNegRes, 53, is the highest value. Value 1 has three names
        /// (scGdaPlotPredicted, GdaXyzPlotStatisticsPredictedValues and gdaXyzPredictedValue), so
        /// which one Enum.ToString prints for 1 is not fixed.
        /// </summary>
        gdaMaxValueGreaterOfPosNegRes = 53,
    }
}
