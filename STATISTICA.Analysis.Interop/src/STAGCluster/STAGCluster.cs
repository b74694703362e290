/*
 * Gives .NET code typed access to a COM cluster-analysis dialog object. StaAnalysisDialog declares
 * the members that are common to such dialogs. GCLStartup repeats those members at the top of its
 * own body and then adds the clustering settings. No member has a managed body, so the runtime
 * forwards every call to the COM object, and a failing HRESULT surfaces as an exception. The enums
 * give names to the integer codes that ClusterMethod and DistanceMeasure carry. Some of their
 * members are extra names that share a value with another member.
 */
namespace STAGCluster
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///      Interface GCLStartup.</summary>
    [ComImport()]
    [Guid("C9E2C2E0-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [DefaultMember("Name")]
    public interface GCLStartup : StaAnalysisDialog
    {
        #region Methods and Properties
        
        /// <summary>
        /// Repeats StaAnalysisDialog.Name with the same DispId. For early-bound calls, the
        /// interface's COM slots follow declaration order, and inherited interface members get no
        /// slots of their own, so the base members must be repeated first and in the base order.
        /// Moving, removing or reordering these redeclarations would shift every later GCLStartup
        /// member onto the wrong slot. DispId 0 together with DefaultMember("Name") makes Name the
        /// default value for late-bound callers.
        /// </summary>
        [DispId(0)]
        new string Name
        {
            // The returned BSTR becomes a managed string, and a null BSTR comes back as null.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }
        
        /// <summary>
        /// Comes back as a bare object wrapping an IDispatch pointer, so its members can be reached
        /// only through late binding or by casting to a matching ComImport interface.
        /// </summary>
        [DispId(1)]
        new object Application
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }
        
        /// <summary>
        /// Marshaled the same way as Application, and like it there is no setter, so it cannot be
        /// reassigned through this interface.
        /// </summary>
        [DispId(2)]
        new object Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }
        
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT throws a COMException instead of being
        /// returned. The int is a separate return value passed through unchanged, and nothing here
        /// interprets it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        new int OK();
        
        /// <summary>
        /// Has no return value, so a COMException for a failing HRESULT is the only sign of failure
        /// a caller sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        new void Cancel();
        
        /// <summary>
        /// Each Results* member declares only a setter, so a value written here cannot be read back
        /// through this interface.
        /// </summary>
        [DispId(5)]
        new object ResultsSelection
        {
            // UnmanagedType.Struct on an object parameter marshals it as a VARIANT whose type
            // follows the runtime type of the value: an int becomes VT_I4 and a string becomes
            // VT_BSTR.
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            set;
        }
        
        [DispId(6)]
        new object ResultsSelectionOption
        {
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            set;
        }
        
        [DispId(7)]
        new object ResultsVariables
        {
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            set;
        }
        
        /// <summary>
        /// Unlike the other Results* members, this one takes a plain 32-bit integer rather than a
        /// VARIANT, so only int values can be passed.
        /// </summary>
        [DispId(8)]
        new int ResultsOption
        {
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            set;
        }
        
        [DispId(9)]
        new object ResultsCodes
        {
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            set;
        }
        
        [DispId(10)]
        new string ResultsSaveFileName
        {
            // Passed as a BSTR, so the setter accepts only a string, not an arbitrary VARIANT.
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            set;
        }
        
        [DispId(11)]
        new object ResultsValues
        {
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            set;
        }
        
        [DispId(12)]
        new object ResultsOutputFields
        {
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            set;
        }
        
        /// <summary>
        /// Variables is split into two methods because the getter returns a BSTR while the setter
        /// takes a VARIANT. A C# property must use one type for both accessors. Both methods share
        /// one DispId, so late-bound callers still see a single property. Reading always yields a
        /// string, while writing accepts whatever the VARIANT conversion produces.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        string get_Variables();
        
        /// <summary>
        /// For example, set_Variables(3) sends VT_I4 and a string argument sends VT_BSTR; which
        /// VARIANT types are accepted is up to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void set_Variables([In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Typed as int rather than bool, so the setter passes any integer unchanged, and the
        /// managed side checks no range.
        /// </summary>
        [DispId(1610809346)]
        int CasewiseDeletionOfMD
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// ComAliasName records the type-library name of the type for tools that read the metadata.
        /// At run time the enum crosses as its underlying int; for example, scGCluEM crosses as 1.
        /// </summary>
        [DispId(1610809348)]
        [ComAliasName("STAGCluster.GClusterMethod")]
        GClusterMethod ClusterMethod
        {
            // A returned value outside 0 to 2 is not rejected: it arrives as an unnamed
            // GClusterMethod, so a switch over this property needs a default branch.
            [return: ComAliasName("STAGCluster.GClusterMethod")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [param: In()]
            [param: ComAliasName("STAGCluster.GClusterMethod")]
            set;
        }
        
        /// <summary>
        /// No bounds are checked on the managed side, so zero or negative counts reach the COM
        /// object as given.
        /// </summary>
        [DispId(1610809350)]
        int NumberOfClusters
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            [param: In()]
            set;
        }
        
        [DispId(1610809352)]
        int NumberOfIterations
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            [param: In()]
            set;
        }
        
        [DispId(1610809354)]
        int FirstNObservations
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            [param: In()]
            set;
        }
        
        [DispId(1610809356)]
        int RandomNObservations
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            [param: In()]
            set;
        }
        
        [DispId(1610809358)]
        int MaximizeInitialDistances
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            [param: In()]
            set;
        }
        
        [DispId(1610809360)]
        int UseStandardizeDistances
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809360)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809360)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Setting gcBray sends 7, which passes through unchanged even though no scGClu member has
        /// that value.
        /// </summary>
        [DispId(1610809362)]
        [ComAliasName("STAGCluster.GClusterDistance")]
        STAGCluster.GClusterDistance DistanceMeasure
        {
            [return: ComAliasName("STAGCluster.GClusterDistance")]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809362)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809362)]
            [param: In()]
            [param: ComAliasName("STAGCluster.GClusterDistance")]
            set;
        }
        
        [DispId(1610809364)]
        int RandomSeed
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Marshaled as an 8-byte floating-point value with no managed-side range check.
        /// </summary>
        [DispId(1610809366)]
        double MinDecreaseOfLogLikelihood
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809366)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809366)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Uses the same get/set split as Variables, read as a BSTR and written as a VARIANT, with
        /// one shared DispId.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        string get_Distributions();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        void set_Distributions([In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        [DispId(1610809370)]
        int UseVFoldCrossValidation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809370)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809370)]
            [param: In()]
            set;
        }
        
        [DispId(1610809372)]
        int VValueForVFoldCrossValidation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809372)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809372)]
            [param: In()]
            set;
        }
        
        [DispId(1610809374)]
        int SeedForVFoldCrossValidation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809374)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809374)]
            [param: In()]
            set;
        }
        
        [DispId(1610809376)]
        int UseCrossvalidationSample
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809376)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Uses the same split as Variables; the string read back is whatever the COM object
        /// reports, which need not match the VARIANT type that was written.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        string get_AnalysisAndCrossValidationSamples();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        void set_AnalysisAndCrossValidationSamples([In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Uses the same split pair as Variables and Distributions, with one DispId shared by the
        /// getter and the setter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809380)]
        string get_CodeForLearningSample();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809380)]
        void set_CodeForLearningSample([In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// MinClusters and MaxClusters are independent properties. Nothing on the managed side
        /// enforces MinClusters &lt;= MaxClusters, so setting 10 and then 2 reaches the COM object
        /// unchanged.
        /// </summary>
        [DispId(1610809382)]
        int MinClusters
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809382)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809382)]
            [param: In()]
            set;
        }
        
        [DispId(1610809384)]
        int MaxClusters
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809384)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809384)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A double with no managed-side range check, so negative values are passed through as
        /// given.
        /// </summary>
        [DispId(1610809386)]
        double SmallestPercentageDecrease
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809386)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809386)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Each linkage option is its own int property rather than one enum value, so this
        /// interface does not stop several of them from being set at the same time.
        /// </summary>
        [DispId(1610809388)]
        int UseWard
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809388)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809388)]
            [param: In()]
            set;
        }
        
        [DispId(1610809390)]
        int UseSingleLinkage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809390)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809390)]
            [param: In()]
            set;
        }
        
        [DispId(1610809392)]
        int UseCompleteLinkage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809392)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809392)]
            [param: In()]
            set;
        }
        
        [DispId(1610809394)]
        int UseCentroid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809394)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809394)]
            [param: In()]
            set;
        }
        
        [DispId(1610809396)]
        int UseMedian
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809396)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809396)]
            [param: In()]
            set;
        }
        #endregion
    }
    
    /// <summary>
    ///      Enum GClusterMethod.</summary>
    public enum GClusterMethod
    {
        /// <summary>
        ///      Member scGCluKMeans.</summary>
        scGCluKMeans,
        /// <summary>
        ///      Member scGCluEM.</summary>
        scGCluEM,
        /// <summary>
        ///      Member scGCluTreeClustering.</summary>
        scGCluTreeClustering,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        gDoKClusterAnalysis = scGCluKMeans,
        /// <summary>
        /// The extra names share values with the scGClu members: gDoKClusterAnalysis is 0,
        /// gDoExpMaxClusterAnalysis is 1 and gDoTreeClusterAnalysis is 2. Enum.ToString and
        /// Enum.GetName may return either name for a shared value, so code should compare values
        /// rather than names. For example, (GClusterMethod)1 ==
        /// GClusterMethod.gDoExpMaxClusterAnalysis is true.
        /// </summary>
        gDoExpMaxClusterAnalysis = scGCluEM,
        gDoTreeClusterAnalysis = scGCluTreeClustering,
    }
    
    /// <summary>
    ///      Enum GClusterDistribution.</summary>
    public enum GClusterDistribution
    {
        /// <summary>
        ///      Member scGCluNormal.</summary>
        scGCluNormal,
        /// <summary>
        ///      Member scGCluLogNormal.</summary>
        scGCluLogNormal,
        /// <summary>
        ///      Member scGCluPoisson.</summary>
        scGCluPoisson,
    }
    
    /// <summary>
    ///      Enum GClusterDistance.</summary>
    public enum GClusterDistance
    {
        /// <summary>
        ///      Member scGCluEuclidean.</summary>
        scGCluEuclidean,
        /// <summary>
        ///      Member scGCluSquaredEuclidean.</summary>
        scGCluSquaredEuclidean,
        /// <summary>
        ///      Member scGCluCityBlock.</summary>
        scGCluCityBlock,
        /// <summary>
        ///      Member scGCluChebychev.</summary>
        scGCluChebychev,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        gcEuclid = scGCluEuclidean,
        /// <summary>
        /// gcSEuclid equals 1 and gcCityBlock equals 2, matching scGCluSquaredEuclidean and
        /// scGCluCityBlock. scGCluChebychev (3) has no second name.
        /// </summary>
        gcSEuclid = scGCluSquaredEuclidean,
        gcCityBlock = scGCluCityBlock,
        /// <summary>
        /// gcBray is 7, so values 4 to 6 have no name. Enum.IsDefined returns true for 7 because
        /// gcBray names it, even though no scGClu member carries that value.
        /// </summary>
        gcBray = 7,
    }
    
    /// <summary>
    ///      Enum GClusterNo.</summary>
    public enum GClusterNo
    {
        /// <summary>
        ///      Member scAllClusters.</summary>
        scAllClusters,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        gAll = scAllClusters,
    }
    
    /// <summary>
    ///      Interface StaAnalysisDialog.</summary>
    [ComImport()]
    [Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [DefaultMember("Name")]
    public interface StaAnalysisDialog
    {
        #region Methods and Properties
        
        /// <summary>
        /// The DispIds 0 to 12 and the member order declared here are repeated in GCLStartup.
        /// Changing one without the other would make the two interfaces disagree about the same COM
        /// object.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }
        
        /// <summary>
        /// Only a getter is declared, and the result is an IDispatch-backed object typed as object.
        /// </summary>
        [DispId(1)]
        object Application
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }
        
        [DispId(2)]
        object Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }
        
        /// <summary>
        /// The int result is passed through as returned, and a failing HRESULT raises a
        /// COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();
        
        [DispId(5)]
        object ResultsSelection
        {
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            set;
        }
        
        [DispId(6)]
        object ResultsSelectionOption
        {
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            set;
        }
        
        [DispId(7)]
        object ResultsVariables
        {
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            set;
        }
        
        /// <summary>
        /// Declared without MarshalAs, so it crosses as a 32-bit integer rather than as a VARIANT.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            set;
        }
        
        [DispId(9)]
        object ResultsCodes
        {
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            set;
        }
        
        /// <summary>
        /// Marshaled as a BSTR, so only string values can be written.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            set;
        }
        
        [DispId(11)]
        object ResultsValues
        {
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            set;
        }
        
        /// <summary>
        /// Like the other Results* members, this takes a VARIANT and has no getter.
        /// </summary>
        [DispId(12)]
        object ResultsOutputFields
        {
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            set;
        }
        #endregion
    }
}
