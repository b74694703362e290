/*
 * Declares a dual COM interface through which managed code drives a distribution-fitting analysis
 * dialog. Callers write result targets, switch goodness-of-fit tests and grouping choices, choose
 * continuous or discrete input, and turn each candidate distribution on or off by an integer iID,
 * along with its offset, trial or mixture settings. Nothing here has a managed body. The runtime
 * forwards every call to the COM object, either through the vtable in declaration order or
 * late-bound through IDispatch using the DispId values. Reordering, inserting or removing members
 * shifts the vtable slots, so later calls would land on the wrong COM methods.
 */
namespace STASimulationAndRisk
{
    /// <summary>
    /// ComImport with this Guid makes the runtime query the COM object for the interface of that
    /// IID instead of expecting a managed class to implement it. If the Guid did not match, the
    /// cast from the COM object would fail with an InvalidCastException. The TypeLibType flags mark
    /// it as dual, so it can be called early-bound through the vtable or late-bound through
    /// IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C9E2C397-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))))]
    public interface SRAFitDistribution : StaAnalysisDialog
    {
        /// <summary>
        /// A ComImport interface's vtable is built from its own declarations alone. Inherited COM
        /// members therefore have to be declared here again, and these leading members take the
        /// first slots in the order the COM definition gives them. DispId 0 is DISPID_VALUE, so
        /// Name is the default member for a late-bound caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name
        {
			// InternalCall with no body means the runtime supplies the stub that calls into COM.
			// The BSTR result is converted to a managed string on the way back.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Application comes back as an IDispatch pointer typed only as object, so its members are
        /// reached late-bound, or by casting to a COM interface the object also supports.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        object Application
        {
			// The returned IDispatch is wrapped in a runtime callable wrapper. Its COM reference
			// is released when the wrapper is collected or when Marshal.ReleaseComObject is called
			// on it.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Parent is returned the same way as Application, as a late-bound IDispatch object whose
        /// concrete type is known only at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        object Parent
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
		/// <summary>
		/// For ComImport members PreserveSig defaults to false. A failing HRESULT from OK is
		/// therefore thrown as an exception before any int is returned, and the int seen here is
		/// the method's own result value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
        int OK();
        
		/// <summary>
		/// Cancel has no result value, so a failure on the COM side can only show up as an
		/// exception under the same HRESULT translation.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
        void Cancel();
        
        /// <summary>
        /// ResultsSelection and every other Results member below have only setters, so nothing
        /// written to them can be read back through this interface. The object value is marshalled
        /// as a VARIANT (UnmanagedType.Struct), which lets strings, numbers or arrays be passed in
        /// one parameter type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        object ResultsSelection
        {
			// The In attribute makes the value flow only toward COM; nothing is marshalled back
			// into the caller's object after the call returns.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(5)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// ResultsSelectionOption is passed exactly like ResultsSelection, as a VARIANT whose
        /// meaning is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        object ResultsSelectionOption
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(6)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// ResultsVariables also travels as a VARIANT. How it combines with the other Results
        /// settings is up to the COM side, since this declaration only carries the value across.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        object ResultsVariables
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(7)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// ResultsOption has no MarshalAs, so unlike its object-typed neighbours it crosses as a
        /// plain 32-bit integer rather than a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        int ResultsOption
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(8)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ResultsCodes goes out as a VARIANT like the other object-typed Results members, so any
        /// type the marshaller can wrap is accepted at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        object ResultsCodes
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(9)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// ResultsSaveFileName is sent as a BSTR. A null managed string becomes a null BSTR
        /// pointer, not an empty string, so the COM side sees the two cases differently.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        string ResultsSaveFileName
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(10)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// ResultsValues is another write-only VARIANT setting; a value of a type the marshaller
        /// cannot wrap fails at the call, not at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        object ResultsValues
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(11)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// ResultsOutputFields closes the write-only block; like the others it has no getter, so
        /// callers must keep their own copy if they need the value later.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        object ResultsOutputFields
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(12)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
		/// <summary>
		/// Variables is split into explicit get_/set_ methods because the getter returns a BSTR
		/// string while the setter takes a VARIANT object, and a C# property needs one type for
		/// both accessors. Both methods share one DispId, so a late-bound caller sees a single
		/// property whose read and write are told apart by the invoke kind.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Variables();
        
		/// <summary>
		/// The getter is declared before the setter, and this method order is the vtable order.
		/// Whatever the setter is given is wrapped as a VARIANT, and what the getter later returns
		/// as text is determined by the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809344)]
        void set_Variables([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// The test switches and grouping flags from here through IsCasewise are read-write ints
        /// whose getter and setter share a DispId. Values pass unchanged as 32-bit integers, so any
        /// convention for on and off belongs to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        int ContinuousKolmogorovSmirovTest
        {
			// Properties with both accessors give two vtable slots, read then write, so they count
			// twice when lining up slot positions.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809346)]
            get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809346)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ContinuousChiSquareTest has the same int read-write shape as the other continuous test
        /// switch.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809348)]
        int ContinuousChiSquareTest
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809348)]
            get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809348)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ContinuousAndersonDarlingTest follows the same pattern. Its DispId is two above the
        /// previous property's, like every named property in this block.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809350)]
        int ContinuousAndersonDarlingTest
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809350)]
            get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809350)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// DiscreteKolmogorovSmirovTest is the discrete-input counterpart of the continuous switch
        /// of the same name, with the same int get and set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809352)]
        int DiscreteKolmogorovSmirovTest
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809352)]
            get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809352)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// DiscreteChiSquareTest is another independent int switch. Setting it changes nothing else
        /// on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809354)]
        int DiscreteChiSquareTest
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809354)]
            get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809354)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// EqualProbability and EqualInterval are separate int settings. Nothing in this interface
        /// keeps them mutually exclusive, so any such rule lives in the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809356)]
        int EqualProbability
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809356)]
            get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809356)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// EqualInterval is read and written as a plain int, in the same way as EqualProbability.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809358)]
        int EqualInterval
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809358)]
            get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809358)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// IsPairwise and IsCasewise are likewise independent ints here. Writing one does not touch
        /// the other through this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809360)]
        int IsPairwise
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809360)]
            get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809360)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// IsCasewise ends the run of simple int properties before the per-distribution members
        /// begin.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809362)]
        int IsCasewise
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809362)]
            get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809362)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
		/// <summary>
		/// ContinuousVariable uses the same split as Variables: a BSTR getter and a VARIANT setter
		/// under one DispId, declared getter first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809364)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_ContinuousVariable();
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809364)]
        void set_ContinuousVariable([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
		/// <summary>
		/// Each per-distribution member from here takes an iID index. C# can express only one
		/// indexer per type, so each is written as an explicit get_/set_ pair. The getter returns
		/// int while the setter takes a bool, which COM interop marshals as VARIANT_BOOL by
		/// default, so the type read differs from the type written.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809366)]
        int get_IsNormalDistribution([System.Runtime.InteropServices.In()] int iID);
        
		/// <summary>
		/// The setter takes iID first and the value last, the usual layout of an indexed property
		/// put, where index parameters come before the new value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809366)]
        void set_IsNormalDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// The log-normal choice uses the same int-read, bool-write pair addressed by iID. Its
		/// offset is set separately through the LogNormalOffset methods further down.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809368)]
        int get_IsLogNormalDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809368)]
        void set_IsLogNormalDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// The folded-normal flag follows the same iID-indexed pattern and has its own offset pair
		/// below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809370)]
        int get_IsFoldedNormalDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809370)]
        void set_IsFoldedNormalDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// The half-normal flag is another iID-indexed int read and bool write.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809372)]
        int get_IsHalfNormalDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809372)]
        void set_IsHalfNormalDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// The Rayleigh flag is addressed by iID like the others, with a matching RayleighOffset
		/// pair later in the interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809374)]
        int get_IsRayleighDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809374)]
        void set_IsRayleighDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// The Weibull flag follows the same shape and pairs with the WeibullOffset methods below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809376)]
        int get_IsWeibullDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809376)]
        void set_IsWeibullDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// The Gaussian mixture flag is read and written per iID. The number of mixture components
		/// for the same iID is carried by the NumberOfMixtures indexer that follows.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809378)]
        int get_IsGaussianMixtureDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809378)]
        void set_IsGaussianMixtureDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
        /// <summary>
        /// NumberOfMixtures is the one iID-indexed member declared as a C# indexer. IndexerName
        /// names its accessors get_NumberOfMixtures and set_NumberOfMixtures, so C# code reaches it
        /// as dialog[iID] while COM sees the named property. Unlike the flags, both directions use
        /// int.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("NumberOfMixtures")]
        [System.Runtime.InteropServices.DispId(1610809380)]
        int this[[System.Runtime.InteropServices.In()] int iID]
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809380)]
            get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809380)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
		/// <summary>
		/// The Johnson flag returns to the explicit-method form. Whether the fit uses percentiles
		/// is switched separately by FitJohnsonByPercentile for the same iID.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809382)]
        int get_IsJohnsonDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809382)]
        void set_IsJohnsonDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// The generalized extreme value flag is another iID-indexed int read and bool write.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809384)]
        int get_IsGeneralizedExtremeValueDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809384)]
        void set_IsGeneralizedExtremeValueDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// The generalized Pareto flag follows the same pattern and has an offset pair further
		/// down.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809386)]
        int get_IsGeneralizedParetoDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809386)]
        void set_IsGeneralizedParetoDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// The triangular flag is the last continuous distribution switch; no offset methods are
		/// declared for it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809388)]
        int get_IsTriangularDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809388)]
        void set_IsTriangularDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// The offset members return and accept doubles per iID, so unlike the flag pairs their
		/// read and write types match. Values are passed by value with no managed-side range check.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809390)]
        double get_LogNormalOffset([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809390)]
        void set_LogNormalOffset([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] double pVal);
        
		/// <summary>
		/// FoldedNormalOffset is the double setting tied to the folded-normal flag of the same iID.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809392)]
        double get_FoldedNormalOffset([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809392)]
        void set_FoldedNormalOffset([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] double pVal);
        
		/// <summary>
		/// HalfNormalOffset is read and written as a double per iID, like the other offsets.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809394)]
        double get_HalfNormalOffset([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809394)]
        void set_HalfNormalOffset([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] double pVal);
        
		/// <summary>
		/// RayleighOffset belongs with the Rayleigh flag and uses the same double get and set
		/// shape.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809396)]
        double get_RayleighOffset([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809396)]
        void set_RayleighOffset([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] double pVal);
        
		/// <summary>
		/// WeibullOffset is the double companion of the Weibull flag for a given iID.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809398)]
        double get_WeibullOffset([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809398)]
        void set_WeibullOffset([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] double pVal);
        
		/// <summary>
		/// GeneralizedParetoOffset is the last offset pair; all six offset pairs share the
		/// iID-first parameter layout.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809400)]
        double get_GeneralizedParetoOffset([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809400)]
        void set_GeneralizedParetoOffset([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] double pVal);
        
        /// <summary>
        /// DiscreteVariable is a plain int property, unlike ContinuousVariable, which is read as a
        /// string and written as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809402)]
        int DiscreteVariable
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809402)]
            get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1610809402)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
		/// <summary>
		/// The binomial flag starts the discrete distribution switches, using the same int-read,
		/// bool-write pair per iID.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809404)]
        int get_IsBinomialDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809404)]
        void set_IsBinomialDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// IsNumberOfTrials is a per-iID flag, while NumberOfTrials below carries the count itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809406)]
        int get_IsNumberOfTrials([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809406)]
        void set_IsNumberOfTrials([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// NumberOfTrials passes an int both ways, so the count is neither converted nor
		/// range-checked before it reaches COM.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809408)]
        int get_NumberOfTrials([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809408)]
        void set_NumberOfTrials([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] int pVal);
        
		/// <summary>
		/// The Poisson flag follows the discrete-switch pattern addressed by iID.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809410)]
        int get_IsPoissonDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809410)]
        void set_IsPoissonDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// The geometric flag is another int read and bool write per iID.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809412)]
        int get_IsGeometricDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809412)]
        void set_IsGeometricDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// The Bernoulli flag uses the same pair shape as the other discrete switches.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809414)]
        int get_IsBernoulliDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809414)]
        void set_IsBernoulliDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// IsDiscreteDistribution is one more per-iID flag with the same mismatched read and write
		/// types.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809416)]
        int get_IsDiscreteDistribution([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809416)]
        void set_IsDiscreteDistribution([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
        
		/// <summary>
		/// FitJohnsonByPercentile follows the same int-read, bool-write pattern, addressed by the
		/// same iID as the Johnson flag. It is the last pair, so its two methods occupy the final
		/// vtable slots.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809418)]
        int get_FitJohnsonByPercentile([System.Runtime.InteropServices.In()] int iID);
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1610809418)]
        void set_FitJohnsonByPercentile([System.Runtime.InteropServices.In()] int iID, [System.Runtime.InteropServices.In()] bool pVal);
    }
}
