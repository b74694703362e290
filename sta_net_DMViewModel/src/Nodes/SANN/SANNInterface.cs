using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    // =======================================================================================
    /// <summary>
    /// Automation Interface for ClassDef ISANNRegressionSpec
    /// SANNRegressionSpec.
    ///
    /// The following are the members of this class.
    /// UsePreviousVariableSelection	Boolean, Read/Write, (CORBA::Boolean)
    /// Variables	System::String, Read/Write, (CORBA::BSTR)
    /// ContinuousTargets	System::String, Read/Write, (CORBA::BSTR)
    /// ContinuousInputs	System::String, Read/Write, (CORBA::BSTR)
    /// CategoricalInputs	System::String, Read/Write, (CORBA::BSTR)
    /// UseANSStrategy	Boolean, Read/Write, (CORBA::Boolean)
    /// UseCNNStrategy	Boolean, Read/Write, (CORBA::Boolean)
    /// UseSubsamplingStrategy	Boolean, Read/Write, (CORBA::Boolean)
    /// MDCasewiseDeletion	Boolean, Read/Write, (CORBA::Boolean)
    /// MDMeanSubstitution	Boolean, Read/Write, (CORBA::Boolean)
    /// UseRandomSampling	Boolean, Read/Write, (CORBA::Boolean)
    /// UseSamplingVariable	Boolean, Read/Write, (CORBA::Boolean)
    /// TrainPercentage	Double, Read/Write, (CORBA::Double)
    /// TestPercentage	Double, Read/Write, (CORBA::Double)
    /// ValidationPercentage	Double, Read/Write, (CORBA::Double)
    /// SeedForSampling	Int, Read/Write, (CORBA::Long)
    /// UseRandomSubsampling	Boolean, Read/Write, (CORBA::Boolean)
    /// UseBootstrapSubsampling	Boolean, Read/Write, (CORBA::Boolean)
    /// TrainSubsamplePercentage	Double, Read/Write, (CORBA::Double)
    /// TestSubsamplePercentage	Double, Read/Write, (CORBA::Double)
    /// ValidationSubsamplePercentage	Double, Read/Write, (CORBA::Double)
    /// NumberOfSubsamples	Int, Read/Write, (CORBA::Long)
    /// SeedForSubsamples	Int, Read/Write, (CORBA::Long)
    /// ANSUseMLPNetworkType	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSUseRBFNetworkType	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSUseSumOfSquaresErrorFunction	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSUseCrossEntropyErrorFunction	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSMinHiddenUnitsMLP	Int, Read/Write, (CORBA::Long)
    /// ANSMaxHiddenUnitsMLP	Int, Read/Write, (CORBA::Long)
    /// ANSMinHiddenUnitsRBF	Int, Read/Write, (CORBA::Long)
    /// ANSMaxHiddenUnitsRBF	Int, Read/Write, (CORBA::Long)
    /// ANSNetworksToTrain	Int, Read/Write, (CORBA::Long)
    /// ANSNetworksToRetain	Int, Read/Write, (CORBA::Long)
    /// ANSHiddenIdentity	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSHiddenLogistic	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSHiddenTanh	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSHiddenExponential	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSHiddenSine	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSOutputIdentity	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSOutputLogistic	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSOutputTanh	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSOutputExponential	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSOutputSine	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSUseWeightDecayHiddenLayer	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSUseWeightDecayOutputLayer	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSMinWeightDecayHiddenLayer	Double, Read/Write, (CORBA::Double)
    /// ANSMaxWeightDecayHiddenLayer	Double, Read/Write, (CORBA::Double)
    /// ANSMinWeightDecayOutputLayer	Double, Read/Write, (CORBA::Double)
    /// ANSMaxWeightDecayOutputLayer	Double, Read/Write, (CORBA::Double)
    /// ANSUseFixedSeedForNetworkInitialization	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSNetworkInitializationFixedSeedValue	Int, Read/Write, (CORBA::Long)
    /// CNNUseMLPNetworkType	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNUseRBFNetworkType	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNUseSumOfSquaresErrorFunction	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNUseCrossEntropyErrorFunction	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNNetworksToTrain	Int, Read/Write, (CORBA::Long)
    /// CNNNumberOfNeurons	Int, Read/Write, (CORBA::Long)
    /// CNNHiddenUnitActivationFunction	AlreRen::DataMinerNodes::ViewModel::Nodes::SANN::SANNActivationFunctionType, Read/Write, (CORBA::Long)
    /// CNNOutputUnitActivationFunction	AlreRen::DataMinerNodes::ViewModel::Nodes::SANN::SANNActivationFunctionType, Read/Write, (CORBA::Long)
    /// CNNMLPTrainingAlgorithm	AlreRen::DataMinerNodes::ViewModel::Nodes::SANN::SANNTrainingAlgorithmType, Read/Write, (CORBA::Long)
    /// CNNMLPCycles	Int, Read/Write, (CORBA::Long)
    /// CNNRBFCycles	Int, Read/Write, (CORBA::Long)
    /// CNNMLPLearningRate	Double, Read/Write, (CORBA::Double)
    /// CNNMLPMomentum	Double, Read/Write, (CORBA::Double)
    /// CNNMLPEnableStoppingConditions	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNRBFEnableStoppingConditions	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNMLPStoppingConditionChangeInError	Double, Read/Write, (CORBA::Double)
    /// CNNRBFStoppingConditionChangeInError	Double, Read/Write, (CORBA::Double)
    /// CNNMLPStoppingConditionWindow	Int, Read/Write, (CORBA::Long)
    /// CNNRBFStoppingConditionWindow	Int, Read/Write, (CORBA::Long)
    /// CNNMLPUseNormalRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNRBFUseNormalRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNMLPUseUniformRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNRBFUseUniformRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNMLPRandomizationMeanOrMin	Double, Read/Write, (CORBA::Double)
    /// CNNMLPRandomizationVarianceOrMax	Double, Read/Write, (CORBA::Double)
    /// CNNRBFRandomizationMeanOrMin	Double, Read/Write, (CORBA::Double)
    /// CNNRBFRandomizationVarianceOrMax	Double, Read/Write, (CORBA::Double)
    /// CNNUseWeightDecayHiddenLayer	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNUseWeightDecayOutputLayer	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNWeightDecayHiddenLayer	Double, Read/Write, (CORBA::Double)
    /// CNNWeightDecayOutputLayer	Double, Read/Write, (CORBA::Double)
    /// CNNUseFixedSeedForNetworkInitialization	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNNetworkInitializationFixedSeedValue	Int, Read/Write, (CORBA::Long)
    /// CNNDisplayRealTimeTrainingGraph	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNDisplayTrainError	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNDisplayTestError	Boolean, Read/Write, (CORBA::Boolean)
    /// SSUseMLPNetworkType	Boolean, Read/Write, (CORBA::Boolean)
    /// SSUseRBFNetworkType	Boolean, Read/Write, (CORBA::Boolean)
    /// SSUseSumOfSquaresErrorFunction	Boolean, Read/Write, (CORBA::Boolean)
    /// SSUseCrossEntropyErrorFunction	Boolean, Read/Write, (CORBA::Boolean)
    /// SSNumberOfNeurons	Int, Read/Write, (CORBA::Long)
    /// SSHiddenUnitActivationFunction	AlreRen::DataMinerNodes::ViewModel::Nodes::SANN::SANNActivationFunctionType, Read/Write, (CORBA::Long)
    /// SSOutputUnitActivationFunction	AlreRen::DataMinerNodes::ViewModel::Nodes::SANN::SANNActivationFunctionType, Read/Write, (CORBA::Long)
    /// SSMLPTrainingAlgorithm	AlreRen::DataMinerNodes::ViewModel::Nodes::SANN::SANNTrainingAlgorithmType, Read/Write, (CORBA::Long)
    /// SSMLPCycles	Int, Read/Write, (CORBA::Long)
    /// SSRBFCycles	Int, Read/Write, (CORBA::Long)
    /// SSMLPLearningRate	Double, Read/Write, (CORBA::Double)
    /// SSMLPMomentum	Double, Read/Write, (CORBA::Double)
    /// SSMLPEnableStoppingConditions	Boolean, Read/Write, (CORBA::Boolean)
    /// SSRBFEnableStoppingConditions	Boolean, Read/Write, (CORBA::Boolean)
    /// SSMLPStoppingConditionChangeInError	Double, Read/Write, (CORBA::Double)
    /// SSRBFStoppingConditionChangeInError	Double, Read/Write, (CORBA::Double)
    /// SSMLPStoppingConditionWindow	Int, Read/Write, (CORBA::Long)
    /// SSRBFStoppingConditionWindow	Int, Read/Write, (CORBA::Long)
    /// SSMLPUseNormalRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// SSRBFUseNormalRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// SSMLPUseUniformRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// SSRBFUseUniformRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// SSMLPRandomizationMeanOrMin	Double, Read/Write, (CORBA::Double)
    /// SSMLPRandomizationVarianceOrMax	Double, Read/Write, (CORBA::Double)
    /// SSRBFRandomizationMeanOrMin	Double, Read/Write, (CORBA::Double)
    /// SSRBFRandomizationVarianceOrMax	Double, Read/Write, (CORBA::Double)
    /// SSUseWeightDecayHiddenLayer	Boolean, Read/Write, (CORBA::Boolean)
    /// SSUseWeightDecayOutputLayer	Boolean, Read/Write, (CORBA::Boolean)
    /// SSWeightDecayHiddenLayer	Double, Read/Write, (CORBA::Double)
    /// SSWeightDecayOutputLayer	Double, Read/Write, (CORBA::Double)
    /// SSUseFixedSeedForNetworkInitialization	Boolean, Read/Write, (CORBA::Boolean)
    /// SSNetworkInitializationFixedSeedValue	Int, Read/Write, (CORBA::Long)
    /// SSDisplayRealTimeTrainingGraph	Boolean, Read/Write, (CORBA::Boolean)
    /// SSDisplayTrainError	Boolean, Read/Write, (CORBA::Boolean)
    /// SSDisplayTestError	Boolean, Read/Write, (CORBA::Boolean)
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4b6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNRegressionSpec
    {
        /// <summary>
        /// The member order of this interface fixes its COM slot layout, because a ComVisible
        /// interface with no InterfaceType attribute is exposed as dual, and both its vtable slots
        /// and its default dispatch IDs follow declaration order. Inserting, removing or reordering
        /// a property here shifts every later slot and breaks COM clients built against the
        /// published GUID, so new members belong at the end or under a new GUID.
        /// </summary>
        bool UsePreviousVariableSelection { get; set; }
        /// <summary>
        /// Variables and the target and input lists are carried as single strings, so any list
        /// structure lives inside the string text and is parsed by the implementing class, not by
        /// this interface.
        /// </summary>
        string Variables { get; set; }
        string ContinuousTargets { get; set; }
        string ContinuousInputs { get; set; }
        string CategoricalInputs { get; set; }
        /// <summary>
        /// The three strategy switches select among the ANS, CNN and SS property groups below; each
        /// group repeats the same kind of settings under its own prefix, and a change to one
        /// group's shape usually has to be made in the others.
        /// </summary>
        bool UseANSStrategy { get; set; }
        bool UseCNNStrategy { get; set; }
        bool UseSubsamplingStrategy { get; set; }
        /// <summary>
        /// The MD prefix marks the two missing-data handling switches; both are plain booleans
        /// here, so nothing in this interface stops a caller from setting both or neither.
        /// </summary>
        bool MDCasewiseDeletion { get; set; }
        bool MDMeanSubstitution { get; set; }
        bool UseRandomSampling { get; set; }
        bool UseSamplingVariable { get; set; }
        /// <summary>
        /// The three sample percentages are independent doubles; this interface does not enforce
        /// that they sum to any total or stay within a range, so that rule, if any, is checked by
        /// the implementation.
        /// </summary>
        double TrainPercentage { get; set; }
        double TestPercentage { get; set; }
        double ValidationPercentage { get; set; }
        int SeedForSampling { get; set; }
        /// <summary>
        /// These three sample-specification objects are not in the member list in the summary
        /// above, yet they sit in the middle of the slot order, so they count toward the layout of
        /// every member after them.
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification SANNTrainingSampleSpecification { get; set; }
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification SANNTestSampleSpecification { get; set; }
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification SANNValidationSampleSpecification { get; set; }
        bool UseRandomSubsampling { get; set; }
        bool UseBootstrapSubsampling { get; set; }
        /// <summary>
        /// The subsample percentages mirror the sample percentages above but apply per subsample
        /// when the subsampling strategy is used.
        /// </summary>
        double TrainSubsamplePercentage { get; set; }
        double TestSubsamplePercentage { get; set; }
        double ValidationSubsamplePercentage { get; set; }
        int NumberOfSubsamples { get; set; }
        int SeedForSubsamples { get; set; }
        bool ANSUseMLPNetworkType { get; set; }
        bool ANSUseRBFNetworkType { get; set; }
        bool ANSUseSumOfSquaresErrorFunction { get; set; }
        bool ANSUseCrossEntropyErrorFunction { get; set; }
        /// <summary>
        /// Each Min and Max pair is stored as two separate integers; no ordering between them is
        /// enforced at this level.
        /// </summary>
        int ANSMinHiddenUnitsMLP { get; set; }
        int ANSMaxHiddenUnitsMLP { get; set; }
        int ANSMinHiddenUnitsRBF { get; set; }
        int ANSMaxHiddenUnitsRBF { get; set; }
        int ANSNetworksToTrain { get; set; }
        int ANSNetworksToRetain { get; set; }
        /// <summary>
        /// Activation choices for the ANS search are separate booleans, so several can be on at
        /// once, unlike the CNN and SS groups, which each take one SANNActivationFunctionType value
        /// per layer.
        /// </summary>
        bool ANSHiddenIdentity { get; set; }
        bool ANSHiddenLogistic { get; set; }
        bool ANSHiddenTanh { get; set; }
        bool ANSHiddenExponential { get; set; }
        bool ANSHiddenSine { get; set; }
        bool ANSOutputIdentity { get; set; }
        bool ANSOutputLogistic { get; set; }
        bool ANSOutputTanh { get; set; }
        bool ANSOutputExponential { get; set; }
        bool ANSOutputSine { get; set; }
        bool ANSUseWeightDecayHiddenLayer { get; set; }
        bool ANSUseWeightDecayOutputLayer { get; set; }
        /// <summary>
        /// Weight decay bounds are a min and max pair here, while the CNN and SS groups below take
        /// a single decay value per layer.
        /// </summary>
        double ANSMinWeightDecayHiddenLayer { get; set; }
        double ANSMaxWeightDecayHiddenLayer { get; set; }
        double ANSMinWeightDecayOutputLayer { get; set; }
        double ANSMaxWeightDecayOutputLayer { get; set; }
        bool ANSUseFixedSeedForNetworkInitialization { get; set; }
        /// <summary>
        /// This seed is only named as applying when the matching fixed-seed flag is on; the
        /// interface itself keeps both values regardless.
        /// </summary>
        int ANSNetworkInitializationFixedSeedValue { get; set; }
        bool CNNUseMLPNetworkType { get; set; }
        bool CNNUseRBFNetworkType { get; set; }
        bool CNNUseSumOfSquaresErrorFunction { get; set; }
        bool CNNUseCrossEntropyErrorFunction { get; set; }
        int CNNNetworksToTrain { get; set; }
        int CNNNumberOfNeurons { get; set; }
        /// <summary>
        /// Enum-typed properties cross COM as their underlying 32-bit integer, matching the
        /// CORBA::Long noted in the summary, so renumbering enum members changes what existing
        /// clients send.
        /// </summary>
        SANNActivationFunctionType CNNHiddenUnitActivationFunction { get; set; }
        SANNActivationFunctionType CNNOutputUnitActivationFunction { get; set; }
        SANNTrainingAlgorithmType CNNMLPTrainingAlgorithm { get; set; }
        int CNNMLPCycles { get; set; }
        int CNNRBFCycles { get; set; }
        /// <summary>
        /// Learning rate and momentum exist only for the MLP network type; the RBF side has no
        /// counterpart in this group.
        /// </summary>
        double CNNMLPLearningRate { get; set; }
        double CNNMLPMomentum { get; set; }
        bool CNNMLPEnableStoppingConditions { get; set; }
        bool CNNRBFEnableStoppingConditions { get; set; }
        /// <summary>
        /// Stopping conditions come in MLP and RBF copies: an enable flag, a change-in-error
        /// threshold and an integer window size.
        /// </summary>
        double CNNMLPStoppingConditionChangeInError { get; set; }
        double CNNRBFStoppingConditionChangeInError { get; set; }
        int CNNMLPStoppingConditionWindow { get; set; }
        int CNNRBFStoppingConditionWindow { get; set; }
        /// <summary>
        /// Normal and uniform randomization are separate flags; the paired values are read as mean
        /// and variance or as min and max, as their names state, depending on which one applies.
        /// </summary>
        bool CNNMLPUseNormalRandomization { get; set; }
        bool CNNRBFUseNormalRandomization { get; set; }
        bool CNNMLPUseUniformRandomization { get; set; }
        bool CNNRBFUseUniformRandomization { get; set; }
        double CNNMLPRandomizationMeanOrMin { get; set; }
        double CNNMLPRandomizationVarianceOrMax { get; set; }
        double CNNRBFRandomizationMeanOrMin { get; set; }
        double CNNRBFRandomizationVarianceOrMax { get; set; }
        bool CNNUseWeightDecayHiddenLayer { get; set; }
        bool CNNUseWeightDecayOutputLayer { get; set; }
        double CNNWeightDecayHiddenLayer { get; set; }
        double CNNWeightDecayOutputLayer { get; set; }
        bool CNNUseFixedSeedForNetworkInitialization { get; set; }
        int CNNNetworkInitializationFixedSeedValue { get; set; }
        /// <summary>
        /// The display flags control what is shown during training and do not change the trained
        /// result.
        /// </summary>
        bool CNNDisplayRealTimeTrainingGraph { get; set; }
        bool CNNDisplayTrainError { get; set; }
        bool CNNDisplayTestError { get; set; }
        /// <summary>
        /// The SS group repeats the CNN group member for member, minus CNNNetworksToTrain, so edits
        /// to one are normally matched in the other.
        /// </summary>
        bool SSUseMLPNetworkType { get; set; }
        bool SSUseRBFNetworkType { get; set; }
        bool SSUseSumOfSquaresErrorFunction { get; set; }
        bool SSUseCrossEntropyErrorFunction { get; set; }
        int SSNumberOfNeurons { get; set; }
        SANNActivationFunctionType SSHiddenUnitActivationFunction { get; set; }
        SANNActivationFunctionType SSOutputUnitActivationFunction { get; set; }
        SANNTrainingAlgorithmType SSMLPTrainingAlgorithm { get; set; }
        int SSMLPCycles { get; set; }
        int SSRBFCycles { get; set; }
        double SSMLPLearningRate { get; set; }
        double SSMLPMomentum { get; set; }
        bool SSMLPEnableStoppingConditions { get; set; }
        bool SSRBFEnableStoppingConditions { get; set; }
        double SSMLPStoppingConditionChangeInError { get; set; }
        double SSRBFStoppingConditionChangeInError { get; set; }
        int SSMLPStoppingConditionWindow { get; set; }
        int SSRBFStoppingConditionWindow { get; set; }
        bool SSMLPUseNormalRandomization { get; set; }
        bool SSRBFUseNormalRandomization { get; set; }
        bool SSMLPUseUniformRandomization { get; set; }
        bool SSRBFUseUniformRandomization { get; set; }
        double SSMLPRandomizationMeanOrMin { get; set; }
        double SSMLPRandomizationVarianceOrMax { get; set; }
        double SSRBFRandomizationMeanOrMin { get; set; }
        double SSRBFRandomizationVarianceOrMax { get; set; }
        bool SSUseWeightDecayHiddenLayer { get; set; }
        bool SSUseWeightDecayOutputLayer { get; set; }
        double SSWeightDecayHiddenLayer { get; set; }
        double SSWeightDecayOutputLayer { get; set; }
        bool SSUseFixedSeedForNetworkInitialization { get; set; }
        int SSNetworkInitializationFixedSeedValue { get; set; }
        bool SSDisplayRealTimeTrainingGraph { get; set; }
        bool SSDisplayTrainError { get; set; }
        bool SSDisplayTestError { get; set; }
    }
    // =======================================================================================
    /// <summary>
    /// Automation Interface for ClassDef ISANNTimeSeriesClassification
    /// SANNTimeSeriesClassification.
    ///
    /// The following are the members of this class.
    /// Weight	AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Weight, Read/Write, (Implementation IUnknown *)
    /// SelectionCondition	AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.SelectionCondition, Read/Write, (Implementation IUnknown *)
    /// Specifications	AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNTimeSeriesClassificationSpec, Read-Only, (RemoteObject Interface)
    /// Results	AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNTimeSeriesClassificationResults, Read-Only, (RemoteObject Interface)
    /// Home	AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Home, Read-Only, (Implementation IStrings *)
    /// OutputDocumentType	SANNRegressionClassificationOutputDocumentTypes, Read/Write, (CORBA::Long)
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4cf-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNTimeSeriesClassification
    {
        /// <summary>
        /// Weight and SelectionCondition are read and write object references, while
        /// Specifications, Results and Home are get-only; callers change settings through the
        /// returned objects rather than by replacing them.
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.Weight Weight { get; set; }
        AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }
        /// <summary>
        /// Specifications and Results return the concrete class types rather than their interfaces,
        /// so the classes themselves have to stay visible to COM for these getters to marshal.
        /// </summary>
        SANNTimeSeriesClassificationSpec Specifications { get; }
        SANNTimeSeriesClassificationResults Results { get; }
        AlreRen.DataMinerNodes.ViewModel.Home Home { get; }
        /// <summary>
        /// OutputDocumentType uses the same enum type as the regression node, so adding a value
        /// there affects both time-series analyses.
        /// </summary>
        SANNRegressionClassificationOutputDocumentTypes OutputDocumentType { get; set; }
    }
    // =======================================================================================
    /// <summary>
    /// Automation Interface for ClassDef ISANNTimeSeriesClassificationResults
    /// SANNTimeSeriesClassificationResults.
    ///
    /// The following are the members of this class.
    /// Train	Boolean, Read/Write, (CORBA::Boolean)
    /// Test	Boolean, Read/Write, (CORBA::Boolean)
    /// Validation	Boolean, Read/Write, (CORBA::Boolean)
    /// Missing	Boolean, Read/Write, (CORBA::Boolean)
    /// PMML	Boolean, Read/Write, (CORBA::Boolean)
    /// CPP	Boolean, Read/Write, (CORBA::Boolean)
    /// CSharp	Boolean, Read/Write, (CORBA::Boolean)
    /// Java	Boolean, Read/Write, (CORBA::Boolean)
    /// SAS	Boolean, Read/Write, (CORBA::Boolean)
    /// SQL	Boolean, Read/Write, (CORBA::Boolean)
    /// UDF	Boolean, Read/Write, (CORBA::Boolean)
    /// TeraData	Boolean, Read/Write, (CORBA::Boolean)
    /// UseCaseNames	Boolean, Read/Write, (CORBA::Boolean)
    /// GraphX	Boolean, Read/Write, (CORBA::Boolean)
    /// GraphXY	Boolean, Read/Write, (CORBA::Boolean)
    /// GraphXYZ	Boolean, Read/Write, (CORBA::Boolean)
    /// TargetVariableSelectedForGraph	System::String, Read/Write, (CORBA::BSTR)
    /// GraphXParameter	System::String, Read/Write, (CORBA::BSTR)
    /// GraphXYParameter	System::String, Read/Write, (CORBA::BSTR)
    /// GraphXYZParameter	System::String, Read/Write, (CORBA::BSTR)
    /// TrainingErrorGraph	Boolean, Read/Write, (CORBA::Boolean)
    /// UseEnsemblePredictionType	Boolean, Read/Write, (CORBA::Boolean)
    /// UseStandAlonePredictionType	Boolean, Read/Write, (CORBA::Boolean)
    /// UseStandAloneAndEnsemblePredictionType	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeInputs	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeTargets	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeOutput	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeResiduals	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeStandardRes	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeAbsoluteRes	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeSquareRes	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeConfidence	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeVariables	Boolean, Read/Write, (CORBA::Boolean)
    /// PredictionsVariable	System::String, Read/Write, (CORBA::BSTR)
    /// Predictions	Boolean, Read/Write, (CORBA::Boolean)
    /// Summary	Boolean, Read/Write, (CORBA::Boolean)
    /// Weights	Boolean, Read/Write, (CORBA::Boolean)
    /// CorrelationCoefficients	Boolean, Read/Write, (CORBA::Boolean)
    /// ConfusionMatrix	Boolean, Read/Write, (CORBA::Boolean)
    /// ConfidenceLevels	Boolean, Read/Write, (CORBA::Boolean)
    /// PredictionStatistics	Boolean, Read/Write, (CORBA::Boolean)
    /// DataStatistics	Boolean, Read/Write, (CORBA::Boolean)
    /// GlobalSensitivityAnalysis	Boolean, Read/Write, (CORBA::Boolean)
    /// LocalSensitivityAnalysis	Boolean, Read/Write, (CORBA::Boolean)
    /// LiftChartGains	Boolean, Read/Write, (CORBA::Boolean)
    /// LiftChartResponsePercentage	Boolean, Read/Write, (CORBA::Boolean)
    /// LiftChartLiftValue	Boolean, Read/Write, (CORBA::Boolean)
    /// LiftChart	Boolean, Read/Write, (CORBA::Boolean)
    /// ROCCurve	Boolean, Read/Write, (CORBA::Boolean)
    /// ROCSpreadsheet	Boolean, Read/Write, (CORBA::Boolean)
    /// LiftChartCumulative	Boolean, Read/Write, (CORBA::Boolean)
    /// CategoryTargetValueSelectedForLiftChart	System::String, Read/Write, (CORBA::BSTR)
    /// ProjectionLength	Int, Read/Write, (CORBA::Long)
    /// ProjectionCase	Int, Read/Write, (CORBA::Long)
    /// ProjectionGraph	Boolean, Read/Write, (CORBA::Boolean)
    /// ProjectionSpreadsheet	Boolean, Read/Write, (CORBA::Boolean)
    /// TimeSeriesGraph	Boolean, Read/Write, (CORBA::Boolean)
    /// TimeSeriesData	Boolean, Read/Write, (CORBA::Boolean)
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4cd-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNTimeSeriesClassificationResults
    {
        /// <summary>
        /// Results members are switches that choose which samples, reports, graphs and code exports
        /// to produce; their slot order is fixed in the same way as the specification interfaces.
        /// </summary>
        bool Train { get; set; }
        bool Test { get; set; }
        bool Validation { get; set; }
        bool Missing { get; set; }
        /// <summary>
        /// Each code export target is its own flag, so any combination can be requested together.
        /// </summary>
        bool PMML { get; set; }
        bool CPP { get; set; }
        bool CSharp { get; set; }
        bool Java { get; set; }
        bool SAS { get; set; }
        bool SQL { get; set; }
        bool UDF { get; set; }
        bool TeraData { get; set; }
        bool UseCaseNames { get; set; }
        bool GraphX { get; set; }
        bool GraphXY { get; set; }
        bool GraphXYZ { get; set; }
        /// <summary>
        /// The graph parameter strings hold the variable names for the X, XY and XYZ graphs and are
        /// only meaningful when the matching graph flag is set.
        /// </summary>
        string TargetVariableSelectedForGraph { get; set; }
        string GraphXParameter { get; set; }
        string GraphXYParameter { get; set; }
        string GraphXYZParameter { get; set; }
        bool TrainingErrorGraph { get; set; }
        /// <summary>
        /// The three prediction-type flags are separate booleans, including a combined option, so
        /// the interface does not force exactly one to be set.
        /// </summary>
        bool UseEnsemblePredictionType { get; set; }
        bool UseStandAlonePredictionType { get; set; }
        bool UseStandAloneAndEnsemblePredictionType { get; set; }
        bool IncludeInputs { get; set; }
        bool IncludeTargets { get; set; }
        bool IncludeOutput { get; set; }
        bool IncludeResiduals { get; set; }
        bool IncludeStandardRes { get; set; }
        bool IncludeAbsoluteRes { get; set; }
        bool IncludeSquareRes { get; set; }
        bool IncludeConfidence { get; set; }
        bool IncludeVariables { get; set; }
        /// <summary>
        /// PredictionsVariable names a variable as a string, and the Include flags above choose
        /// which columns accompany the predictions.
        /// </summary>
        string PredictionsVariable { get; set; }
        bool Predictions { get; set; }
        bool Summary { get; set; }
        bool Weights { get; set; }
        bool CorrelationCoefficients { get; set; }
        bool ConfusionMatrix { get; set; }
        bool ConfidenceLevels { get; set; }
        bool PredictionStatistics { get; set; }
        bool DataStatistics { get; set; }
        bool GlobalSensitivityAnalysis { get; set; }
        bool LocalSensitivityAnalysis { get; set; }
        /// <summary>
        /// The lift chart and ROC members appear only in the classification results; the regression
        /// results interface goes straight from LocalSensitivityAnalysis to the projection
        /// settings.
        /// </summary>
        bool LiftChartGains { get; set; }
        bool LiftChartResponsePercentage { get; set; }
        bool LiftChartLiftValue { get; set; }
        bool LiftChart { get; set; }
        bool ROCCurve { get; set; }
        bool ROCSpreadsheet { get; set; }
        bool LiftChartCumulative { get; set; }
        /// <summary>
        /// The lift chart target category is given by its value as a string, not by an index.
        /// </summary>
        string CategoryTargetValueSelectedForLiftChart { get; set; }
        /// <summary>
        /// ProjectionLength and ProjectionCase are plain integers with no range enforced here; they
        /// set how far and from which case a time-series projection runs.
        /// </summary>
        int ProjectionLength { get; set; }
        int ProjectionCase { get; set; }
        bool ProjectionGraph { get; set; }
        bool ProjectionSpreadsheet { get; set; }
        bool TimeSeriesGraph { get; set; }
        bool TimeSeriesData { get; set; }
    }
    // =======================================================================================
    /// <summary>
    /// Automation Interface for ClassDef ISANNTimeSeriesClassificationSpec
    /// SANNTimeSeriesClassificationSpec.
    ///
    /// The following are the members of this class.
    /// UsePreviousVariableSelection	Boolean, Read/Write, (CORBA::Boolean)
    /// Variables	System::String, Read/Write, (CORBA::BSTR)
    /// CategoricalTargets	System::String, Read/Write, (CORBA::BSTR)
    /// ContinuousInputs	System::String, Read/Write, (CORBA::BSTR)
    /// CategoricalInputs	System::String, Read/Write, (CORBA::BSTR)
    /// UseANSStrategy	Boolean, Read/Write, (CORBA::Boolean)
    /// UseCNNStrategy	Boolean, Read/Write, (CORBA::Boolean)
    /// UseSubsamplingStrategy	Boolean, Read/Write, (CORBA::Boolean)
    /// MDCasewiseDeletion	Boolean, Read/Write, (CORBA::Boolean)
    /// MDMeanSubstitution	Boolean, Read/Write, (CORBA::Boolean)
    /// UseRandomSampling	Boolean, Read/Write, (CORBA::Boolean)
    /// UseSamplingVariable	Boolean, Read/Write, (CORBA::Boolean)
    /// TrainPercentage	Double, Read/Write, (CORBA::Double)
    /// TestPercentage	Double, Read/Write, (CORBA::Double)
    /// ValidationPercentage	Double, Read/Write, (CORBA::Double)
    /// SeedForSampling	Int, Read/Write, (CORBA::Long)
    /// UseRandomSubsampling	Boolean, Read/Write, (CORBA::Boolean)
    /// UseBootstrapSubsampling	Boolean, Read/Write, (CORBA::Boolean)
    /// TrainSubsamplePercentage	Double, Read/Write, (CORBA::Double)
    /// TestSubsamplePercentage	Double, Read/Write, (CORBA::Double)
    /// ValidationSubsamplePercentage	Double, Read/Write, (CORBA::Double)
    /// NumberOfSubsamples	Int, Read/Write, (CORBA::Long)
    /// SeedForSubsamples	Int, Read/Write, (CORBA::Long)
    /// NumberOfTimeStepsUsedAsInputs	Int, Read/Write, (CORBA::Long)
    /// NumberOfTimeStepsToPredict	Int, Read/Write, (CORBA::Long)
    /// ANSUseMLPNetworkType	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSUseRBFNetworkType	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSUseSumOfSquaresErrorFunction	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSUseCrossEntropyErrorFunction	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSMinHiddenUnitsMLP	Int, Read/Write, (CORBA::Long)
    /// ANSMaxHiddenUnitsMLP	Int, Read/Write, (CORBA::Long)
    /// ANSMinHiddenUnitsRBF	Int, Read/Write, (CORBA::Long)
    /// ANSMaxHiddenUnitsRBF	Int, Read/Write, (CORBA::Long)
    /// ANSNetworksToTrain	Int, Read/Write, (CORBA::Long)
    /// ANSNetworksToRetain	Int, Read/Write, (CORBA::Long)
    /// ANSHiddenIdentity	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSHiddenLogistic	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSHiddenTanh	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSHiddenExponential	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSHiddenSine	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSOutputIdentity	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSOutputLogistic	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSOutputTanh	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSOutputExponential	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSOutputSine	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSUseWeightDecayHiddenLayer	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSUseWeightDecayOutputLayer	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSMinWeightDecayHiddenLayer	Double, Read/Write, (CORBA::Double)
    /// ANSMaxWeightDecayHiddenLayer	Double, Read/Write, (CORBA::Double)
    /// ANSMinWeightDecayOutputLayer	Double, Read/Write, (CORBA::Double)
    /// ANSMaxWeightDecayOutputLayer	Double, Read/Write, (CORBA::Double)
    /// ANSUseFixedSeedForNetworkInitialization	Boolean, Read/Write, (CORBA::Boolean)
    /// ANSNetworkInitializationFixedSeedValue	Int, Read/Write, (CORBA::Long)
    /// CNNUseMLPNetworkType	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNUseRBFNetworkType	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNUseSumOfSquaresErrorFunction	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNUseCrossEntropyErrorFunction	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNNetworksToTrain	Int, Read/Write, (CORBA::Long)
    /// CNNNumberOfNeurons	Int, Read/Write, (CORBA::Long)
    /// CNNHiddenUnitActivationFunction	AlreRen::DataMinerNodes::ViewModel::Nodes::SANN::SANNActivationFunctionType, Read/Write, (CORBA::Long)
    /// CNNOutputUnitActivationFunction	AlreRen::DataMinerNodes::ViewModel::Nodes::SANN::SANNActivationFunctionType, Read/Write, (CORBA::Long)
    /// CNNMLPTrainingAlgorithm	AlreRen::DataMinerNodes::ViewModel::Nodes::SANN::SANNTrainingAlgorithmType, Read/Write, (CORBA::Long)
    /// CNNMLPCycles	Int, Read/Write, (CORBA::Long)
    /// CNNRBFCycles	Int, Read/Write, (CORBA::Long)
    /// CNNMLPLearningRate	Double, Read/Write, (CORBA::Double)
    /// CNNMLPMomentum	Double, Read/Write, (CORBA::Double)
    /// CNNMLPEnableStoppingConditions	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNRBFEnableStoppingConditions	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNMLPStoppingConditionChangeInError	Double, Read/Write, (CORBA::Double)
    /// CNNRBFStoppingConditionChangeInError	Double, Read/Write, (CORBA::Double)
    /// CNNMLPStoppingConditionWindow	Int, Read/Write, (CORBA::Long)
    /// CNNRBFStoppingConditionWindow	Int, Read/Write, (CORBA::Long)
    /// CNNMLPUseNormalRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNRBFUseNormalRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNMLPUseUniformRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNRBFUseUniformRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNMLPRandomizationMeanOrMin	Double, Read/Write, (CORBA::Double)
    /// CNNMLPRandomizationVarianceOrMax	Double, Read/Write, (CORBA::Double)
    /// CNNRBFRandomizationMeanOrMin	Double, Read/Write, (CORBA::Double)
    /// CNNRBFRandomizationVarianceOrMax	Double, Read/Write, (CORBA::Double)
    /// CNNUseWeightDecayHiddenLayer	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNUseWeightDecayOutputLayer	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNWeightDecayHiddenLayer	Double, Read/Write, (CORBA::Double)
    /// CNNWeightDecayOutputLayer	Double, Read/Write, (CORBA::Double)
    /// CNNUseFixedSeedForNetworkInitialization	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNNetworkInitializationFixedSeedValue	Int, Read/Write, (CORBA::Long)
    /// CNNDisplayRealTimeTrainingGraph	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNDisplayTrainError	Boolean, Read/Write, (CORBA::Boolean)
    /// CNNDisplayTestError	Boolean, Read/Write, (CORBA::Boolean)
    /// SSUseMLPNetworkType	Boolean, Read/Write, (CORBA::Boolean)
    /// SSUseRBFNetworkType	Boolean, Read/Write, (CORBA::Boolean)
    /// SSUseSumOfSquaresErrorFunction	Boolean, Read/Write, (CORBA::Boolean)
    /// SSUseCrossEntropyErrorFunction	Boolean, Read/Write, (CORBA::Boolean)
    /// SSNumberOfNeurons	Int, Read/Write, (CORBA::Long)
    /// SSHiddenUnitActivationFunction	AlreRen::DataMinerNodes::ViewModel::Nodes::SANN::SANNActivationFunctionType, Read/Write, (CORBA::Long)
    /// SSOutputUnitActivationFunction	AlreRen::DataMinerNodes::ViewModel::Nodes::SANN::SANNActivationFunctionType, Read/Write, (CORBA::Long)
    /// SSMLPTrainingAlgorithm	AlreRen::DataMinerNodes::ViewModel::Nodes::SANN::SANNTrainingAlgorithmType, Read/Write, (CORBA::Long)
    /// SSMLPCycles	Int, Read/Write, (CORBA::Long)
    /// SSRBFCycles	Int, Read/Write, (CORBA::Long)
    /// SSMLPLearningRate	Double, Read/Write, (CORBA::Double)
    /// SSMLPMomentum	Double, Read/Write, (CORBA::Double)
    /// SSMLPEnableStoppingConditions	Boolean, Read/Write, (CORBA::Boolean)
    /// SSRBFEnableStoppingConditions	Boolean, Read/Write, (CORBA::Boolean)
    /// SSMLPStoppingConditionChangeInError	Double, Read/Write, (CORBA::Double)
    /// SSRBFStoppingConditionChangeInError	Double, Read/Write, (CORBA::Double)
    /// SSMLPStoppingConditionWindow	Int, Read/Write, (CORBA::Long)
    /// SSRBFStoppingConditionWindow	Int, Read/Write, (CORBA::Long)
    /// SSMLPUseNormalRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// SSRBFUseNormalRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// SSMLPUseUniformRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// SSRBFUseUniformRandomization	Boolean, Read/Write, (CORBA::Boolean)
    /// SSMLPRandomizationMeanOrMin	Double, Read/Write, (CORBA::Double)
    /// SSMLPRandomizationVarianceOrMax	Double, Read/Write, (CORBA::Double)
    /// SSRBFRandomizationMeanOrMin	Double, Read/Write, (CORBA::Double)
    /// SSRBFRandomizationVarianceOrMax	Double, Read/Write, (CORBA::Double)
    /// SSUseWeightDecayHiddenLayer	Boolean, Read/Write, (CORBA::Boolean)
    /// SSUseWeightDecayOutputLayer	Boolean, Read/Write, (CORBA::Boolean)
    /// SSWeightDecayHiddenLayer	Double, Read/Write, (CORBA::Double)
    /// SSWeightDecayOutputLayer	Double, Read/Write, (CORBA::Double)
    /// SSUseFixedSeedForNetworkInitialization	Boolean, Read/Write, (CORBA::Boolean)
    /// SSNetworkInitializationFixedSeedValue	Int, Read/Write, (CORBA::Long)
    /// SSDisplayRealTimeTrainingGraph	Boolean, Read/Write, (CORBA::Boolean)
    /// SSDisplayTrainError	Boolean, Read/Write, (CORBA::Boolean)
    /// SSDisplayTestError	Boolean, Read/Write, (CORBA::Boolean)
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4cb-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNTimeSeriesClassificationSpec
    {
        /// <summary>
        /// This specification matches ISANNRegressionSpec member for member except that
        /// CategoricalTargets replaces ContinuousTargets and two time-step counts follow
        /// SeedForSubsamples, which puts every later member in a different slot than in the
        /// regression spec.
        /// </summary>
        bool UsePreviousVariableSelection { get; set; }
        string Variables { get; set; }
        string CategoricalTargets { get; set; }
        string ContinuousInputs { get; set; }
        string CategoricalInputs { get; set; }
        bool UseANSStrategy { get; set; }
        bool UseCNNStrategy { get; set; }
        bool UseSubsamplingStrategy { get; set; }
        bool MDCasewiseDeletion { get; set; }
        bool MDMeanSubstitution { get; set; }
        bool UseRandomSampling { get; set; }
        bool UseSamplingVariable { get; set; }
        double TrainPercentage { get; set; }
        double TestPercentage { get; set; }
        double ValidationPercentage { get; set; }
        int SeedForSampling { get; set; }
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification SANNTrainingSampleSpecification { get; set; }
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification SANNTestSampleSpecification { get; set; }
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification SANNValidationSampleSpecification { get; set; }
        bool UseRandomSubsampling { get; set; }
        bool UseBootstrapSubsampling { get; set; }
        double TrainSubsamplePercentage { get; set; }
        double TestSubsamplePercentage { get; set; }
        double ValidationSubsamplePercentage { get; set; }
        int NumberOfSubsamples { get; set; }
        int SeedForSubsamples { get; set; }
        /// <summary>
        /// The two time-step counts are unconstrained integers here; any lower bound or relation
        /// between them is left to the implementation.
        /// </summary>
        int NumberOfTimeStepsUsedAsInputs { get; set; }
        int NumberOfTimeStepsToPredict { get; set; }
        bool ANSUseMLPNetworkType { get; set; }
        bool ANSUseRBFNetworkType { get; set; }
        bool ANSUseSumOfSquaresErrorFunction { get; set; }
        bool ANSUseCrossEntropyErrorFunction { get; set; }
        int ANSMinHiddenUnitsMLP { get; set; }
        int ANSMaxHiddenUnitsMLP { get; set; }
        int ANSMinHiddenUnitsRBF { get; set; }
        int ANSMaxHiddenUnitsRBF { get; set; }
        int ANSNetworksToTrain { get; set; }
        int ANSNetworksToRetain { get; set; }
        bool ANSHiddenIdentity { get; set; }
        bool ANSHiddenLogistic { get; set; }
        bool ANSHiddenTanh { get; set; }
        bool ANSHiddenExponential { get; set; }
        bool ANSHiddenSine { get; set; }
        bool ANSOutputIdentity { get; set; }
        bool ANSOutputLogistic { get; set; }
        bool ANSOutputTanh { get; set; }
        bool ANSOutputExponential { get; set; }
        bool ANSOutputSine { get; set; }
        bool ANSUseWeightDecayHiddenLayer { get; set; }
        bool ANSUseWeightDecayOutputLayer { get; set; }
        double ANSMinWeightDecayHiddenLayer { get; set; }
        double ANSMaxWeightDecayHiddenLayer { get; set; }
        double ANSMinWeightDecayOutputLayer { get; set; }
        double ANSMaxWeightDecayOutputLayer { get; set; }
        bool ANSUseFixedSeedForNetworkInitialization { get; set; }
        int ANSNetworkInitializationFixedSeedValue { get; set; }
        bool CNNUseMLPNetworkType { get; set; }
        bool CNNUseRBFNetworkType { get; set; }
        bool CNNUseSumOfSquaresErrorFunction { get; set; }
        bool CNNUseCrossEntropyErrorFunction { get; set; }
        int CNNNetworksToTrain { get; set; }
        int CNNNumberOfNeurons { get; set; }
        SANNActivationFunctionType CNNHiddenUnitActivationFunction { get; set; }
        SANNActivationFunctionType CNNOutputUnitActivationFunction { get; set; }
        SANNTrainingAlgorithmType CNNMLPTrainingAlgorithm { get; set; }
        int CNNMLPCycles { get; set; }
        int CNNRBFCycles { get; set; }
        double CNNMLPLearningRate { get; set; }
        double CNNMLPMomentum { get; set; }
        bool CNNMLPEnableStoppingConditions { get; set; }
        bool CNNRBFEnableStoppingConditions { get; set; }
        double CNNMLPStoppingConditionChangeInError { get; set; }
        double CNNRBFStoppingConditionChangeInError { get; set; }
        int CNNMLPStoppingConditionWindow { get; set; }
        int CNNRBFStoppingConditionWindow { get; set; }
        bool CNNMLPUseNormalRandomization { get; set; }
        bool CNNRBFUseNormalRandomization { get; set; }
        bool CNNMLPUseUniformRandomization { get; set; }
        bool CNNRBFUseUniformRandomization { get; set; }
        double CNNMLPRandomizationMeanOrMin { get; set; }
        double CNNMLPRandomizationVarianceOrMax { get; set; }
        double CNNRBFRandomizationMeanOrMin { get; set; }
        double CNNRBFRandomizationVarianceOrMax { get; set; }
        bool CNNUseWeightDecayHiddenLayer { get; set; }
        bool CNNUseWeightDecayOutputLayer { get; set; }
        double CNNWeightDecayHiddenLayer { get; set; }
        double CNNWeightDecayOutputLayer { get; set; }
        bool CNNUseFixedSeedForNetworkInitialization { get; set; }
        int CNNNetworkInitializationFixedSeedValue { get; set; }
        bool CNNDisplayRealTimeTrainingGraph { get; set; }
        bool CNNDisplayTrainError { get; set; }
        bool CNNDisplayTestError { get; set; }
        bool SSUseMLPNetworkType { get; set; }
        bool SSUseRBFNetworkType { get; set; }
        bool SSUseSumOfSquaresErrorFunction { get; set; }
        bool SSUseCrossEntropyErrorFunction { get; set; }
        int SSNumberOfNeurons { get; set; }
        SANNActivationFunctionType SSHiddenUnitActivationFunction { get; set; }
        SANNActivationFunctionType SSOutputUnitActivationFunction { get; set; }
        SANNTrainingAlgorithmType SSMLPTrainingAlgorithm { get; set; }
        int SSMLPCycles { get; set; }
        int SSRBFCycles { get; set; }
        double SSMLPLearningRate { get; set; }
        double SSMLPMomentum { get; set; }
        bool SSMLPEnableStoppingConditions { get; set; }
        bool SSRBFEnableStoppingConditions { get; set; }
        double SSMLPStoppingConditionChangeInError { get; set; }
        double SSRBFStoppingConditionChangeInError { get; set; }
        int SSMLPStoppingConditionWindow { get; set; }
        int SSRBFStoppingConditionWindow { get; set; }
        bool SSMLPUseNormalRandomization { get; set; }
        bool SSRBFUseNormalRandomization { get; set; }
        bool SSMLPUseUniformRandomization { get; set; }
        bool SSRBFUseUniformRandomization { get; set; }
        double SSMLPRandomizationMeanOrMin { get; set; }
        double SSMLPRandomizationVarianceOrMax { get; set; }
        double SSRBFRandomizationMeanOrMin { get; set; }
        double SSRBFRandomizationVarianceOrMax { get; set; }
        bool SSUseWeightDecayHiddenLayer { get; set; }
        bool SSUseWeightDecayOutputLayer { get; set; }
        double SSWeightDecayHiddenLayer { get; set; }
        double SSWeightDecayOutputLayer { get; set; }
        bool SSUseFixedSeedForNetworkInitialization { get; set; }
        int SSNetworkInitializationFixedSeedValue { get; set; }
        bool SSDisplayRealTimeTrainingGraph { get; set; }
        bool SSDisplayTrainError { get; set; }
        bool SSDisplayTestError { get; set; }
    }
    // =======================================================================================
    /// <summary>
    /// Automation Interface for ClassDef ISANNTimeSeriesRegression
    /// SANNTimeSeriesRegression.
    ///
    /// The following are the members of this class.
    /// Weight	AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Weight, Read/Write, (Implementation IUnknown *)
    /// SelectionCondition	AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.SelectionCondition, Read/Write, (Implementation IUnknown *)
    /// Specifications	AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNTimeSeriesRegressionSpec, Read-Only, (RemoteObject Interface)
    /// Results	AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNTimeSeriesRegressionResults, Read-Only, (RemoteObject Interface)
    /// Home	AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Home, Read-Only, (Implementation IStrings *)
    /// OutputDocumentType	SANNRegressionClassificationOutputDocumentTypes, Read/Write, (CORBA::Long)
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4c8-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNTimeSeriesRegression
    {
        /// <summary>
        /// This interface has the same shape as ISANNTimeSeriesClassification and differs only in
        /// the Specifications and Results types and the GUID, so the two have to stay in step for
        /// code that treats them alike.
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.Weight Weight { get; set; }
        AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }
        SANNTimeSeriesRegressionSpec Specifications { get; }
        SANNTimeSeriesRegressionResults Results { get; }
        AlreRen.DataMinerNodes.ViewModel.Home Home { get; }
        SANNRegressionClassificationOutputDocumentTypes OutputDocumentType { get; set; }
    }
    // =======================================================================================
    /// <summary>
    /// Automation Interface for ClassDef ISANNTimeSeriesRegressionResults
    /// SANNTimeSeriesRegressionResults.
    ///
    /// The following are the members of this class.
    /// Train	Boolean, Read/Write, (CORBA::Boolean)
    /// Test	Boolean, Read/Write, (CORBA::Boolean)
    /// Validation	Boolean, Read/Write, (CORBA::Boolean)
    /// Missing	Boolean, Read/Write, (CORBA::Boolean)
    /// PMML	Boolean, Read/Write, (CORBA::Boolean)
    /// CPP	Boolean, Read/Write, (CORBA::Boolean)
    /// CSharp	Boolean, Read/Write, (CORBA::Boolean)
    /// Java	Boolean, Read/Write, (CORBA::Boolean)
    /// SAS	Boolean, Read/Write, (CORBA::Boolean)
    /// SQL	Boolean, Read/Write, (CORBA::Boolean)
    /// UDF	Boolean, Read/Write, (CORBA::Boolean)
    /// TeraData	Boolean, Read/Write, (CORBA::Boolean)
    /// UseCaseNames	Boolean, Read/Write, (CORBA::Boolean)
    /// GraphX	Boolean, Read/Write, (CORBA::Boolean)
    /// GraphXY	Boolean, Read/Write, (CORBA::Boolean)
    /// GraphXYZ	Boolean, Read/Write, (CORBA::Boolean)
    /// TargetVariableSelectedForGraph	System::String, Read/Write, (CORBA::BSTR)
    /// GraphXParameter	System::String, Read/Write, (CORBA::BSTR)
    /// GraphXYParameter	System::String, Read/Write, (CORBA::BSTR)
    /// GraphXYZParameter	System::String, Read/Write, (CORBA::BSTR)
    /// TrainingErrorGraph	Boolean, Read/Write, (CORBA::Boolean)
    /// UseEnsemblePredictionType	Boolean, Read/Write, (CORBA::Boolean)
    /// UseStandAlonePredictionType	Boolean, Read/Write, (CORBA::Boolean)
    /// UseStandAloneAndEnsemblePredictionType	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeInputs	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeTargets	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeOutput	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeResiduals	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeStandardRes	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeAbsoluteRes	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeSquareRes	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeConfidence	Boolean, Read/Write, (CORBA::Boolean)
    /// IncludeVariables	Boolean, Read/Write, (CORBA::Boolean)
    /// PredictionsVariable	System::String, Read/Write, (CORBA::BSTR)
    /// Predictions	Boolean, Read/Write, (CORBA::Boolean)
    /// Summary	Boolean, Read/Write, (CORBA::Boolean)
    /// Weights	Boolean, Read/Write, (CORBA::Boolean)
    /// CorrelationCoefficients	Boolean, Read/Write, (CORBA::Boolean)
    /// ConfusionMatrix	Boolean, Read/Write, (CORBA::Boolean)
    /// ConfidenceLevels	Boolean, Read/Write, (CORBA::Boolean)
    /// PredictionStatistics	Boolean, Read/Write, (CORBA::Boolean)
    /// DataStatistics	Boolean, Read/Write, (CORBA::Boolean)
    /// GlobalSensitivityAnalysis	Boolean, Read/Write, (CORBA::Boolean)
    /// LocalSensitivityAnalysis	Boolean, Read/Write, (CORBA::Boolean)
    /// ProjectionLength	Int, Read/Write, (CORBA::Long)
    /// ProjectionCase	Int, Read/Write, (CORBA::Long)
    /// ProjectionGraph	Boolean, Read/Write, (CORBA::Boolean)
    /// ProjectionSpreadsheet	Boolean, Read/Write, (CORBA::Boolean)
    /// TimeSeriesGraph	Boolean, Read/Write, (CORBA::Boolean)
    /// TimeSeriesData	Boolean, Read/Write, (CORBA::Boolean)
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4c6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNTimeSeriesRegressionResults
    {
        /// <summary>
        /// Identical in order to the classification results up to LocalSensitivityAnalysis, after
        /// which the lift chart and ROC members are absent, so slot numbers for the projection and
        /// time-series members differ between the two interfaces.
        /// </summary>
        bool Train { get; set; }
        bool Test { get; set; }
        bool Validation { get; set; }
        bool Missing { get; set; }
        bool PMML { get; set; }
        bool CPP { get; set; }
        bool CSharp { get; set; }
        bool Java { get; set; }
        bool SAS { get; set; }
        bool SQL { get; set; }
        bool UDF { get; set; }
        bool TeraData { get; set; }
        bool UseCaseNames { get; set; }
        bool GraphX { get; set; }
        bool GraphXY { get; set; }
        bool GraphXYZ { get; set; }
        string TargetVariableSelectedForGraph { get; set; }
        string GraphXParameter { get; set; }
        string GraphXYParameter { get; set; }
        string GraphXYZParameter { get; set; }
        bool TrainingErrorGraph { get; set; }
        bool UseEnsemblePredictionType { get; set; }
        bool UseStandAlonePredictionType { get; set; }
        bool UseStandAloneAndEnsemblePredictionType { get; set; }
        bool IncludeInputs { get; set; }
        bool IncludeTargets { get; set; }
        bool IncludeOutput { get; set; }
        bool IncludeResiduals { get; set; }
        bool IncludeStandardRes { get; set; }
        bool IncludeAbsoluteRes { get; set; }
        bool IncludeSquareRes { get; set; }
        bool IncludeConfidence { get; set; }
        bool IncludeVariables { get; set; }
        string PredictionsVariable { get; set; }
        bool Predictions { get; set; }
        bool Summary { get; set; }
        bool Weights { get; set; }
        bool CorrelationCoefficients { get; set; }
        /// <summary>
        /// ConfusionMatrix is kept on the regression results as well, in the same slot as in the
        /// classification results, so both interfaces share a common prefix layout.
        /// </summary>
        bool ConfusionMatrix { get; set; }
        bool ConfidenceLevels { get; set; }
        bool PredictionStatistics { get; set; }
        bool DataStatistics { get; set; }
        bool GlobalSensitivityAnalysis { get; set; }
        bool LocalSensitivityAnalysis { get; set; }
        /// <summary>
        /// The projection members end the interface; new members should be added after these to
        /// keep existing slots unchanged.
        /// </summary>
        int ProjectionLength { get; set; }
        int ProjectionCase { get; set; }
        bool ProjectionGraph { get; set; }
        bool ProjectionSpreadsheet { get; set; }
        bool TimeSeriesGraph { get; set; }
        bool TimeSeriesData { get; set; }
    }
}
