/*
 * Declares early-bound .NET views of COM automation objects for neural network analysis dialogs:
 * an analysis-type enumeration, a base dialog interface with OK and Cancel, a creatable
 * subsampling coclass, and a dual interface for cluster networks. No member has a managed body.
 * The runtime forwards each extern or interface call to the COM object, and late-bound IDispatch
 * callers reach the same member through its DispId. OK and Cancel keep DispIds 3 and 4 everywhere.
 * The same-named save methods get different numbers in the class and in the cluster interface, so
 * a DispId only holds within one type.
 */
namespace STASANN
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members without initializers take 0 through 4 in declaration order, so scSANNRegression is 0
    /// and scSANNCluster is 4. That integer is what crosses the COM boundary, so reordering or
    /// inserting members before scSANNCluster changes what the COM side receives.
    /// </summary>
    public enum SANNTypeOfAnalysis
    {
        scSANNRegression,
        scSANNClassification,
        scSANNTimeseriesRegression,
        scSANNTimeseriesClassification,
        scSANNCluster,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        sanntypeofClassification = scSANNClassification,
        Clustering = scSANNCluster,
        SANNTypeOfAnalysisRegression = scSANNRegression,
        SANNTypeOfAnalysisTimeSeriesClassification = scSANNTimeseriesClassification,
        SANNTimeSeriesRegression = scSANNTimeseriesRegression,
    }

    /// <summary>
    /// Dual interface, so callers can bind either through the vtable in declaration order or
    /// through IDispatch by DispId. OK hands back an int produced by the COM side, and Cancel
    /// returns nothing.
    /// </summary>
    [ComImport, DefaultMember("Name"), Guid("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface StaAnalysisDialog
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
    }

    /// <summary>
    /// ClassInterfaceType.None exposes no generated class interface, and FCanCreate lets new create
    /// the COM object from this Guid. ComSourceInterfaces names the event interface, with the
    /// trailing null character ending the list, and the runtime uses it to connect
    /// OnTrainingProgress.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("Name"), ComSourceInterfaces("STASANN.SANNEvents\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("C9E2802B-3D45-11D4-9FF4-00C04FA0D540")]
    public class SANNSubsamplingClass : _SANNSubsampling, SANNSubsampling, SANNEvents_Event
    {
        /// <summary>
        /// OK and Cancel keep DispIds 3 and 4, as in StaAnalysisDialog, so late-bound calls by name
        /// or id reach the same dialog actions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void Cancel();
        /// <summary>
        /// ModelListView is a property split into two accessors joined by one DispId and marked
        /// SpecialName. The getter converts the returned BSTR to string, while the setter takes a
        /// VARIANT, so any value the COM side can convert may be assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000), SpecialName][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ModelListView();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000), SpecialName]
        public virtual extern void set_ModelListView([MarshalAs(UnmanagedType.Struct), In] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        public virtual extern void GoToResults();
        /// <summary>
        /// An omitted filename is filled in by the caller's compiler at the call site. Changing
        /// this default therefore only affects code recompiled against it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        public virtual extern void SaveNetworksPMML([In, MarshalAs(UnmanagedType.BStr)] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern void SaveNetworksC([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        /// <summary>
        /// Same accessor pattern as ModelListView: a string comes out, a VARIANT goes in, and the
        /// pair is joined by DispId 0x6003000B.
        /// </summary>
        [DispId(0x6003000B), SpecialName, MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_HiddenLayerActivationFunction();
        [DispId(0x6003000B), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_HiddenLayerActivationFunction([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x6003000D), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][SpecialName]
        public virtual extern string get_OutputActivationFunction();
        [DispId(0x6003000D), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_OutputActivationFunction([MarshalAs(UnmanagedType.Struct), In] object pVal);
        /// <summary>
        /// TrainingAlgorithm follows the same pattern; its getter and setter must keep the
        /// identical DispId 0x6003001D to act as one property.
        /// </summary>
        [DispId(0x6003001D), MethodImpl(MethodImplOptions.InternalCall), SpecialName][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TrainingAlgorithm();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6003001D)]
        public virtual extern void set_TrainingAlgorithm([MarshalAs(UnmanagedType.Struct), In] object pVal);
        /// <summary>
        /// HiddenUnits is passed by reference in both directions, so the COM side can overwrite the
        /// caller's variable; read it again after the call instead of keeping the value sent. Here
        /// 0x60030034 belongs to this method, while in _SANNClusterNeuralNetwork the same number is
        /// SaveNetworksJavaMapReduce.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030034)]
        public virtual extern void CheckNumberOfHiddenUnitsMLP([Out, In] ref int HiddenUnits);
        /// <summary>
        /// The RBF check has the same in/out contract on DispId 0x60030035, which the cluster
        /// interface gives to SaveNetworksPMML4_2 instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030035)]
        public virtual extern void CheckNumberOfHiddenUnitsRBF([Out, In] ref int HiddenUnits);
        /// <summary>
        /// The export methods continue here at consecutive DispIds 0x60030040 through 0x60030047.
        /// They are apart from the PMML and C exports at 0x60030005 and 0x60030006.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030040)]
        public virtual extern void SaveNetworksSAS([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030041)]
        public virtual extern void SaveNetworksCSharp([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030042)]
        public virtual extern void SaveNetworksSQL([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030043)]
        public virtual extern void SaveNetworksJava([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030044)]
        public virtual extern void SaveNetworksUDF([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030045)]
        public virtual extern void SaveNetworksTeradata([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030046)]
        public virtual extern void SaveNetworksJavaMapReduce([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030047)]
        public virtual extern void SaveNetworksPMML4_2([In, MarshalAs(UnmanagedType.BStr)] string filename = "");
        /// <summary>
        /// The result arrives as a VARIANT unwrapped to object, so its runtime type depends on what
        /// the COM side returns, and callers must check or cast it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030048)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ActivationFunctions();

        /// <summary>
        /// Adding or removing a handler goes through the event source named in ComSourceInterfaces
        /// rather than through a managed delegate field on this class.
        /// </summary>
        public virtual extern event SANNEvents_OnTrainingProgressEventHandler OnTrainingProgress;

        // Members used by sta_net_DMModel (see the interface); no DispIds known.
        public virtual extern dynamic UseMultilayerPerceptron { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic UseRadialBasisFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic UseCrossEntropyErrorFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic UseSumOfSquaresErrorFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic NumberOfNeuronsForTheHiddenLayer { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic LearningRate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic Momentum { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic NumberOfTrainingCycles { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic UniformRandomizeTheWeights { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic GaussRandomizeTheWeights { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic MeanForGaussRandomization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic VarianceForGaussRandomization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic ApplyStoppingConditions { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic ErrorImprovement { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic NumberOfCyclesForErrorImprovement { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic UseHidWeightDecay { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic HiddenLayerDecayConstant { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic UseOutWeightDecay { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic OutputLayerDecayConstant { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Nothing on this side ties SeedValueForNetworkInitialization to the fixed-seed flag above
        /// it; each is set and read on its own.
        /// </summary>
        public virtual extern dynamic UseFixedSeedForNetworkInitialization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic SeedValueForNetworkInitialization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// As with every dynamic property here, the getter's value is whatever the COM call
        /// returns, so convert or compare it explicitly rather than assuming a bool.
        /// </summary>
        public virtual extern dynamic DisplayRealTimeTrainingGraph { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic IncludeTestErrorInRealTimeTrainGraph { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic IncludeTrainErrorInRealTimeTrainGraph { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    }
    /// <summary>
    /// OK and Cancel are redeclared first because an imported COM interface does not pull its base
    /// members into its own vtable. Declaration order then fixes the vtable slots, so inserting or
    /// reordering members shifts every later slot used by early-bound calls.
    /// </summary>
    [ComImport, Guid("C9E2C362-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _SANNClusterNeuralNetwork : StaAnalysisDialog
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int OK();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)][return: MarshalAs(UnmanagedType.BStr)][SpecialName]
        string get_ModelListView();
        [DispId(0x60030000), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_ModelListView([MarshalAs(UnmanagedType.Struct), In] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        void GoToResults();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        void SaveNetworksPMML([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        void SaveNetworksC([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        /// <summary>
        /// The export methods here use 0x6003002A through 0x6003002F, then 0x60030034 and
        /// 0x60030035, not the numbers SANNSubsamplingClass uses for the same names. DispIds must
        /// not be copied between these types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002A)]
        void SaveNetworksSAS([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002B)]
        void SaveNetworksCSharp([In, MarshalAs(UnmanagedType.BStr)] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002C)]
        void SaveNetworksSQL([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [DispId(0x6003002D), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksJava([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002E)]
        void SaveNetworksUDF([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002F)]
        void SaveNetworksTeradata([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [DispId(0x60030034), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksJavaMapReduce([MarshalAs(UnmanagedType.BStr), In] string filename = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030035)]
        void SaveNetworksPMML4_2([MarshalAs(UnmanagedType.BStr), In] string filename = "");

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic TopologicalHeight { get; set; }
        /// <summary>
        /// These properties come after the attributed methods in declaration order, so their vtable
        /// slots follow SaveNetworksPMML4_2. Moving them higher would shift the slots of the
        /// methods above.
        /// </summary>
        dynamic TopologicalWidth { get; set; }
        dynamic GaussRandomizeTheWeights { get; set; }
        dynamic UniformRandomizeTheWeights { get; set; }
        dynamic MeanForGaussRandomization { get; set; }
        dynamic VarianceForGaussRandomization { get; set; }
        dynamic NumberOfTrainingCycles { get; set; }
        /// <summary>
        /// LearningRateStart and LearningRateEnd, like NeighborhoodStart and NeighborhoodEnd, are
        /// independent properties; no ordering or range between them is checked on this side.
        /// </summary>
        dynamic LearningRateStart { get; set; }
        dynamic LearningRateEnd { get; set; }
        dynamic NeighborhoodStart { get; set; }
        dynamic NeighborhoodEnd { get; set; }
        dynamic ApplyStoppingConditions { get; set; }
        dynamic ErrorImprovement { get; set; }
        dynamic NumberOfCyclesForErrorImprovement { get; set; }
        /// <summary>
        /// Interface members carry no extern or InternalCall because they have no body. Calls
        /// through this interface go straight to the COM object.
        /// </summary>
        dynamic UseFixedSeedForNetworkInitialization { get; set; }
        dynamic SeedValueForNetworkInitialization { get; set; }
        dynamic DisplayRealTimeTrainingGraph { get; set; }
        dynamic IncludeTestErrorInRealTimeTrainGraph { get; set; }
        dynamic IncludeTrainErrorInRealTimeTrainGraph { get; set; }
    }
}
