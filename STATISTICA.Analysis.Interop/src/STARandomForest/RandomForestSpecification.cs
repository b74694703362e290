/*
 * Declares a COM interface that managed code uses to reach an unmanaged dialog object. Through it,
 * code reads the object's name and its application and parent objects, sets result-output options,
 * reads and writes model settings such as variables, codes, priors, tree limits, proportions and a
 * seed, and ends with OK or Cancel. No member has a managed body: the runtime forwards each call
 * to the COM object behind the interface, marshalling strings as BSTR, object arguments as VARIANT
 * and the two object references as IDispatch. All state lives in that COM object, and member order
 * plus DispIds decide how each call finds its target. Warning 1591 (missing XML documentation) is
 * muted for these declarations and restored after them.
 */
#pragma warning disable 1591

namespace STARandomForest {
    
    
    /// <summary>
    /// The GUID is the interface ID the runtime asks the COM object for with QueryInterface when a
    /// wrapper is cast to this type; if the object does not answer to it, the cast throws
    /// InvalidCastException. ComImport means no managed class implements the interface and calls
    /// reach the object only through a runtime-callable wrapper. With no InterfaceType attribute
    /// the interface is treated as dual, so early-bound calls use vtable slots in declaration order
    /// and late-bound callers use the DispIds.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("C9E2C32A-3D45-11D4-9FF4-00C04FA0D540")]
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface RandomForestSpecification : StaAnalysisDialog {
        
        /// <summary>
        /// For ComImport interfaces the runtime builds vtable slots only from members declared in
        /// the interface itself, not from its base, so these first members must keep their place
        /// ahead of the model settings. DispId 0 is the COM default value and matches
        /// DefaultMember("Name"), so a late-bound read of the object itself yields this name.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            // The BSTR returned by the COM side is copied into a managed string and then freed by
            // the marshaller, so the caller holds only the managed copy.
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only and typed object because an IDispatch pointer comes back; callers use late
        /// binding (dynamic) or cast it to a ComImport interface the object answers to.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application {
            // A null interface pointer from the COM side arrives as null, so callers must check
            // before use.
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshalled the same way as Application; the wrapper returned is a separate reference
        /// that the caller can release independently.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent {
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The int is the hidden retval of the COM method. Because PreserveSig is not applied, a
        /// failure HRESULT from the object is thrown as an exception, usually COMException, and is
        /// never returned through this int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OK();
        
        /// <summary>
        /// Returns nothing, but a failure HRESULT is still raised as an exception, so callers that
        /// must always close the dialog need to handle it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Cancel();
        
        /// <summary>
        /// Write-only: there is no getter, so reading this property does not compile. The value
        /// travels as a VARIANT, so a string, number, array or null is accepted here and only the
        /// COM object judges whether it fits.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection {
            // [In] sends the VARIANT to the callee only; nothing it changes is copied back into
            // the caller's object.
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Same VARIANT rules as ResultsSelection; a null object crosses as an empty VARIANT rather
        /// than failing on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption {
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A managed array passed here is wrapped as a SAFEARRAY inside the VARIANT; element types
        /// the marshaller cannot map throw before the call reaches the object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables {
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Plain 32-bit integer with no VARIANT wrapping, so no type conversion happens; any range
        /// check is left to the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption {
            [global::System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Write-only VARIANT like the other result settings; setting it twice just sends the newer
        /// value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes {
            [global::System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A managed string goes across as a newly allocated BSTR that the marshaller frees after
        /// the call. A null string becomes a null BSTR and an empty string a zero-length BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName {
            [global::System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Write-only VARIANT; the caller cannot read back what was stored, so any record of the
        /// chosen value must be kept on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues {
            [global::System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Last of the write-only result settings; like the rest it has no getter and no managed
        /// validation.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields {
            [global::System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Variables is split into two methods because its getter returns a BSTR string while its
        /// setter takes a VARIANT object, and a C# property's get and set must share one type. Both
        /// methods use the same DispId, so late-bound callers still see a single property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string get_Variables();
        
        /// <summary>
        /// Any value the marshaller can wrap in a VARIANT is accepted, so the setter can take a
        /// form other than a string, while the getter always hands back a string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_Variables([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Same split as Variables: a string comes back, and the paired setter shares this DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string get_ResponseCodes();
        
        /// <summary>
        /// Takes a VARIANT, so the value written and the string read back through get_ResponseCodes
        /// can differ in form.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_ResponseCodes([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// String getter for the factor codes; it is paired with set_FactorCodes under one DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string get_FactorCodes();
        
        /// <summary>
        /// The VARIANT setter matching get_FactorCodes; [In] keeps the argument one-way.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_FactorCodes([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// From here on, each property uses one DispId for both accessors, and the ids rise by two.
        /// A new member needs its own id, since reusing one would send late-bound calls to the
        /// wrong member.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        int CategoricalResponse {
            // Declared as int rather than bool, so whatever integer is read comes through
            // unchanged; no VARIANT_BOOL mapping (true as -1) takes place.
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Any int, including values other than 0 and 1, is passed as is; the interface sets no
            // range.
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Int setting read and written as a plain 32-bit value; the interface does not tie it to
        /// UseUserDefinedMisclassificationCost, so keeping the two consistent is up to the caller
        /// or the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        int EqualMisclassificationCost {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Independent int, like EqualMisclassificationCost; setting one does not change the other
        /// on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        int UseUserDefinedMisclassificationCost {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809354)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809354)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Split into methods for the same reason as Variables: a string is read but a VARIANT is
        /// written.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string get_UserDefinedMisclassificationCost();
        
        /// <summary>
        /// The written VARIANT may hold an array or a number, while
        /// get_UserDefinedMisclassificationCost always returns a string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_UserDefinedMisclassificationCost([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// UseEstimatedPriors, UseEqualPriors and UseUserSpecifiedPriors are three separate ints.
        /// Nothing in the interface keeps them mutually exclusive, so setting one leaves the others
        /// as they were on this side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        int UseEstimatedPriors {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809358)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809358)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Stored and read as its own int; see UseEstimatedPriors for how the three prior settings
        /// relate.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        int UseEqualPriors {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Int setting, separate from the UserSpecifiedPriors values that follow.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        int UseUserSpecifiedPriors {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809362)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809362)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Both accessors use VARIANT, so unlike Variables this can be an ordinary property. The
        /// getter's runtime type depends on the VARIANT the object returns, for example a SAFEARRAY
        /// of doubles arrives as double[].
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        object UserSpecifiedPriors {
            // Callers must inspect or cast the returned object, since its type is only known at
            // run time.
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809364)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809364)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Plain int both ways; zero or negative values reach the COM object unchecked.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        int NumberOfPredictorsInEachNode {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809366)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809366)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Int setting; the counts and percentage that follow are set independently of it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        int EnableAdvanceStoppingCondition {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809368)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809368)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Int passed unchanged; the interface does not relate it to
        /// EnableAdvanceStoppingCondition.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        int NumberOfCyclesForAverage {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809370)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809370)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Sent as an integer, so fractional percentages cannot be expressed; 12.5 would have to be
        /// rounded by the caller first.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        int PercentageDecrease {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809372)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809372)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Plain int count; an out-of-range value is left to the COM object to reject, which would
        /// surface as an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        int NumberOfAdditiveTrees {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809374)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809374)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// An 8-byte double passed unchanged; the managed side does not check that it lies between
        /// 0 and 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        double SubsampleProportion {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809376)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809376)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Double like SubsampleProportion, with no range check on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        double AutomaticTestDataProportion {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809378)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809378)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Int limit sent as is; negative values are not refused here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        int MinimumNToStop {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809380)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809380)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Plain int both ways; it does not interact with MaximumNumberOfLevelsInTree on the
        /// managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        int MaximumNumberOfNodes {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809382)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809382)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Int setting, read and written without conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809384)]
        int MaximumNumberOfLevelsInTree {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809384)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809384)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The seed crosses as a 32-bit int, so negative seeds and ones above int.MaxValue cannot
        /// be confused: the former pass unchanged and the latter cannot be written at all.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809386)]
        int SeedForRandomNumberGenerator {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809386)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809386)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Both accessors use BSTR, so unlike Variables this string can be an ordinary property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        string CrossValidation {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809388)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // A null string is sent as a null BSTR, which is distinct from an empty one.
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809388)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Last member, so its vtable slot comes after every other slot; new members belong after
        /// it to keep existing slots where they are.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        int MinimumChildNodeSizeToStop {
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809390)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1610809390)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
}
#pragma warning restore 1591
