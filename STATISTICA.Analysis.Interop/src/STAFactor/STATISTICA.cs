/*
 * Declares managed COM-interop views of two factor-analysis dialogs, plus an enum that names the
 * kind of input file. Both interfaces are imported rather than implemented, so each call is
 * forwarded by the runtime to the COM object behind the interface, which holds all state and does
 * the work. They open with the same block of members at DispIds 0 to 12: name, application,
 * parent, OK and Cancel, and write-only results settings. FacFactorExtraction then adds extraction
 * settings and extra actions. FacDescriptives instead returns its result objects as IDispatch
 * references.
 */
namespace STAFactor {
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The values are passed as plain integers, so 0 and 1 must match the numbers the COM side
    /// expects for raw data and a correlation matrix.
    /// </summary>
    public enum FacInputFile {
        scFacRawData = 0,
        scFacCorrelationMatrix = 1,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        incRawFile = scFacRawData,
        incCorrelations = scFacCorrelationMatrix,
    }

    /// <summary>
    /// TypeLibType 4160 is 0x1040, the FDual and FDispatchable flags, so the interface can be
    /// called through its vtable or by DispId. Declaration order fixes the vtable slots, so
    /// reordering, inserting or removing members would send calls to the wrong COM entry. .NET
    /// interop does not lay base-interface members into these slots, which is why the shared
    /// members are declared again here. DefaultMember makes Name the target of late-bound
    /// default-member access.
    /// </summary>
    [ComImport, Guid("c9e2c0ba-3d45-11d4-9ff4-00c04fa0d540"), TypeLibType((System.Int16)4160), DefaultMember("Name")]
    public interface FacFactorExtraction : StaAnalysisDialog {
        [DispId(0)]
        String Name 
        {
        // The COM string comes back as a BSTR and is marshalled into a managed String.
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        }
        [DispId(1)]
        Object Application 
        {
        // Returned as a raw IDispatch reference, so callers need late binding or a cast to a known
        // interop interface to use it.
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
        }
        [DispId(2)]
        Object Parent 
        {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
        }
        /// <summary>
        /// The Int32 result is passed straight through from the COM method, and its meaning is set
        /// by that object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        Int32 OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        /// <summary>
        /// The results members from here to DispId 12 have setters only, so values written through
        /// this interface cannot be read back through it.
        /// </summary>
        [DispId(5)]
        Object ResultsSelection {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            set;
        }
        [DispId(6)]
        Object ResultsSelectionOption {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            set;
        }
        [DispId(7)]
        Object ResultsVariables {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            set;
        }
        /// <summary>
        /// Unlike its neighbours this setting is typed Int32 rather than Object, so only integer
        /// values can be passed.
        /// </summary>
        [DispId(8)]
        Int32 ResultsOption {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            set;
        }
        [DispId(9)]
        Object ResultsCodes {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            set;
        }
        [DispId(10)]
        String ResultsSaveFileName {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            set;
        }
        [DispId(11)]
        Object ResultsValues {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            set;
        }
        [DispId(12)]
        Object ResultsOutputFields {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            set;
        }
        /// <summary>
        /// Each read-write property uses one DispId for both accessors, and the next member takes
        /// the following even id. For example, NumberOfFactors is 1610809344 and MinimumEigenvalue
        /// is 1610809346.
        /// </summary>
        [DispId(1610809344)]
        Int32 NumberOfFactors {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
            set;
        }
        [DispId(1610809346)]
        Double MinimumEigenvalue {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
            set;
        }
        [DispId(1610809348)]
        Double MinimumChangeInCommunality {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
            set;
        }
        /// <summary>
        /// This property and MinimumChangeInCommunality can each be read back after setting, which
        /// lets a caller check what the COM object accepted.
        /// </summary>
        [DispId(1610809350)]
        Int32 MaxNumberOfIterations {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
            set;
        }
        /// <summary>
        /// Plain methods take only one DispId each, so ReviewDescriptiveStatistics at 1610809352 is
        /// followed directly by ComputeMultipleRegression at 1610809353.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        void ReviewDescriptiveStatistics();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        void ComputeMultipleRegression();
        /// <summary>
        /// This and the five method properties after it are Int32 values read and written as they
        /// stand. No managed code ties them together, so any exclusivity between them is enforced,
        /// if at all, by the COM object.
        /// </summary>
        [DispId(1610809354)]
        Int32 PrincipalComponents {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
            set;
        }
        [DispId(1610809356)]
        Int32 CommunalitiesEqualsMultipleRSquare {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
            set;
        }
        [DispId(1610809358)]
        Int32 IteratedCommunalitiesMINRES {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
            set;
        }
        [DispId(1610809360)]
        Int32 MaximumLikelihoodFactors {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
            set;
        }
        [DispId(1610809362)]
        Int32 CentroidMethod {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
            set;
        }
        [DispId(1610809364)]
        Int32 PrincipalAxisMethod {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
            set;
        }
    }

    /// <summary>
    /// Carries the same attributes, and the same rule about member order and vtable slots, as
    /// FacFactorExtraction under its own interface id. The shared block at DispIds 0 to 12 is
    /// declared again here for the same reason.
    /// </summary>
    [ComImport, Guid("c9e2c0bc-3d45-11d4-9ff4-00c04fa0d540"), TypeLibType((System.Int16)4160), DefaultMember("Name")]
    public interface FacDescriptives : StaAnalysisDialog {
        [DispId(0)]
        String Name 
        {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        }
        [DispId(1)]
        Object Application 
        {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
        }
        [DispId(2)]
        Object Parent 
        {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
        }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        Int32 OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        [DispId(5)]
        Object ResultsSelection {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            set;
        }
        [DispId(6)]
        Object ResultsSelectionOption {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            set;
        }
        [DispId(7)]
        Object ResultsVariables {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            set;
        }
        [DispId(8)]
        Int32 ResultsOption {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            set;
        }
        [DispId(9)]
        Object ResultsCodes {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            set;
        }
        [DispId(10)]
        String ResultsSaveFileName {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            set;
        }
        [DispId(11)]
        Object ResultsValues {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            set;
        }
        [DispId(12)]
        Object ResultsOutputFields {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            set;
        }
        /// <summary>
        /// From here every member is a read-only property returning an IDispatch object, with
        /// DispIds rising by one since each has a single accessor.
        /// </summary>
        [DispId(1610809344)]
        Object MeansAndStandardDeviations {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809345)]
        Object Correlations {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809346)]
        Object ScatterplotMatrix {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809347)]
        Object Covariances {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Exposed as a getter returning an object, like the display results, rather than as a
        /// method.
        /// </summary>
        [DispId(1610809348)]
        Object SaveCorrelations {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809349)]
        Object BoxWhiskerPlot {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809350)]
        Object Histograms {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809351)]
        Object NormalProbabilityPlots {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809352)]
        Object BivariateDistributionHistogram {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809353)]
        Object Scatterplot2D {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809354)]
        Object Scatterplot3D {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809355)]
        Object SurfacePlot {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// The three Pairwise properties run in sequence from 1610809356 to 1610809358, each
        /// returning its own IDispatch object.
        /// </summary>
        [DispId(1610809356)]
        Object PairwiseMeans {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809357)]
        Object PairwiseStandardDeviations {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// PairwiseN is the last declared slot, so any new member has to be added after it to keep
        /// the existing vtable positions unchanged.
        /// </summary>
        [DispId(1610809358)]
        Object PairwiseN {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
}
