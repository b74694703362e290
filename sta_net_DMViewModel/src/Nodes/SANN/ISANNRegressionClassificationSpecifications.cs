/*
 * Declares the full settings for SANN regression and classification as plain get/set properties.
 * The first block repeats ISANNGeneralSpecifications in the same order, minus MDCasewiseDeletion
 * and MDMeanSubstitution. Three parallel blocks follow, prefixed ANS, CNN and SS. The CNN and SS
 * blocks mirror each other member for member, except that only CNN has a NetworksToTrain count.
 * The interface enforces none of the relations between these members; it only carries values.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    public interface ISANNRegressionClassificationSpecifications
    {
        bool UsePreviousVariableSelection { get; set; }
        string Variables { get; set; }
        string ContinuousTargets { get; set; }
        string CategoricalTargets { get; set; }
        string ContinuousInputs { get; set; }
        string CategoricalInputs { get; set; }
        bool UseANSStrategy { get; set; }
        bool UseCNNStrategy { get; set; }
        bool UseSubsamplingStrategy { get; set; }
        bool UseRandomSampling { get; set; }
        bool UseSamplingVariable { get; set; }
        double TrainPercentage { get; set; }
        double TestPercentage { get; set; }
        double ValidationPercentage { get; set; }
        int SeedForSampling { get; set; }
        TestSampleSpecification SANNTrainingSampleSpecification { get; set; }
        TestSampleSpecification SANNTestSampleSpecification { get; set; }
        TestSampleSpecification SANNValidationSampleSpecification { get; set; }
        bool UseRandomSubsampling { get; set; }
        bool UseBootstrapSubsampling { get; set; }
        double TrainSubsamplePercentage { get; set; }
        double TestSubsamplePercentage { get; set; }
        double ValidationSubsamplePercentage { get; set; }
        int NumberOfSubsamples { get; set; }
        int SeedForSubsamples { get; set; }
        int NumberOfTimeStepsUsedAsInputs { get; set; }
        int NumberOfTimeStepsToPredict { get; set; }

        /// <summary>
        /// The ANS block differs from the CNN and SS blocks in two ways. It gives hidden-unit
        /// counts and weight decays as Min/Max pairs, and it gives activation functions as one bool
        /// per function, so several can be true at once; the other blocks hold one
        /// SANNActivationFunctionType per layer. Nothing here checks that a Min is at most its Max:
        /// for example, ANSMinHiddenUnitsMLP = 10 with ANSMaxHiddenUnitsMLP = 3 is accepted as is.
        /// </summary>
        bool ANSUseMLPNetworkType { get; set; }
        bool ANSUseRBFNetworkType { get; set; }
        bool ANSUseSumOfSquaresErrorFunction { get; set; }
        bool ANSUseCrossEntropyErrorFunction { get; set; }
        int ANSMinHiddenUnitsMLP { get; set; }
        int ANSMaxHiddenUnitsMLP { get; set; }
        int ANSMinHiddenUnitsRBF { get; set; }
        int ANSMaxHiddenUnitsRBF { get; set; }
        /// <summary>
        /// ANSNetworksToTrain and ANSNetworksToRetain are independent ints, and the interface does
        /// not require the retained count to be at most the trained count.
        /// </summary>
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

        /// <summary>
        /// The CNN block holds single-valued settings. Settings used by both network types are
        /// split into MLP- and RBF-prefixed copies, so each type keeps its own cycles, stopping and
        /// randomization values. The training algorithm, learning rate and momentum exist only in
        /// MLP form.
        /// </summary>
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
        /// <summary>
        /// Each weight decay value and its Use flag are separate properties, so a decay value may
        /// be present while its flag is false.
        /// </summary>
        bool CNNUseWeightDecayHiddenLayer { get; set; }
        bool CNNUseWeightDecayOutputLayer { get; set; }
        double CNNWeightDecayHiddenLayer { get; set; }
        double CNNWeightDecayOutputLayer { get; set; }
        /// <summary>
        /// The fixed seed value is stored separately from its on/off flag, as in the ANS and SS
        /// blocks and in ISANNClusteringSpecifications.
        /// </summary>
        bool CNNUseFixedSeedForNetworkInitialization { get; set; }
        int CNNNetworkInitializationFixedSeedValue { get; set; }
        bool CNNDisplayRealTimeTrainingGraph { get; set; }
        bool CNNDisplayTrainError { get; set; }
        bool CNNDisplayTestError { get; set; }

        /// <summary>
        /// The SS block has the same members, in the same order, as the CNN block under the SS
        /// prefix, except that it has no counterpart of CNNNetworksToTrain. An implementer mapping
        /// one block onto the other must account for that single gap.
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

        /// <summary>
        /// As in the CNN block, MLP and RBF keep separate stopping and randomization settings. The
        /// Normal and Uniform flags for each type are independent bools, which the interface allows
        /// to be true together.
        /// </summary>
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
}
