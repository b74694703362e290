/*
 * Lets .NET code drive a COM automation object by declaring, as a COM-imported dual interface, the
 * members the runtime may call on it; no member has a managed body, and the interop layer forwards
 * each call through the object's vtable or through IDispatch by DispId. Write-only VARIANT, string
 * and integer properties pass inputs in, paired get/set integer and double properties read or
 * change options, and many read-only properties hand back further IDispatch objects as plain
 * object references. OK and Cancel are the only methods, and nothing here enforces an order in
 * which members must be called.
 */
namespace STAFactor {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this Guid makes a cast of a COM object to this interface run a QueryInterface
    /// for that exact interface id, so the Guid must match the server's or the cast fails with
    /// InvalidCastException. The type-library flags mark the interface dual and dispatchable, so it
    /// can be called early-bound through the vtable or late-bound through IDispatch.Invoke.
    /// DefaultMember names Name as the default member for reflection-based late binding, matching
    /// the DispId 0 that Name carries.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C9E2C0BF-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMemberAttribute("Name")]
    public interface FacAdvancedPCAResults : StaAnalysisDialog {
        
        /// <summary>
        /// DispId 0 is the COM default-value id, so IDispatch callers that use the object as a
        /// value reach this getter; the returned BSTR is converted to a managed string by the
        /// marshaller.
        /// </summary>
        [DispId(0)]
        string Name {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as an IDispatch pointer typed only as object, so callers need late binding
        /// (dynamic or reflection) or a cast to an interface the object supports.
        /// </summary>
        [DispId(1)]
        object Application {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(2)]
        object Parent {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ComImport members translate HRESULTs by default: the int here is the method's retval,
        /// and a failing HRESULT from the server surfaces as an exception rather than a return
        /// value.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int OK();
        
        /// <summary>
        /// No retval, so the only outcome visible to a caller is normal return or an exception
        /// raised from a failing HRESULT.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Cancel();
        
        /// <summary>
        /// Setter only, so the value cannot be read back through this interface. MarshalAs Struct
        /// sends the object as a VARIANT whose type follows the runtime type of the argument: an
        /// int becomes VT_I4, a string VT_BSTR, a managed array a SAFEARRAY, and null VT_EMPTY.
        /// </summary>
        [DispId(5)]
        object ResultsSelection {
            [DispId(5)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(6)]
        object ResultsSelectionOption {
            [DispId(6)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Same VARIANT handling as the two setters above, so the server, not this declaration,
        /// decides which VARIANT types it accepts and whether a wrong one is rejected.
        /// </summary>
        [DispId(7)]
        object ResultsVariables {
            [DispId(7)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Unlike its neighbours this write-only value is passed as a plain 4-byte integer rather
        /// than wrapped in a VARIANT, so any int reaches the server unchecked.
        /// </summary>
        [DispId(8)]
        int ResultsOption {
            [DispId(8)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(9)]
        object ResultsCodes {
            [DispId(9)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Sent as a BSTR; the string is copied into a COM-allocated buffer for the duration of the
        /// call, and no path check happens on this side.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName {
            [DispId(10)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(11)]
        object ResultsValues {
            [DispId(11)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(12)]
        object ResultsOutputFields {
            [DispId(12)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// For a dual ComImport interface the runtime assigns vtable slots in declaration order,
        /// with each accessor taking its own slot, so inserting, removing or reordering members
        /// here misroutes early-bound calls even if every DispId stays correct. Getter and setter
        /// share one DispId because IDispatch tells them apart by the property-get or property-put
        /// invoke flag.
        /// </summary>
        [DispId(1610809344)]
        int NumberOfFactors {
            [DispId(1610809344)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809344)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// From here the read-write ids advance by two per property, for example 1610809344 to
        /// 1610809346; the numbers must match what the server dispatches on, not merely stay
        /// unique.
        /// </summary>
        [DispId(1610809346)]
        int VectorsToOrigin {
            [DispId(1610809346)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809346)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Typed as int rather than bool, so any 32-bit value can be written here and its meaning
        /// is left to the server.
        /// </summary>
        [DispId(1610809348)]
        int DrawUnitCircle {
            [DispId(1610809348)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809348)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1610809350)]
        int ShowVariableNamesInPlots {
            [DispId(1610809350)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809350)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1610809352)]
        int ShowVariableNumbersInPlots {
            [DispId(1610809352)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809352)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1610809354)]
        int DontLabelPointsInPlots {
            [DispId(1610809354)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809354)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Read and written independently of the two neighbouring properties; nothing in this
        /// declaration keeps the three consistent with one another.
        /// </summary>
        [DispId(1610809356)]
        int IncludeInPlotsAllCases {
            [DispId(1610809356)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809356)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1610809358)]
        int IncludeInPlotsActiveCases {
            [DispId(1610809358)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809358)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1610809360)]
        int IncludeInPlotsSupplementaryCases {
            [DispId(1610809360)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809360)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// The read-only result getters start here, and their ids advance by one each, from
        /// 1610809362 upward. Each returns an IDispatch wrapped as object, so nothing here says
        /// which interface the result exposes.
        /// </summary>
        [DispId(1610809362)]
        object Summary {
            [DispId(1610809362)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809363)]
        object PlotOfLoadings2D {
            [DispId(1610809363)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809364)]
        object FactorVariableCorrelations {
            [DispId(1610809364)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809365)]
        object Communalities {
            [DispId(1610809365)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809366)]
        object ContributionsOfVariables {
            [DispId(1610809366)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809367)]
        object Eigenvalues {
            [DispId(1610809367)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Like every getter in this group there is no setter, so the reference cannot be replaced
        /// through this interface, and reading it is an interop call into the server rather than a
        /// field read.
        /// </summary>
        [DispId(1610809368)]
        object ScreePlot {
            [DispId(1610809368)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809369)]
        object EigenVectors {
            [DispId(1610809369)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809370)]
        object SummaryDescriptiveStatistics {
            [DispId(1610809370)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809371)]
        object Correlations {
            [DispId(1610809371)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809372)]
        object InverseCorrelationMatrix {
            [DispId(1610809372)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809373)]
        object Covariances {
            [DispId(1610809373)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809374)]
        object InverseCovarianceMatrix {
            [DispId(1610809374)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809375)]
        object ScatterplotMatrix {
            [DispId(1610809375)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809376)]
        object BoxWhiskerPlot {
            [DispId(1610809376)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809377)]
        object Histograms {
            [DispId(1610809377)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809378)]
        object NormalProbabilityPlots {
            [DispId(1610809378)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The results reached through this getter and SaveCovariances are themselves dispatch
        /// objects; whatever they do when used is up to the server.
        /// </summary>
        [DispId(1610809379)]
        object SaveCorrelations {
            [DispId(1610809379)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809380)]
        object SaveCovariances {
            [DispId(1610809380)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809381)]
        object Scatterplot2D {
            [DispId(1610809381)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809382)]
        object Scatterplot3D {
            [DispId(1610809382)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809383)]
        object SurfacePlot {
            [DispId(1610809383)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809384)]
        object FactorScoreCoefficients {
            [DispId(1610809384)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Part of the unbroken run of single-step ids; a new read-only member placed inside the
        /// run would have to take an id the server actually uses, not the next free number.
        /// </summary>
        [DispId(1610809385)]
        object FactorScores {
            [DispId(1610809385)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809386)]
        object PlotOfCases2D {
            [DispId(1610809386)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809387)]
        object CosineSquared {
            [DispId(1610809387)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809388)]
        object FactorCoordinates {
            [DispId(1610809388)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809389)]
        object ContributionsOfCases {
            [DispId(1610809389)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Last member of the read-only run; the id after it, 1610809391, begins read-write
        /// properties again, stepping by two.
        /// </summary>
        [DispId(1610809390)]
        object SaveCaseStatistics {
            [DispId(1610809390)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write int like the earlier option properties, with a shared DispId for get and put.
        /// </summary>
        [DispId(1610809391)]
        int SaveCaseStatsFactorScores {
            [DispId(1610809391)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809391)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1610809393)]
        int SaveCaseStatsFactorCoordinates {
            [DispId(1610809393)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809393)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1610809395)]
        int ShowCaseNamesInPlots {
            [DispId(1610809395)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809395)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1610809397)]
        int ShowCaseNumbersInPlots {
            [DispId(1610809397)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809397)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Declared separately from ShowCaseNamesInPlots and ShowCaseNumbersInPlots; no rule here
        /// stops a caller from setting all three at once.
        /// </summary>
        [DispId(1610809399)]
        int DontLabelCasesInPlots {
            [DispId(1610809399)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809399)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1610809401)]
        int ShowGroupLabelsInPlots {
            [DispId(1610809401)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809401)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Passed as an 8-byte double with no range check on this side, so any value, including
        /// negative numbers or NaN, goes straight to the server, which alone decides how it is used
        /// or rejected.
        /// </summary>
        [DispId(1610809403)]
        double PlotCasesWithCosSqrGreaterEqual {
            [DispId(1610809403)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809403)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
