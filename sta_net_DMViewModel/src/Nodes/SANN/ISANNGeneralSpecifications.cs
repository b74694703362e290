/*
 * Declares SANN settings shared across analyses as plain get/set properties: variable selection
 * with continuous and categorical targets and inputs, strategy flags, missing-data handling,
 * sampling and subsampling, and time-step counts. ISANNRegressionClassificationSpecifications
 * repeats these members in the same order, except MDCasewiseDeletion and MDMeanSubstitution,
 * without inheriting them.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    public interface ISANNGeneralSpecifications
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
        /// <summary>
        /// UseRandomSubsampling and UseBootstrapSubsampling are independent bools, like the
        /// sampling flags above. This interface does not enforce that only one of them is set, and
        /// it sets no range for the subsample percentages or counts.
        /// </summary>
        bool UseRandomSubsampling { get; set; }
        bool UseBootstrapSubsampling { get; set; }
        double TrainSubsamplePercentage { get; set; }
        double TestSubsamplePercentage { get; set; }
        double ValidationSubsamplePercentage { get; set; }
        int NumberOfSubsamples { get; set; }
        int SeedForSubsamples { get; set; }
        int NumberOfTimeStepsUsedAsInputs { get; set; }
        int NumberOfTimeStepsToPredict { get; set; }
    }
}
