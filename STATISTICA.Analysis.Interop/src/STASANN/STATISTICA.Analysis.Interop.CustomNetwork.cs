/*
 * Declares COM interfaces for two neural-network analysis dialogs, plus plain enumerations for
 * network, distribution-fitting and output settings, so managed callers can drive the native
 * dialogs. The interface methods have no managed bodies. The runtime routes each call to the COM
 * object, marshaling strings as BSTRs and setter arguments as VARIANTs. The two interfaces share
 * member names, but many of their dispatch IDs differ. Each enum member gets its integer value
 * from its position.
 */
namespace STASANN {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This is a dual interface, so members are reached either through the vtable or by dispatch
    /// ID. Member order and every DispId must match the native type library, because inserting or
    /// moving a member shifts every later vtable slot.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C9E2C363-3D45-11D4-9FF4-00C04FA0D540"), DefaultMember("Name")]
    public interface _SANNCustomNeuralNetwork : StaAnalysisDialog {
        /// <summary>
        /// Dispatch IDs 3 and 4 for OK and Cancel are the same on both dialog interfaces in this
        /// namespace. Most later members do not share IDs.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Cancel();

        /// <summary>
        /// The getter and setter share one DispId, so together they form a single dispatch
        /// property. The getter yields a BSTR, while the setter accepts any object marshaled as a
        /// VARIANT.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ModelListView();

        /// <summary>
        /// Because pVal is object, the runtime wraps whatever is passed in a VARIANT of matching
        /// type; for example, a string becomes VT_BSTR.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ModelListView([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void GoToResults();

