/*
 * Declares the COM-visible training settings for a SANN clustering node: inputs, strategy flags,
 * missing-data handling, sampling, map size, training schedule, stopping, weight initialization
 * and live error display. Its members are those of ISANNClusteringSpecifications plus
 * UsePreviousVariableSelection, Variables, MDCasewiseDeletion and MDMeanSubstitution. Neither
 * interface inherits from the other, so an edit to a shared member must be made in both.
 * TestSampleSpecification comes from the DataMiningAnalysis namespace imported above.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The fixed Guid pins the COM interface identity, and member order is part of what COM clients
    /// bind to. Appending new members keeps the earlier ones where they were, while inserting or
    /// reordering shifts them.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a4d2-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNClusteringSpec
    {
        bool UsePreviousVariableSelection { get; set; }
        string Variables { get; set; }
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
