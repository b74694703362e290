/*
 * Declares the COM contracts for the support vector machine node. ISNNSupportVectorMachine exposes
 * one Specs and one Results object, both get-only, plus a weight, a selection condition, an output
 * document type and Home. The Specs interface holds data, type, kernel, sampling, cross-validation
 * search and training settings, and the Results interface holds output switches.
 * ISNNSupportVectorMachineModel is hidden from COM and takes that same Specs and Results pair.
 * Every member is a declaration, so the implementing classes hold all state.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Web.Script.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    [ComVisible(true), Guid("c9e2a182-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISNNSupportVectorMachine
    {
        /// <summary>
        /// Types are written out in full and exposed get-only, so callers edit these objects in
        /// place.
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineSpecs Specs { get; }
        AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineResults Results { get; }
        AlreRen.DataMinerNodes.ViewModel.Weight Weight { get; set; }
        AlreRen.DataMinerNodes.ViewModel.SelectionCondition SelectionCondition { get; set; }
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
        AlreRen.DataMinerNodes.ViewModel.Home Home { get; }
    }

    [ComVisible(false)]
    public interface ISNNSupportVectorMachineModel
    {
        /// <summary>
        /// Takes no arguments, so whatever it shows can depend only on the implementer's own state.
        /// </summary>
        void ShowUsePreviousVariableSelectionValidationMessage();
        void ResetDataSpecificOnVars(AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineSpecs specs, AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineResults results);
        void GenerateDataSpecificOnVars(AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineSpecs specs, AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNSupportVectorMachineResults results);
        /// <summary>
        /// Both _Parameters_ methods have the System.EventHandler signature and can be attached
        /// directly to events of that type.
        /// </summary>
        void _Parameters_SetClassPenalty(object sender, EventArgs e);
        void _Parameters_SavePredictionsAndResiduals(object sender, EventArgs e);
    }

    /// <summary>
    /// The Guid is the COM interface ID; changing it or reordering members breaks COM clients
    /// already bound to this layout.
    /// </summary>
    [ComVisible(true), Guid("c9e2a17e-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISNNSupportVectorMachineSpecs
    {
        bool UsePreviousVariableSelection { get; set; }

        string Variables { get; set; }

        string FirstVariableCode { get; set; }

        string SecondVariableCode { get; set; }

        bool CasewiseDeletionOfMD { get; set; }

        bool MeanSubstitutionOfMD { get; set; }

        bool UseMissingCasesIfPossible { get; set; }


        /// <summary>
        /// ClassType1, ClassType2, RegressionType1 and RegressionType2 are independent bools;
        /// nothing here keeps exactly one of them set.
        /// </summary>
        bool ClassType1 { get; set; }
        bool ClassType2 { get; set; }
        bool RegressionType1 { get; set; }
        bool RegressionType2 { get; set; }

        double CParameter { get; set; }
        double EpsilonParameter { get; set; }
        double NuParameter { get; set; }

        /// <summary>
        /// The four kernel flags are likewise independent bools with no exclusivity enforced by the
        /// interface.
        /// </summary>
        bool LinearKernel { get; set; } 
        bool PolyKernel { get; set; }
        bool RBFKernel { get; set; }
        bool SigmoidKernel { get; set; }

        /// <summary>
        /// Degree and Coefficient are ints, while Gam is a double.
        /// </summary>
        int Degree { get; set; }
        double Gam { get; set; }
        int Coefficient { get; set; }

        bool DivideData { get; set; }

        bool UseRandomSampling { get; set; }

        bool UseSubsetVariable { get; set; }

        bool UseFirstNCases { get; set; }

        int NValue { get; set; }

        double SizeOfTrainingSample { get; set; }

        int SeedForRandomSampling { get; set; }
        
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification CrossValidation { get; set; }

        //Cross Validation
        bool ApplyCrossV { get; set; }
        int VValue { get; set; }
        int CrossVSeed { get; set; }

        /// <summary>
        /// MinimumC, MaximumC and DeltaC are ints even though CParameter is a double, so these
        /// bounds can hold only whole numbers; the Epsilon and Nu bounds below are doubles.
        /// </summary>
        int MinimumC { get; set; }
        int MaximumC { get; set; }
        int DeltaC { get; set; }

        double MinimumEpsilon { get; set; }
        double MaximumEpsilon { get; set; }
        double DeltaEpsilon { get; set; }

        double MinimumNu { get; set; }
        double MaximumNu { get; set; }
        double DeltaNu { get; set; }

        /// <summary>
        /// MaxNoOfIterations and CacheSize are ints, and StoppingAccuracy is a double; no range is
        /// enforced here.
        /// </summary>
        int MaxNoOfIterations { get; set; }
        double StoppingAccuracy { get; set; }
        int CacheSize { get; set; }
   
        bool ScaleInputs { get; set; }
        bool ScaleOutputs { get; set; }
        bool ShrinkData { get; set; }

        /// <summary>
        /// PenaltyList is a plain string kept beside the UsePenalty flag, and its format is not
        /// defined by the interface.
        /// </summary>
        bool UsePenalty { get; set; }
        string PenaltyList { get; set; }
    }

    /// <summary>
    /// Has the same members as the k-nearest-neighbors Results interface, plus PMML4_2 at the end.
    /// </summary>
    [ComVisible(true), Guid("c9e2a180-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISNNSupportVectorMachineResults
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
        
        bool PMML4_2 { get; set; }
    }
}