        /// <summary>
        /// The default empty string is compiled into each call site that omits filename. Changing
        /// the default here does not affect callers that are already compiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        void SaveNetworksPMML([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksC([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        /// <summary>
        /// The hidden and output activation DispIds here are 1610809357 and 1610809359. In
        /// _SANNSubsampling the same properties use 1610809355 and 1610809357, so 1610809357 names
        /// a different property on each interface.
        /// </summary>
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_HiddenLayerActivationFunction();

        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_HiddenLayerActivationFunction([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_OutputActivationFunction();

        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_OutputActivationFunction([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// TrainingAlgorithm uses 1610809375 here but 1610809373 in _SANNSubsampling, the same
        /// offset of 2 seen for the activation properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809375)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TrainingAlgorithm();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809375)]
        void set_TrainingAlgorithm([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// HiddenUnits is passed in and copied back after the call, so the caller must read its
        /// variable afterwards. A caller passing 10 sees whatever value the COM side left there
        /// once the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809398)]
        void CheckNumberOfHiddenUnitsMLP([In, Out] ref int HiddenUnits);

        [DispId(1610809399)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CheckNumberOfHiddenUnitsRBF([In, Out] ref int HiddenUnits);

        /// <summary>
        /// Export DispIds here run consecutively from 1610809410 for SAS to 1610809417 for PMML4_2.
        /// Each one is 2 higher than its counterpart in _SANNSubsampling.
        /// </summary>
        [DispId(1610809410)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksSAS([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [DispId(1610809411)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksCSharp([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [DispId(1610809412)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksSQL([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [DispId(1610809413)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksJava([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809414)]
        void SaveNetworksUDF([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809415)]
        void SaveNetworksTeradata([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809416)]
        void SaveNetworksJavaMapReduce([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [DispId(1610809417)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksPMML4_2([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        /// <summary>
        /// The result arrives as a VARIANT unwrapped to object, so the caller must check its
        /// runtime type before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809418)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ActivationFunctions();

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic UseMultilayerPerceptron { get; set; }
        /// <summary>
        /// These properties carry no DispId attribute and are typed dynamic, so the compiler checks
        /// no value type on reads or writes; binding happens at runtime.
        /// </summary>
        dynamic UseRadialBasisFunction { get; set; }
        dynamic UseCrossEntropyErrorFunction { get; set; }
        dynamic UseSumOfSquaresErrorFunction { get; set; }
        /// <summary>
        /// Only this interface declares NumberOfNetworksToTrainCustom. _SANNSubsampling has no
        /// matching member, so code shared by both dialogs cannot rely on it.
        /// </summary>
        dynamic NumberOfNetworksToTrainCustom { get; set; }
        dynamic NumberOfNeuronsForTheHiddenLayer { get; set; }
        dynamic LearningRate { get; set; }
        dynamic Momentum { get; set; }
        dynamic NumberOfTrainingCycles { get; set; }
        dynamic UniformRandomizeTheWeights { get; set; }
        dynamic GaussRandomizeTheWeights { get; set; }
        dynamic MeanForGaussRandomization { get; set; }
        dynamic VarianceForGaussRandomization { get; set; }
        dynamic ApplyStoppingConditions { get; set; }
        dynamic ErrorImprovement { get; set; }
        dynamic NumberOfCyclesForErrorImprovement { get; set; }
        dynamic UseHidWeightDecay { get; set; }
        dynamic HiddenLayerDecayConstant { get; set; }
        dynamic UseOutWeightDecay { get; set; }
        dynamic OutputLayerDecayConstant { get; set; }
        dynamic UseFixedSeedForNetworkInitialization { get; set; }
        dynamic SeedValueForNetworkInitialization { get; set; }
        dynamic DisplayRealTimeTrainingGraph { get; set; }
        dynamic IncludeTestErrorInRealTimeTrainGraph { get; set; }
        dynamic IncludeTrainErrorInRealTimeTrainGraph { get; set; }
    }

    /// <summary>
    /// The members match _SANNCustomNeuralNetwork except that NumberOfNetworksToTrainCustom is
    /// absent. From HiddenLayerActivationFunction onward, the dispatch IDs are shifted, so a call
    /// by DispId must target the right interface.
    /// </summary>
    [ComImport, DefaultMember("Name"), Guid("C9E2C36A-3D45-11D4-9FF4-00C04FA0D540"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _SANNSubsampling : StaAnalysisDialog {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ModelListView();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void set_ModelListView([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoToResults();

        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksPMML([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksC([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_HiddenLayerActivationFunction();

        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_HiddenLayerActivationFunction([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_OutputActivationFunction();

        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_OutputActivationFunction([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809373)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TrainingAlgorithm();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809373)]
        void set_TrainingAlgorithm([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The hidden-unit checks use 1610809396 and 1610809397 here, against 1610809398 and
        /// 1610809399 on the custom network interface. The parameter is copied in and back out the
        /// same way.
        /// </summary>
        [DispId(1610809396)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CheckNumberOfHiddenUnitsMLP([In, Out] ref int HiddenUnits);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809397)]
        void CheckNumberOfHiddenUnitsRBF([In, Out] ref int HiddenUnits);

        /// <summary>
        /// Export DispIds run from 1610809408 for SAS to 1610809415 for PMML4_2, and
        /// ActivationFunctions follows at 1610809416.
        /// </summary>
        [DispId(1610809408)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksSAS([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809409)]
        void SaveNetworksCSharp([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809410)]
        void SaveNetworksSQL([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809411)]
        void SaveNetworksJava([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [DispId(1610809412)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksUDF([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [DispId(1610809413)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksTeradata([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [DispId(1610809414)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksJavaMapReduce([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [DispId(1610809415)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveNetworksPMML4_2([In, MarshalAs(UnmanagedType.BStr)] string filename = "");

        [DispId(1610809416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ActivationFunctions();

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic UseMultilayerPerceptron { get; set; }
        dynamic UseRadialBasisFunction { get; set; }
        dynamic UseCrossEntropyErrorFunction { get; set; }
        dynamic UseSumOfSquaresErrorFunction { get; set; }
        dynamic NumberOfNeuronsForTheHiddenLayer { get; set; }
        dynamic LearningRate { get; set; }
        dynamic Momentum { get; set; }
        dynamic NumberOfTrainingCycles { get; set; }
        dynamic UniformRandomizeTheWeights { get; set; }
        dynamic GaussRandomizeTheWeights { get; set; }
        dynamic MeanForGaussRandomization { get; set; }
        dynamic VarianceForGaussRandomization { get; set; }
        dynamic ApplyStoppingConditions { get; set; }
        dynamic ErrorImprovement { get; set; }
        dynamic NumberOfCyclesForErrorImprovement { get; set; }
        dynamic UseHidWeightDecay { get; set; }
        dynamic HiddenLayerDecayConstant { get; set; }
        dynamic UseOutWeightDecay { get; set; }
        dynamic OutputLayerDecayConstant { get; set; }
        dynamic UseFixedSeedForNetworkInitialization { get; set; }
        dynamic SeedValueForNetworkInitialization { get; set; }
        dynamic DisplayRealTimeTrainingGraph { get; set; }
        dynamic IncludeTestErrorInRealTimeTrainGraph { get; set; }
        dynamic IncludeTrainErrorInRealTimeTrainGraph { get; set; }
    }

    /// <summary>
    /// The members have no explicit values, so they number from 0: scSANNRegression is 0 and
    /// scSANNCluster is 4. Inserting or reordering a member changes every later value.
    /// </summary>
    public enum __MIDL___MIDL_itf_SANN_0000_0000_0001 {
        scSANNRegression,
        scSANNClassification,
        scSANNTimeseriesRegression,
        scSANNTimeseriesClassification,
        scSANNCluster
    }

    /// <summary>
    /// The values run 0 to 3, from scSANNContinueTraining at 0 to scSANNCancelTraining at 3. Order
    /// matters for any caller passing these as integers.
    /// </summary>
    public enum __MIDL___MIDL_itf_SANN_0000_0000_0002 {
        scSANNContinueTraining,
        scSANNFinishTraining,
        scSANNNextNetwork,
        scSANNCancelTraining
    }
}

namespace STASimulationAndRisk {
    /// <summary>
    /// The 16 members are numbered 0 to 15. iNormal through iTriangular match Distributions by
    /// value, with Triangular and iTriangular both 10. The last five match DiscreteDistributions
    /// shifted by 11, so Poisson at 1 pairs with iPoisson at 12.
    /// </summary>
    public enum BestFit {
        iNormal,
        iLogNormal,
        iFoldedNormal,
        iHalfNormal,
        iRayleigh,
        iWeibull,
        iGaussianMixture,
        iJohnson,
        iGenExtreme,
        iGenPareto,
        iTriangular,
        iBinomial,
        iPoisson,
        iGeometric,
        iBernoulli,
        iDiscrete
    }

    /// <summary>
    /// iEquiProbable is 0, iEqualIntervals is 1 and iCustom is 2.
    /// </summary>
    public enum ChiSqBinType {
        iEquiProbable,
        iEqualIntervals,
        iCustom
    }

    /// <summary>
    /// Binomial is 0 here but iBinomial is 11 in BestFit. A cast that does not add 11 lands on a
    /// continuous member: (BestFit)Poisson gives iLogNormal.
    /// </summary>
    public enum DiscreteDistributions {
        Binomial,
        Poisson,
        Geometric,
        Bernoulli,
        Discrete
    }

    /// <summary>
    /// Normal through Triangular take values 0 to 10, the same as iNormal to iTriangular, so a cast
    /// to BestFit keeps the distribution name.
    /// </summary>
    public enum Distributions {
        Normal,
        LogNormal,
        FoldedNormal,
        HalfNormal,
        Rayleigh,
        Weibull,
        GaussianMixture,
        Johnson,
        GenExtreme,
        GenPareto,
        Triangular
    }

    /// <summary>
    /// The eight output kinds are numbered from scHistogram at 0 to scSummaryGraph at 7.
    /// </summary>
    public enum OuptutType {
        scHistogram,
        scCumulativeHistogram,
        scEmpiricalCDF,
        scQQ,
        scPP,
        scQuickDistrSummary,
        scSummaryStats,
        scSummaryGraph
    }
}
