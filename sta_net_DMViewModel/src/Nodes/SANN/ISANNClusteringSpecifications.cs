/*
 * Declares the clustering training settings as plain get/set properties, without COM attributes.
 * It matches ISANNClusteringSpec except that it has no UsePreviousVariableSelection, Variables,
 * MDCasewiseDeletion or MDMeanSubstitution members.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    public interface ISANNClusteringSpecifications
    {
        string ContinuousInputs { get; set; }
        string CategoricalInputs { get; set; }
        bool UseANSStrategy { get; set; }
        bool UseCNNStrategy { get; set; }
        bool UseSubsamplingStrategy { get; set; }
        bool UseRandomSampling { get; set; }
        bool UseSamplingVariable { get; set; }
        /// <summary>
        /// The three percentages are independent doubles. Nothing in this interface checks their
        /// range or that they add up to any total, so implementers or callers must keep them
        /// consistent.
        /// </summary>
        double TrainPercentage { get; set; }
        double TestPercentage { get; set; }
        double ValidationPercentage { get; set; }
        int SeedForSampling { get; set; }
        TestSampleSpecification SANNTrainingSampleSpecification { get; set; }
        TestSampleSpecification SANNTestSampleSpecification { get; set; }
        TestSampleSpecification SANNValidationSampleSpecification { get; set; }
        int TopologicalHeight { get; set; }
        int TopologicalWidth { get; set; }
        int TrainingCycles { get; set; }
        int NeighborhoodStart { get; set; }
        int NeighborhoodEnd { get; set; }
        double LearningRateStart { get; set; }
        double LearningRateEnd { get; set; }
        bool EnableStoppingConditions { get; set; }
        double StoppingConditionChangeInError { get; set; }
        int StoppingConditionWindow { get; set; }

        /// <summary>
        /// UseNormalRandomization and UseUniformRandomization are separate bools, so the interface
        /// alone allows both, or neither, to be true. RandomizationMeanOrMin and
        /// RandomizationVarianceOrMax have no type-level link to either flag.
        /// </summary>
        bool UseNormalRandomization { get; set; }
        bool UseUniformRandomization { get; set; }
        double RandomizationMeanOrMin { get; set; }
        double RandomizationVarianceOrMax { get; set; }
        bool UseFixedSeedForNetworkInitialization { get; set; }
        int NetworkInitializationFixedSeedValue { get; set; }

        bool DisplayRealTimeTrainingGraph { get; set; }
        bool DisplayTrainError { get; set; }
        bool DisplayTestError { get; set; }
    }
}
