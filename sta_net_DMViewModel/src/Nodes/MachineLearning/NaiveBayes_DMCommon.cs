/*
 * Declares the COM contracts for the naive Bayes and k-nearest-neighbors nodes: Specs interfaces
 * hold input, sampling and method settings, and Results interfaces hold output switches.
 * ISNNNaiveBayesClassifiers ties one Specs and one Results object to a weight, a selection
 * condition, an output document type and Home. ISNNNaiveBayesClassifiersModel is hidden from COM
 * and works on that same Specs and Results pair. Its list- and array-returning methods have the
 * same shapes as the two delegates declared here. No behavior lives in this file; all state is
 * held by the implementing classes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    /// <summary>
    /// The Guid becomes the interface ID that COM clients bind to, so changing it, or reordering
    /// members of this COM-visible interface, breaks clients built against the earlier layout.
    /// </summary>
    [ComVisible(true), Guid("c9e2a188-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISNNNaiveBayesClassifiersResults
    {
        bool TrainSubset { get; set; }

        bool TestSubset { get; set; }

        bool Overall { get; set; }

        bool Summary { get; set; }

        bool Model { get; set; }

        bool DescriptiveStatistics { get; set; }

        bool CrossVError { get; set; } 

        bool IncludeInputs { get; set; }

        bool IncludeOutputs { get; set; }

        bool IncludePredictions { get; set; }

        bool IncludeResiduals { get; set; }

        bool IncludeConfidence { get; set; }

        bool PredictionsSpreadsheet { get; set; }

        bool Histograms { get; set; }

        bool SavePredictionsAndResiduals { get; set; } 

        string SavedVariables { get; set; }

        int DeptVarIndex { get; set; }

        string SelectedItemX { get; set; }

        string SelectedItemsY { get; set; }

        string SelectedItemZ { get; set; }

        bool HistogramsOfX { get; set; }

        bool GraphsOfXY { get; set; }

        bool GraphsOfXYZ { get; set; }

        bool IncludeCaseNames { get; set; }

        /// <summary>
        /// PriorDeptVarIndex is a separate int from DeptVarIndex, so the two indexes can differ.
        /// </summary>
        int PriorDeptVarIndex { get; set; }

        bool UseDefaultPrior { get; set; }

        bool UseEqualPrior { get; set; }

        bool UseCustomPrior { get; set; }

        /// <summary>
        /// A plain string; nothing in the interface fixes its format.
        /// </summary>
        string CustomPrior { get; set; }

        int InputForPosteriorPlot { get; set; }

        int OutputForPosteriorPlot { get; set; }

        /// <summary>
        /// MinimumRange and MaximumRange are independent doubles, and the interface does not
        /// require the minimum to be at most the maximum.
        /// </summary>
        double MinimumRange { get; set; }

        double MaximumRange { get; set; }

        string FixedIndependents { get; set; }

        bool PosteriorSpreadsheet { get; set; }

        bool PosteriorPlot { get; set; }

        bool PMML { get; set; }

        bool SVB { get; set; }

        bool CPP { get; set; }
    }

    [ComVisible(true), Guid("c9e2a185-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISNNNaiveBayesClassifiersSpecs
    {
        bool UsePreviousVariableSelection { get; set; }

        string Variables { get; set; }

        string FirstVariableCode { get; set; }

        string SecondVariableCode { get; set; }

        bool CasewiseDeletionOfMD { get; set; }

        bool MeanSubstitutionOfMD { get; set; }

        bool UseMissingCasesIfPossible { get; set; }

        bool DivideData { get; set; }

        bool UseRandomSampling { get; set; }

        bool UseSubsetVariable { get; set; }

        bool UseFirstNCases { get; set; }

        int NValue { get; set; }

        double SizeOfTrainingSample { get; set; }

        int SeedForRandomSampling { get; set; }

        /// <summary>
        /// Uses TestSampleSpecification from the DataMiningAnalysis namespace, written out in full
        /// here.
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification CrossValidation { get; set; }

        double Threshold { get; set; }

        string InputDistributions { get; set; }

        bool RestrictMemoryUsage { get; set; }

        int MemoryUsageLimit { get; set; }
    }

    [ComVisible(true), Guid("c9e2a18a-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISNNNaiveBayesClassifiers
    {
        /// <summary>
        /// Specs and Results are get-only and typed as the concrete classes, so callers change
        /// settings on the existing objects rather than assigning new ones.
        /// </summary>
        SNNNaiveBayesClassifiersSpecs Specs { get; }

        SNNNaiveBayesClassifiersResults Results { get; }

        AlreRen.DataMinerNodes.ViewModel.Weight Weight { get; set; }

        AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }

        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }

        Home Home { get; }
    }

    /// <summary>
    /// ComVisible(false) leaves this interface out of the exported COM type library, so only
    /// managed code can call it.
    /// </summary>
    [ComVisible(false)]
    public interface ISNNNaiveBayesClassifiersModel
    {
        void ResetDataSpecificOnVars(SNNNaiveBayesClassifiersSpecs specs, SNNNaiveBayesClassifiersResults results);

        void GenerateDataSpecificOnVars(SNNNaiveBayesClassifiersSpecs specs, SNNNaiveBayesClassifiersResults results);

        /// <summary>
        /// Returns a double array, the same type that PosteriorRangesUpdateHandler takes, so the
        /// result can be handed straight to such a handler.
        /// </summary>
        double[] UpdateMinMaxRangeValues(string varName);

        List<PriorItem> GetPriorItems(SNNNaiveBayesClassifiersSpecs specs, SNNNaiveBayesClassifiersResults results);

        List<PosteriorItem> GetPosteriorValues(SNNNaiveBayesClassifiersSpecs specs, SNNNaiveBayesClassifiersResults results);

        /// <summary>
        /// Goes from one string to a string array, while GenerateInputDistributions goes from a
        /// string array to one string, the same type as the InputDistributions property in the
        /// Specs.
        /// </summary>
        string[] VarArrayStrToVarNames(string varArrayStr);

        string GenerateInputDistributions(string[] thirdVarList);

        /// <summary>
        /// These four _Parameters_ methods have the System.EventHandler signature, so they can be
        /// subscribed directly to events of that type.
        /// </summary>
        void _Parameters_SelectDistributions(object sender, EventArgs e);

        void _Parameters_SpecifyPriorValues(object sender, EventArgs e);

        void _Parameters_SavePredictionsAndResiduals(object sender, EventArgs e);

        void _Parameters_SelectPosteriorValues(object sender, EventArgs e);

    }

    public delegate void PosteriorRangesUpdateHandler(double[] minMaxValues);
    /// <summary>
    /// Its argument matches the return type of GetPosteriorValues.
    /// </summary>
    public delegate void PosteriorItemsUpdateHandler(List<PosteriorItem> predValues);

    /// <summary>
    /// Repeats the naive Bayes Specs members up to SeedForRandomSampling and CrossValidation, but
    /// has no DivideData, Threshold or InputDistributions; it adds neighbor-count, distance and
    /// cross-validation settings instead.
    /// </summary>
    [ComVisible(true), Guid("c9e2a18d-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISNNKNearestNeighborsSpecs
    {
        bool UsePreviousVariableSelection { get; set; }

        string Variables { get; set; }

        string FirstVariableCode { get; set; }

        string SecondVariableCode { get; set; }

        bool CasewiseDeletionOfMD { get; set; }

        bool MeanSubstitutionOfMD { get; set; }

        bool UseMissingCasesIfPossible { get; set; }

        bool UseRandomSampling { get; set; }

        bool UseSubsetVariable { get; set; }

        bool UseFirstNCases { get; set; }

        int NValue { get; set; }

        double SizeOfTrainingSample { get; set; }

        int SeedForRandomSampling { get; set; }
        
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification CrossValidation { get; set; }
        
        int KNearestNeighbors { get; set; }
        
        /// <summary>
        /// Euclidean, SquaredEuclidean, CityBlock and Chebychev are four independent bools; nothing
        /// here requires exactly one of them to be set.
        /// </summary>
        bool Euclidean { get; set; }
        
        bool SquaredEuclidean { get; set; }
        
        bool CityBlock { get; set; }
        
        bool Chebychev { get; set; }
        
        bool StandardizeDistances { get; set; }
        
        bool UseWeightedAverage { get; set; }
        
        bool ApplyCrossV { get; set; }
        
        int VValue { get; set; }

        int CrossVSeed { get; set; }

        /// <summary>
        /// MinimumK, MaximumK and DeltaK are plain ints, and the interface enforces neither their
        /// order nor a positive step.
        /// </summary>
        int MinimumK { get; set; }

        int MaximumK { get; set; }

        int DeltaK { get; set; }

        bool EnableRange { get; set; }
        
        bool RestrictMemoryUsage { get; set; }
        
        int MemoryUsageLimit { get; set; }
    }

    /// <summary>
    /// Matches the naive Bayes Results members up to IncludeCaseNames and then ends with PMML, SVB
    /// and CPP, with none of the prior or posterior members.
    /// </summary>
    [ComVisible(true), Guid("c9e2a18f-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISNNKNearestNeighborsResults
    {
        bool TrainSubset { get; set; }

        bool TestSubset { get; set; }

        bool Overall { get; set; }

        bool Summary { get; set; }

        bool Model { get; set; }

        bool DescriptiveStatistics { get; set; }

        bool CrossVError { get; set; }

        bool IncludeInputs { get; set; }

        bool IncludeOutputs { get; set; }

        bool IncludePredictions { get; set; }

        bool IncludeResiduals { get; set; }

        bool IncludeConfidence { get; set; }

        bool PredictionsSpreadsheet { get; set; }

        bool Histograms { get; set; }

        bool SavePredictionsAndResiduals { get; set; }

        string SavedVariables { get; set; }

        int DeptVarIndex { get; set; }

        string SelectedItemX { get; set; }

        string SelectedItemsY { get; set; }

        string SelectedItemZ { get; set; }

        bool HistogramsOfX { get; set; }

        bool GraphsOfXY { get; set; }

        bool GraphsOfXYZ { get; set; }

        bool IncludeCaseNames { get; set; }

        bool PMML { get; set; }
        
        bool SVB { get; set; }
        
        bool CPP { get; set; }
    }
}
