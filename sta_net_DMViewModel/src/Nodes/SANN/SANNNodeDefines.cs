/*
 * Declares COM-visible contracts for SANN classification and clustering nodes. The classification
 * spec covers variable roles, missing-data handling, sampling and subsampling, and three settings
 * groups prefixed ANS, CNN and SS, each picked by its own Use…Strategy flag. The ANS group gives
 * min/max search ranges and several activation bools, while the CNN and SS groups hold single
 * values and SANNActivationFunctionType enums. The results interface carries sample,
 * code-generation, graph, prediction-column, statistics and lift/ROC flags. Both node interfaces
 * expose get-only spec and results objects with settable Weight, SelectionCondition and
 * OutputDocumentType.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4bd-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNClassificationSpec
    {
        bool UsePreviousVariableSelection { get; set; }

        /// <summary>
        /// Variables is a single string, and the role-specific strings below split it into targets,
        /// continuous inputs and categorical inputs.
        /// </summary>
        string Variables { get; set; }
        string CategoricalTargets { get; set; }
        string ContinuousInputs { get; set; }
        string CategoricalInputs { get; set; }

        /// <summary>
        /// Each strategy flag corresponds to one prefixed group of settings below: ANS, CNN or SS.
        /// </summary>
        bool UseANSStrategy { get; set; }
        bool UseCNNStrategy { get; set; }
        bool UseSubsamplingStrategy { get; set; }

        /// <summary>
        /// Missing data handling is two bools: casewise deletion or mean substitution.
        /// </summary>
        bool MDCasewiseDeletion { get; set; }
        bool MDMeanSubstitution { get; set; }

        /// <summary>
        /// Sampling either uses random percentages with SeedForSampling or uses a sampling variable
        /// described by the three TestSampleSpecification objects below.
        /// </summary>
        bool UseRandomSampling { get; set; }
        bool UseSamplingVariable { get; set; }
        double TrainPercentage { get; set; }
        double TestPercentage { get; set; }
        double ValidationPercentage { get; set; }
        int SeedForSampling { get; set; }

        DataMiningAnalysis.TestSampleSpecification SANNTrainingSampleSpecification { get; set; }
        DataMiningAnalysis.TestSampleSpecification SANNTestSampleSpecification { get; set; }
        DataMiningAnalysis.TestSampleSpecification SANNValidationSampleSpecification { get; set; }

        /// <summary>
        /// Subsampling has its own random or bootstrap choice, its own percentages and a seed kept
        /// apart from SeedForSampling.
        /// </summary>
        bool UseRandomSubsampling { get; set; }
        bool UseBootstrapSubsampling { get; set; }
        double TrainSubsamplePercentage { get; set; }
        double TestSubsamplePercentage { get; set; }
        double ValidationSubsamplePercentage { get; set; }
        int NumberOfSubsamples { get; set; }
        int SeedForSubsamples { get; set; }

        /// <summary>
        /// The ANS group chooses network type and error function with pairs of bools.
        /// </summary>
        bool ANSUseMLPNetworkType { get; set; }
        bool ANSUseRBFNetworkType { get; set; }

        bool ANSUseSumOfSquaresErrorFunction { get; set; }
        bool ANSUseCrossEntropyErrorFunction { get; set; }

        /// <summary>
        /// Hidden units are min/max ranges, given separately for MLP and RBF.
        /// </summary>
        int ANSMinHiddenUnitsMLP { get; set; }
        int ANSMaxHiddenUnitsMLP { get; set; }

        int ANSMinHiddenUnitsRBF { get; set; }
        int ANSMaxHiddenUnitsRBF { get; set; }

        /// <summary>
        /// Two counts: networks to train and networks to retain.
        /// </summary>
        int ANSNetworksToTrain { get; set; }
        int ANSNetworksToRetain { get; set; }

        /// <summary>
        /// Hidden and output activations are five bools each, so several candidates can be selected
        /// at once. CNN and SS hold a single enum instead.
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

        /// <summary>
        /// Weight decay in ANS is a min/max range per layer; CNN and SS use single values.
        /// </summary>
        bool ANSUseWeightDecayHiddenLayer { get; set; }
        bool ANSUseWeightDecayOutputLayer { get; set; }

        double ANSMinWeightDecayHiddenLayer { get; set; }
        double ANSMaxWeightDecayHiddenLayer { get; set; }
        double ANSMinWeightDecayOutputLayer { get; set; }
        double ANSMaxWeightDecayOutputLayer { get; set; }
        /// <summary>
        /// The fixed-seed flag pairs with the seed value on the next line, a pattern repeated in
        /// the CNN and SS groups.
        /// </summary>
        bool ANSUseFixedSeedForNetworkInitialization { get; set; }
        int ANSNetworkInitializationFixedSeedValue { get; set; }

        /// <summary>
        /// The CNN group repeats the ANS type and error flags but fixes the neuron count instead of
        /// searching a range.
        /// </summary>
        bool CNNUseMLPNetworkType { get; set; }
        bool CNNUseRBFNetworkType { get; set; }

        bool CNNUseSumOfSquaresErrorFunction { get; set; }
        bool CNNUseCrossEntropyErrorFunction { get; set; }

        int CNNNetworksToTrain { get; set; }
        int CNNNumberOfNeurons { get; set; }

        DataMinerNodes.ViewModel.Nodes.SANN.SANNActivationFunctionType CNNHiddenUnitActivationFunction { get; set; }
        DataMinerNodes.ViewModel.Nodes.SANN.SANNActivationFunctionType CNNOutputUnitActivationFunction { get; set; }
        /// <summary>
        /// The training algorithm is an enum named for MLP only; RBF settings below have cycles but
        /// no algorithm choice.
        /// </summary>
        DataMinerNodes.ViewModel.Nodes.SANN.SANNTrainingAlgorithmType CNNMLPTrainingAlgorithm { get; set; }

        int CNNMLPCycles { get; set; }
        int CNNRBFCycles { get; set; }

        double CNNMLPLearningRate { get; set; }
        double CNNMLPMomentum { get; set; }

        bool CNNMLPEnableStoppingConditions { get; set; }
        bool CNNRBFEnableStoppingConditions { get; set; }

        /// <summary>
        /// The stopping rule is a change-in-error double plus an int window, given per network
        /// type.
        /// </summary>
        double CNNMLPStoppingConditionChangeInError { get; set; }
        double CNNRBFStoppingConditionChangeInError { get; set; }
        int CNNMLPStoppingConditionWindow { get; set; }
        int CNNRBFStoppingConditionWindow { get; set; }

        /// <summary>
        /// Randomization is normal or uniform. By name, MeanOrMin and VarianceOrMax pair mean and
        /// variance with the normal flag and min and max with the uniform flag.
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
        /// Display flags for the real-time training graph and its train and test error traces.
        /// </summary>
        bool CNNDisplayRealTimeTrainingGraph { get; set; }
        bool CNNDisplayTrainError { get; set; }
        bool CNNDisplayTestError { get; set; }

        /// <summary>
        /// The SS group repeats the CNN members with an SS prefix, except that it has no
        /// NetworksToTrain count.
        /// </summary>
        bool SSUseMLPNetworkType { get; set; }
        bool SSUseRBFNetworkType { get; set; }

        bool SSUseSumOfSquaresErrorFunction { get; set; }
        bool SSUseCrossEntropyErrorFunction { get; set; }

        int SSNumberOfNeurons { get; set; }

        DataMinerNodes.ViewModel.Nodes.SANN.SANNActivationFunctionType SSHiddenUnitActivationFunction { get; set; }
        DataMinerNodes.ViewModel.Nodes.SANN.SANNActivationFunctionType SSOutputUnitActivationFunction { get; set; }
        DataMinerNodes.ViewModel.Nodes.SANN.SANNTrainingAlgorithmType SSMLPTrainingAlgorithm { get; set; }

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

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4bf-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNClassificationResults
    {
        /// <summary>
        /// Separate flags choose which samples appear in the results: train, test, validation and
        /// missing.
        /// </summary>
        bool Train { get; set; }
        bool Test { get; set; }
        bool Validation { get; set; }
        bool Missing { get; set; }

        /// <summary>
        /// The code-generation flags here use SQL rather than SQLCSharp and have no SVB or
        /// JavaMapReduce, unlike the random forest results.
        /// </summary>
        bool PMML { get; set; }
        bool CPP { get; set; }
        bool CSharp { get; set; }
        bool Java { get; set; }
        bool SAS { get; set; }

        bool SQL { get; set; }
        bool UDF { get; set; }
        bool TeraData { get; set; }
        bool PMML4_2 { get; set; }

        bool UseCaseNames { get; set; }
        /// <summary>
        /// Each graph flag has a matching parameter string below, and all three share the selected
        /// target variable.
        /// </summary>
        bool GraphX { get; set; }
        bool GraphXY { get; set; }
        bool GraphXYZ { get; set; }

        string TargetVariableSelectedForGraph { get; set; }
        string GraphXParameter { get; set; }
        string GraphXYParameter { get; set; }
        string GraphXYZParameter { get; set; }

        bool TrainingErrorGraph { get; set; }

        /// <summary>
        /// Prediction type is three bools: ensemble, stand-alone or both.
        /// </summary>
        bool UseEnsemblePredictionType { get; set; }
        bool UseStandAlonePredictionType { get; set; }
        bool UseStandAloneAndEnsemblePredictionType { get; set; }

        /// <summary>
        /// Include flags choose which columns go into prediction output; PredictionsVariable names
        /// the variables.
        /// </summary>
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
        bool ConfusionMatrix { get; set; }
        bool ConfidenceLevels { get; set; }
        bool PredictionStatistics { get; set; }
        bool DataStatistics { get; set; }
        
        /// <summary>
        /// Global and local sensitivity analysis are separate flags.
        /// </summary>
        bool GlobalSensitivityAnalysis { get; set; }
        bool LocalSensitivityAnalysis { get; set; }

        /// <summary>
        /// Lift and ROC outputs share the target category string on the last member.
        /// </summary>
        bool LiftChartGains { get; set; }
        bool LiftChartResponsePercentage { get; set; }
        bool LiftChartLiftValue { get; set; }
        bool LiftChart { get; set; }
        bool ROCCurve { get; set; }
        bool ROCSpreadsheet { get; set; }
        bool LiftChartCumulative { get; set; }
        string CategoryTargetValueSelectedForLiftChart { get; set; }

    }

    /// <summary>
    /// Classification node: Specifications and Results are get-only concrete classes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4c1-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNClassification
    {
        DataMinerNodes.ViewModel.Weight Weight { get; set; }
        DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }
        DataMinerNodes.ViewModel.Nodes.SANN.SANNClassificationSpec Specifications { get; }
        DataMinerNodes.ViewModel.Nodes.SANN.SANNClassificationResults Results { get; }
        DataMinerNodes.ViewModel.Home Home { get; }
        /// <summary>
        /// The output enum name covers both regression and classification.
        /// </summary>
        DataMinerNodes.ViewModel.Nodes.SANN.SANNRegressionClassificationOutputDocumentTypes OutputDocumentType { get; set; }
    }

    /// <summary>
    /// Clustering node with the same shape as the classification node, using its own spec, results
    /// and output enum types.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4d6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISANNClustering
    {
        DataMinerNodes.ViewModel.Weight Weight { get; set; }
        DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }
        DataMinerNodes.ViewModel.Nodes.SANN.SANNClusteringSpec Specifications { get; }
        DataMinerNodes.ViewModel.Nodes.SANN.SANNClusteringResults Results { get; }
        DataMinerNodes.ViewModel.Home Home { get; }
        DataMinerNodes.ViewModel.Nodes.SANN.SANNClusteringOutputDocumentTypes OutputDocumentType { get; set; }
    }
}
