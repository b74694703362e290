/*
 * Declares COM-visible contracts for random forest regression and classification nodes. Each node
 * has a specifications interface, a results interface and a node interface that joins them with
 * Home, Weight, SelectionCondition and an output document type. The two spec interfaces share
 * their tree-growing settings, but classification adds misclassification cost and prior settings.
 * The two results interfaces share the tree, sample and code-generation flags; regression adds
 * residual plots and classification adds class-based and lift charts. Both node interfaces use the
 * shared DataMiningOutputDocumentTypes enum rather than an enum from this file.
 */
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.RandomForest
{

    /// <summary>
    /// Tree-growing and stopping settings for the regression variant. CrossValidation comes last
    /// here, whereas the classification spec places it before the cycle and percentage settings.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a0d4-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRandomForestRegressionSpecifications
    {
        string Variables { get; set; }

        /// <summary>
        /// DependentCode and PredictorCode are strings stored beside Variables rather than typed
        /// lists.
        /// </summary>
        string DependentCode { get; set; }

        string PredictorCode { get; set; }

        bool UsePreviousVariableSelection { get; set; }

        /// <summary>
        /// Count settings such as this one are plain ints, and this interface enforces no range on
        /// them.
        /// </summary>
        int NumberOfPredictorsInEachNode { get; set; }

        int NumberOfAdditiveTrees { get; set; }

        double AutomaticTestDataProportion { get; set; }

        double SubsampleProportion { get; set; }

        int Seed { get; set; }

        double MinimumNToStop { get; set; }

        int MinimumChildNodeSizeToStop { get; set; }

        int MaximumNumberOfLevelsInTree { get; set; }

        int MaximumNumberOfNodes { get; set; }

        /// <summary>
        /// NumberOfCyclesForAverage and PercentageDecrease are grouped with the
        /// EnableAdvanceStoppingCondition flag that follows.
        /// </summary>
        int NumberOfCyclesForAverage { get; set; }

        int PercentageDecrease { get; set; }

        bool EnableAdvanceStoppingCondition { get; set; }

        /// <summary>
        /// Typed by DataMiningAnalysis.TestSampleSpecification, which comes from outside this
        /// namespace.
        /// </summary>
        DataMiningAnalysis.TestSampleSpecification CrossValidation { get; set; }
    }

    /// <summary>
    /// The members from Summary through PredictedValues, and the code-generation flags, match the
    /// regression results by name and type. Members from PredictedVsObservedByClasses onward appear
    /// only here.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a0de-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRandomForestClassificationResults
    {
        bool Summary { get; set; }
     
        bool RiskEstimate { get; set; }
       
        bool BargraphOfPredictorImportance { get; set; }
        
        bool PredictorImportance { get; set; }
        
        bool TreeGraphs { get; set; }
       
        bool TreeStructures { get; set; }
        
        /// <summary>
        /// StartTree and EndTree are a pair of ints kept beside the tree graph and structure flags.
        /// </summary>
        int StartTree { get; set; }
       
        int EndTree { get; set; }
        
        bool AnalysisDataSet { get; set; }
     
        bool AllSamples { get; set; }
       
        bool TestDataSet { get; set; }
       
        bool PredictionDataSet { get; set; }
       
        bool PredictedValues { get; set; }
     
        /// <summary>
        /// The flag is paired with the ResultVariables string on the next line.
        /// </summary>
        bool IncludeVariablesWithPredictions { get; set; }
        string ResultVariables { get; set; }
     
        /// <summary>
        /// Each code-generation format is its own bool, so any combination of formats can be
        /// requested.
        /// </summary>
        bool PMML { get; set; }
       
        bool SVB { get; set; }
       
        bool CPP { get; set; }
       
        bool CSharp { get; set; }
       
        bool Java { get; set; }
       
        bool JavaMapReduce { get; set; }
     
        bool SAS { get; set; }
     
        bool SQLCSharp { get; set; }
       
        bool TeraData { get; set; }
        
        bool UDF { get; set; }
       
        bool PMML4_2 { get; set; }
        
        /// <summary>
        /// Classification-only outputs: class comparison, priors, cost matrix, gain and lift
        /// charts.
        /// </summary>
        bool PredictedVsObservedByClasses { get; set; }
      
        bool Priors { get; set; }
      
        bool AdjustedPriors { get; set; }
      
        bool MisclassificationCostMatrix { get; set; }
      
        bool GainChart { get; set; }
      
        bool LiftChartResponse { get; set; }
      
        bool LiftChartLiftValue { get; set; }
      
        bool CumulativeLiftChart { get; set; }

    }

    /// <summary>
    /// Regression results keep the same member names as the classification results through
    /// PredictedValues, then add five residual-related plot flags before the shared save and
    /// code-generation flags.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a0d6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRandomForestRegressionResults
    {
        bool Summary { get; set; }

        bool RiskEstimate { get; set; }

        bool BargraphOfPredictorImportance { get; set; }

        bool PredictorImportance { get; set; }

        bool TreeGraphs { get; set; }

        bool TreeStructures { get; set; }

        int StartTree { get; set; }

        int EndTree { get; set; }

        bool AnalysisDataSet { get; set; }

        bool AllSamples { get; set; }

        bool TestDataSet { get; set; }

        bool PredictionDataSet { get; set; }

        bool PredictedValues { get; set; }

        /// <summary>
        /// Residual diagnostics appear only in the regression variant.
        /// </summary>
        bool PredictedVsResidual { get; set; }

        bool ObservedVsPredicted { get; set; }

        bool ObservedVsResidual { get; set; }

        bool ProbabilityPlotOfResiduals { get; set; }

        bool HistogramOfResiduals { get; set; }

        bool IncludeVariablesWithPredictions { get; set; }
        string ResultVariables { get; set; }

        bool PMML { get; set; }

        bool SVB { get; set; }

        bool CPP { get; set; }

        bool CSharp { get; set; }

        bool Java { get; set; }

        bool JavaMapReduce { get; set; }

        bool SAS { get; set; }

        bool SQLCSharp { get; set; }

        bool TeraData { get; set; }

        bool UDF { get; set; }

        bool PMML4_2 { get; set; }

    }

    /// <summary>
    /// Classification spec: it repeats the regression tree settings and adds misclassification cost
    /// and prior choices.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a0dc-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRandomForestClassificationSpecifications
    {
        string Variables { get; set; }

        string DependentCode { get; set; }

        string PredictorCode { get; set; }

        bool UsePreviousVariableSelection { get; set; }

        int NumberOfPredictorsInEachNode { get; set; }

        int NumberOfAdditiveTrees { get; set; }

        double AutomaticTestDataProportion { get; set; }

        double SubsampleProportion { get; set; }

        int Seed { get; set; }

        double MinimumNToStop { get; set; }

        int MinimumChildNodeSizeToStop { get; set; }

        int MaximumNumberOfLevelsInTree { get; set; }

        int MaximumNumberOfNodes { get; set; }

        /// <summary>
        /// Cost mode is a pair of bools, and the cost values themselves travel as text in
        /// UserDefinedMisclassificationCost.
        /// </summary>
        bool EqualMisclassificationCost { get; set; }

        bool UseUserDefinedMisclassificationCost { get; set; }

        string UserDefinedMisclassificationCost { get; set; }

        /// <summary>
        /// Priors mode is three separate bools: estimated, user-specified or equal.
        /// </summary>
        bool UseEstimatedPriors { get; set; }

        bool UseUserSpecifiedPriors { get; set; }

        bool UseEqualPriors { get; set; }

        /// <summary>
        /// Typed object, which COM interop exposes as a VARIANT, so it can hold values of different
        /// types.
        /// </summary>
        object UserSpecifiedPriors { get; set; }

        /// <summary>
        /// Placed before the cycle and stopping members, unlike in the regression spec, so the two
        /// spec interfaces do not share a member layout.
        /// </summary>
        DataMiningAnalysis.TestSampleSpecification CrossValidation { get; set; }

        int NumberOfCyclesForAverage { get; set; }

        int PercentageDecrease { get; set; }

        bool EnableAdvanceStoppingCondition { get; set; }
    }

    /// <summary>
    /// Specifications and Results are get-only concrete classes, while Weight, SelectionCondition
    /// and OutputDocumentType can be replaced.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a0d8-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRandomForestRegression
    {
        DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestRegressionSpecifications Specifications { get; }
        DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestRegressionResults Results { get; }
        DataMinerNodes.ViewModel.Home Home { get; }
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
        DataMinerNodes.ViewModel.Weight Weight { get; set; }
        DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }
    }

    /// <summary>
    /// Same shape as IRandomForestRegression, with the classification spec and results types.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a0e0-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRandomForestClassification
    {
        DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestClassificationSpecifications Specifications { get; }
        DataMinerNodes.ViewModel.Nodes.RandomForest.RandomForestClassificationResults Results { get; }
        DataMinerNodes.ViewModel.Home Home { get; }
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
        DataMinerNodes.ViewModel.Weight Weight { get; set; }
        DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }
    }
}
