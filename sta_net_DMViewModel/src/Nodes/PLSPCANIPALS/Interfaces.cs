/*
 * Declares the COM-facing contracts for the model nodes in this namespace: three top-level
 * interfaces (IPLS, ITMPCA, ITMPLS) that each expose a weight, a selection condition, an output
 * document type and get-only Specifications and Results objects. Alongside them sit specification
 * and result interfaces for the PLS, PCA, TMPCA and TMPLS kinds, holding analysis settings and
 * output switches. These interfaces declare properties only and carry no logic, so nothing here
 * enforces any rule between related flags. The ComVisible(false) interfaces declare
 * EventHandler-shaped callbacks and code-array lookups that stay hidden from COM. Two enums fix
 * the integer codes for output document kinds.
 */
using STAMSPC;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    /// <summary>
    /// The Guid attribute pins the interface ID that COM clients bind to, so changing it, or
    /// reordering or inserting members (which shifts the vtable slots seen by early-bound clients),
    /// breaks callers compiled against the current layout; new members are least disruptive when
    /// added at the end.
    /// </summary>
    [Guid("c9e2a228-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IPLS
    {
        Weight Weight { set; get; }
        SelectionCondition SelectionCondition { set; get; }
        /// <summary>
        /// Specifications and Results have no setter, so a caller changes settings by writing to
        /// the returned object's properties rather than by swapping in a new object; the same
        /// six-member shape is repeated in ITMPCA and ITMPLS.
        /// </summary>
        PLSSpecifications Specifications { get; }
        PLSResults Results { get; }
        Home Home { get; }
        DataMiningOutputDocumentTypes OutputDocumentType { set; get; }
    }

    /// <summary>
    /// Setting interface for the PLS kind; compared with IPCASpecifications it adds
    /// CategoricalResponse, ResponseCodes and the first variable code, and it lacks the Krzanowski
    /// and quick V-fold cross-validation switches.
    /// </summary>
    [Guid("c9e2a224-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IPLSSpecifications
    {
        bool CategoricalResponse { set; get; }
        string Variables { set; get; }
        string ResponseCodes { set; get; }
        string FactorCodes { set; get; }
        /// <summary>
        /// The code properties come in pairs of a set-only string and a set-only object "Array"
        /// variant, so callers can push a selection in either form but can never read it back
        /// through this interface.
        /// </summary>
        string FirstVariableCode { set; }
        /// <summary>
        /// Typed as object so that, under default COM interop marshalling, a client can pass a
        /// VARIANT here (for example one wrapping a SAFEARRAY) instead of a single string.
        /// </summary>
        object FirstVariableCodeArray { set; }
        string SecondVariableCode { set; }
        object SecondVariableCodeArray { set; }
        int MaxIterations { set; get; }
        double EpsilonOfConvergence { set; get; }
        /// <summary>
        /// AutoFitByCrossValidation, FixedNumberOfComponents and MinEigenvalueLimit are independent
        /// bools, so the interface itself allows any combination; whatever choice logic applies
        /// lives in the implementing class, and NumberOfComponents and EigenvalueLimit are plain
        /// values that are not tied to their flags here.
        /// </summary>
        bool AutoFitByCrossValidation { set; get; }
        bool FixedNumberOfComponents { set; get; }
        int NumberOfComponents { set; get; }
        bool MinEigenvalueLimit { set; get; }
        double EigenvalueLimit { set; get; }
        /// <summary>
        /// VFoldCrossValidation and CrossValidationOff are separate flags; nothing in the contract
        /// stops both being true or both false, so an implementer has to settle which one wins.
        /// </summary>
        bool VFoldCrossValidation { get; set; }
        bool CrossValidationOff { get; set; }
        int NumberOfCrossValidationFolds { get; set; }
        int RandomSeedOfCrossValidation { get; set; }
        double MinPercentageOfValidCases { get; set; }
        double MinPercentageOfValidVars { get; set; }
        bool AutoRemoveVariables { get; set; }
        bool AutoRemoveCases { get; set; }
        /// <summary>
        /// MemoryLimitInMB is an independent int; the contract does not link it to
        /// ApplyMemoryLimit, so it can hold a value while the flag is false.
        /// </summary>
        bool ApplyMemoryLimit { set; get; }
        int MemoryLimitInMB { set; get; }
        /// <summary>
        /// The three scaling choices are separate bools, with StandardDeviations as a string
        /// companion to UserDefinedStandardDeviations; the interface does not say how that string
        /// is formatted.
        /// </summary>
        bool DoNotScaleVariables { set; get; }
        bool UnitStandardDeviations { set; get; }
        bool UserDefinedStandardDeviations { set; get; }
        int MaxNumberOfVariableBlocks { set; get; }
        string StandardDeviations { set; get; }
        string VariableBlocks { set; get; }
        /// <summary>
        /// Unlike the other settings this is an object-typed property, so assigning it replaces the
        /// whole TestSampleSpecification rather than changing one field of it.
        /// </summary>
        TestSampleSpecification CrossValidation { set; get; }
        bool EnableStdDeviationButton { set; get; }
        /// <summary>
        /// MaxNumberOfVariableBlocks and MaxNumberOfVariableBlocksUBound are two unrelated ints at
        /// the contract level; no bound between them is enforced here.
        /// </summary>
        int MaxNumberOfVariableBlocksUBound { get; set; }
        /// <summary>
        /// A set-only bool; callers can trigger or record the variable-block state but cannot query
        /// it through this interface.
        /// </summary>
        bool RecordVarBlocks { set; }
    }

    /// <summary>
    /// Setting interface for the PCA kind; it has no response codes and no first variable code,
    /// only the second, and it adds KrzanowskiCrossValidation and VFoldCrossValidationQuick to the
    /// cross-validation switches.
    /// </summary>
    [Guid("c9e2a22b-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IPCASpecifications
    {
        string Variables { set; get; }
        string FactorCodes { set; get; }
        TestSampleSpecification CrossValidation { set; get; }
        string SecondVariableCode { set; }
        object SecondVariableCodeArray { set; }
        int MaxIterations { set; get; }
        double EpsilonOfConvergence { set; get; }
        bool AutoFitByCrossValidation { set; get; }
        bool FixedNumberOfComponents { set; get; }
        int NumberOfComponents { set; get; }
        bool MinEigenvalueLimit { set; get; }
        double EigenvalueLimit { set; get; }
        bool VFoldCrossValidation { get; set; }
        bool VFoldCrossValidationQuick { get; set; }
        bool KrzanowskiCrossValidation { get; set; }
        bool CrossValidationOff { get; set; }
        int NumberOfCrossValidationFolds { get; set; }
        int RandomSeedOfCrossValidation { get; set; }
        double MinPercentageOfValidCases { get; set; }
        double MinPercentageOfValidVars { get; set; }
        bool AutoRemoveVariables { get; set; }
        bool AutoRemoveCases { get; set; }
        bool ApplyMemoryLimit { set; get; }
        int MemoryLimitInMB { set; get; }
        bool DoNotScaleVariables { set; get; }
        bool UnitStandardDeviations { set; get; }
        bool UserDefinedStandardDeviations { set; get; }
        int MaxNumberOfVariableBlocks { set; get; }
        string StandardDeviations { set; get; }
        string VariableBlocks { set; get; }
        bool EnableStdDeviationButton { set; get; }
        int MaxNumberOfVariableBlocksUBound { get; set; }
        bool RecordVarBlocks { set; }
    }

    /// <summary>
    /// Output-selection switches for PLS results; several items come in X and Y variants (scores,
    /// loadings, distance-to-model outputs), where IPCAResults has a single version of each.
    /// </summary>
    [Guid("c9e2a226-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IPLSResults
    {
        // simple properties
        bool Summary { set; get; }
        bool SummaryView { set; get; }
        bool SpreadsheetOfImportanceOfPredictors { set; get; }
        bool GraphOfImportanceOfPredictors { set; get; }
        bool SortVariablesByImportance { set; get; }
        //control charts
        bool TSquareChart { get; set; }
        bool TSquareSpreadsheet { get; set; }
        bool SPEQChart { get; set; }
        bool SPEQSpreadsheet { get; set; }
        int TSquareControlLimit { get; set; }
        bool TSquareWarning { get; set; }
        double TSquareWarningLimit { get; set; }
        bool AutoFitMoreComponents { set; get; }
        string SelectedControlVariable { set; get; }
        bool ControlChartForVariable { get; set; }
        bool ControlSpreadsheetForVariable { get; set; }
        /// <summary>
        /// The index and the string name of the selected component are exposed separately, so the
        /// contract does not keep them in step; the same split applies to
        /// ContributionObservationIndex and ContributionObservation.
        /// </summary>
        int SelectedControlComponentIndex { set; get; }
        string SelectedControlComponent { set; get; }
        bool ControlChartForXScore { get; set; }
        bool ControlSpreadsheetForXScore { get; set; }
        bool ControlChartForYScore { get; set; }
        bool ControlSpreadsheetForYScore { get; set; }
        MSPCTypeOfQuality TypeOfControlChart { get; set; }
        bool UsingUserDefinedTarget { get; set; }
        double UserDefinedTarget { get; set; }
        bool UsingUserDefinedStdDev { get; set; }
        double UserDefinedStdDev { get; set; }
        int SampleSize { get; set; }
        int MinObservationsPerSample { get; set; }
        bool ContributionPlot { set; get; }
        bool ContributionSpreadsheet { set; get; }
        int ContributionObservationIndex { set; get; }
        string ContributionObservation { set; get; }
        bool LineplotsOfLoadings { set; get; }
        bool ScatterplotsOfLoadings { set; get; }
        bool LineplotsOfScores { set; get; }
        bool ScoreControlSpreadsheet { set; get; }
        bool ScatterplotsOfScores { set; get; }
        bool ScoreScatterSpreadsheet { set; get; }
        bool Biplot { set; get; }
        bool StandardizedBiplot { set; get; }
        string BiplotVariables { set; get; }
        /// <summary>
        /// NoLabels, LabelWithNumbers and LabelWithNames are three independent bools rather than
        /// one enum, so any exclusivity among them is up to the implementer;
        /// ComputeScoreLimitFromStdDev and ComputeScoreLimitFromP follow the same pattern.
        /// </summary>
        bool NoLabels { set; get; }
        bool LabelWithNumbers { set; get; }
        bool LabelWithNames { set; get; }
        bool ComputeScoreLimitFromStdDev { set; get; }
        bool ComputeScoreLimitFromP { set; get; }
        bool ScoreWarning { set; get; }
        double ScoreControlLimit { set; get; }
        double ScoreWarningLimit { set; get; }
        int NumberOfModels { set; get; }
        /// <summary>
        /// The component lists are strings whose format is not fixed here; the four
        /// SelectFirst/SecondListForX/Y flags that follow choose the X or Y side for each list
        /// separately.
        /// </summary>
        string SelectedFirstListOfComponents { set; get; }
        string SelectedSecondListOfComponents { set; get; }
        bool SelectFirstListForX { get; set; }
        bool SelectFirstListForY { get; set; }
        bool SelectSecondListForX { get; set; }
        bool SelectSecondListForY { get; set; }

        //context info
        bool IncludeTestSample { get; set; }
        bool UseOriginalScale { get; set; }
        bool Predictions { get; set; }
        bool Residuals { get; set; }
        bool XScoreSpreadsheet { get; set; }
        bool SaveXScores { get; set; }
        /// <summary>
        /// SaveXScores and SaveYScores each pair with a variables string; IPLSModel declares
        /// matching handlers, _Parameters_GetSaveXScores and _Parameters_GetSaveYScores.
        /// </summary>
        string SaveXScoresVariables { get; set; }
        bool YScoreSpreadsheet { get; set; }
        bool SaveYScores { get; set; }
        string SaveYScoresVariables { get; set; }
        bool Coefficients { get; set; }
        bool XWeightSpreadsheet { get; set; }
        bool LoadingSpreadsheet { get; set; }
        bool YLoadingSpreadsheet { get; set; }
        bool Eigenvalues { get; set; }
        bool ScreePlotOfEigenvalues { get; set; }
        int NumberOfEigenvaluesToPlot { get; set; }
        bool DToModelSpreadsheetX { get; set; }
        bool LineplotsOfDToModelX { get; set; }
        bool BarChartOfDToModelX { get; set; }
        bool DToModelSpreadsheetY { get; set; }
        bool LineplotsOfDToModelY { get; set; }
        bool BarChartOfDToModelY { get; set; }

        bool DescriptiveStatistics { get; set; }
        bool ScaledData { get; set; }
        bool AutoRemovedVariables { get; set; }
        bool AutoRemovedCases { get; set; }
        bool PMML { get; set; }

    }

    /// <summary>
    /// Output-selection switches for PCA results; each score, loading and distance-to-model item
    /// appears once, not in X and Y variants, and ScoreContribution and HotellingContribution here
    /// match IPLSPCANIPALS_PCAResults name for name.
    /// </summary>
    [Guid("c9e2a22d-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IPCAResults
    {
        // simple properties
        bool Summary { set; get; }
        bool SummaryView { set; get; }
        bool SpreadsheetOfImportanceOfPredictors { set; get; }
        bool GraphOfImportanceOfPredictors { set; get; }
        bool SortVariablesByImportance { set; get; }
        //control charts
        bool TSquareChart { get; set; }
        bool TSquareSpreadsheet { get; set; }
        bool SPEQChart { get; set; }
        bool SPEQSpreadsheet { get; set; }
        int TSquareControlLimit { get; set; }
        bool TSquareWarning { get; set; }
        double TSquareWarningLimit { get; set; }
        bool AutoFitMoreComponents { set; get; }
        string SelectedControlVariable { set; get; }
        bool ControlChartForVariable { get; set; }
        bool ControlSpreadsheetForVariable { get; set; }
        int SelectedControlComponentIndex { set; get; }
        string SelectedControlComponent { set; get; }
        bool ControlChartForScore { get; set; }
        bool ControlSpreadsheetForScore { get; set; }
        MSPCTypeOfQuality TypeOfControlChart { get; set; }
        bool UsingUserDefinedTarget { get; set; }
        double UserDefinedTarget { get; set; }
        bool UsingUserDefinedStdDev { get; set; }
        double UserDefinedStdDev { get; set; }
        int SampleSize { get; set; }
        int MinObservationsPerSample { get; set; }
        bool ContributionPlot { set; get; }
        bool ContributionSpreadsheet { set; get; }
        int ContributionObservationIndex { set; get; }
        string ContributionObservation { set; get; }
        bool LineplotsOfLoadings { set; get; }
        bool ScatterplotsOfLoadings { set; get; }
        bool LineplotsOfScores { set; get; }
        bool ScoreControlSpreadsheet { set; get; }
        bool ScatterplotsOfScores { set; get; }
        bool ScoreScatterSpreadsheet { set; get; }
        bool Biplot { set; get; }
        bool StandardizedBiplot { set; get; }
        string BiplotVariables { set; get; }
        bool NoLabels { set; get; }
        bool LabelWithNumbers { set; get; }
        bool LabelWithNames { set; get; }
        bool ComputeScoreLimitFromStdDev { set; get; }
        bool ComputeScoreLimitFromP { set; get; }
        bool ScoreWarning { set; get; }
        double ScoreControlLimit { set; get; }
        double ScoreWarningLimit { set; get; }
        int NumberOfModels { set; get; }
        string SelectedFirstListOfComponents { set; get; }
        string SelectedSecondListOfComponents { set; get; }
        /// <summary>
        /// Because these two properties have the same names and types as in
        /// IPLSPCANIPALS_PCAResults, a single public property in a class implementing both
        /// interfaces satisfies both members without explicit implementation.
        /// </summary>
        bool ScoreContribution { get; set; }
        bool HotellingContribution { get; set; }

        //context info
        bool IncludeTestSample { get; set; }
        bool UseOriginalScale { get; set; }
        bool Predictions { get; set; }
        bool Residuals { get; set; }
        bool ScoreSpreadsheet { get; set; }
        bool SaveScores { get; set; }
        string SaveScoresVariables { get; set; }
        /// <summary>
        /// EnableSaveScores is a readable and writable flag next to SaveScores; the interface does
        /// not connect the two.
        /// </summary>
        bool EnableSaveScores { get; set; }
        bool LoadingSpreadsheet { get; set; }
        bool Eigenvalues { get; set; }
        bool EigenVectors { get; set; }
        bool ScreePlotOfEigenvalues { get; set; }
        int NumberOfEigenvaluesToPlot { get; set; }
        bool DToModelSpreadsheet { get; set; }
        bool LineplotsOfDToModel { get; set; }
        bool BarChartOfDToModel { get; set; }

        bool DescriptiveStatistics { get; set; }
        bool ScaledData { get; set; }
        bool AutoRemovedVariables { get; set; }
        bool AutoRemovedCases { get; set; }
        bool PMML { get; set; }
    }

    /// <summary>
    /// Top-level object for the TMPCA kind, with the same members as IPLS and ITMPLS except for the
    /// types returned by Specifications and Results.
    /// </summary>
    [Guid("c9e2a24a-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ITMPCA
    {
        Weight Weight { set; get; }
        SelectionCondition SelectionCondition { set; get; }
        TMPCASpecifications Specifications { get; }
        TMPCAResults Results { get; }
        Home Home { get; }
        DataMiningOutputDocumentTypes OutputDocumentType { set; get; }
    }

    /// <summary>
    /// Adds batch and time dimensions (StackedData, BatchCodes, TimeCodes, IsRawData,
    /// NumberOfTimeIntervals) to the PCA-style settings, but has no auto-remove switches, no
    /// user-defined standard deviations, no variable blocks and no CrossValidation object.
    /// </summary>
    [Guid("c9e2a246-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ITMPCASpecifications
    {
        string Variables { set; get; }
        bool StackedData { set; get; }
        string BatchCodes { set; get; }
        string TimeCodes { set; get; }
        string FactorCodes { set; get; }
        bool IsRawData { set; get; }
        int NumberOfTimeIntervals { set; get; }
        /// <summary>
        /// Only the first, second and fourth code setters exist here; ITMPLSSpecifications is the
        /// interface that also has a third.
        /// </summary>
        string FirstVariableCode { set; }
        object FirstVariableCodeArray { set; }
        string SecondVariableCode { set; }
        object SecondVariableCodeArray { set; }
        string FourthVariableCode { set; }
        object FourthVariableCodeArray { set; }
        int MaxIterations { set; get; }
        double EpsilonOfConvergence { set; get; }
        bool AutoFitByCrossValidation { set; get; }
        bool FixedNumberOfComponents { set; get; }
        int NumberOfComponents { set; get; }
        bool MinEigenvalueLimit { set; get; }
        double EigenvalueLimit { set; get; }
        bool VFoldCrossValidation { get; set; }
        bool KrzanowskiCrossValidation { get; set; }
        bool CrossValidationOff { get; set; }
        int NumberOfCrossValidationFolds { get; set; }
        int RandomSeedOfCrossValidation { get; set; }
        bool DoNotScaleVariables { set; get; }
        bool UnitStandardDeviations { set; get; }
        double MinPercentageOfValidCases { get; set; }
        double MinPercentageOfValidVars { get; set; }
        bool ApplyMemoryLimit { set; get; }
        int MemoryLimitInMB { set; get; }
    }

    /// <summary>
    /// TMPCA result switches; the trajectory-limit members match IPLSPCANIPALSMultiwayResults and
    /// the two contribution flags match IPLSPCANIPALS_PCAResults, so one implementing class can
    /// serve all three contracts.
    /// </summary>
    [Guid("c9e2a248-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ITMPCAResults
    {
        // simple properties
        bool Summary { set; get; }
        bool SummaryView { set; get; }
        bool SpreadsheetOfImportanceOfPredictors { set; get; }
        bool GraphOfImportanceOfPredictors { set; get; }
        bool SortVariablesByImportance { set; get; }
        //control charts
        bool TSquareChart { get; set; }
        bool TSquareSpreadsheet { get; set; }
        bool SPEQChart { get; set; }
        bool SPEQSpreadsheet { get; set; }
        int TSquareControlLimit { get; set; }
        bool TSquareWarning { get; set; }
        double TSquareWarningLimit { get; set; }
        bool AutoFitMoreComponents { set; get; }
        /// <summary>
        /// Contribution output is selected by batch and time code strings, in place of the
        /// observation index and name used in the non-batch result interfaces.
        /// </summary>
        string ContributionBatch { set; get; }
        string SelectedTimeCode { set; get; }
        bool ContributionPlot { set; get; }
        bool ContributionSpreadsheet { set; get; }
        bool LineplotsOfScores { set; get; }
        bool ScoreControlSpreadsheet { set; get; }
        bool LineplotsOfLoadings { set; get; }
        bool ScatterplotsOfScores { set; get; }
        bool ScoreScatterSpreadsheet { set; get; }
        bool ScatterplotsOfLoadings { set; get; }
        bool DisplayTextLabels { set; get; }
        bool ComputeScoreLimitFromStdDev { set; get; }
        bool ComputeScoreLimitFromP { set; get; }
        bool ScoreWarning { set; get; }
        double ScoreControlLimit { set; get; }
        double ScoreWarningLimit { set; get; }
        int NumberOfModels { set; get; }
        string SelectedFirstListOfComponents { set; get; }
        string SelectedSecondListOfComponents { set; get; }

        //context info
        bool ScoreContribution { get; set; }
        bool HotellingContribution { get; set; }
        bool UseOriginalScale { get; set; }
        bool Predictions { get; set; }
        bool Residuals { get; set; }
        bool ScoreSpreadsheet { get; set; }
        bool LoadingSpreadsheet { get; set; }
        bool Eigenvalues { get; set; }
        bool EigenVectors { get; set; }
        bool VariableTrajectoryPlot { get; set; }
        bool VariableTrajectorySpreadsheet { get; set; }
        string TrajectoryVariable { get; set; }
        /// <summary>
        /// These four members have the same names and types as IPLSPCANIPALSMultiwayResults, so the
        /// two contracts can share one implementation.
        /// </summary>
        bool TrajectoryLimitsAsRegions { get; set; }
        double ConstantForTrajectoryControlLimits { get; set; }
        bool AddTrajectoryWarningLimits { get; set; }
        double ConstantForTrajectoryWarningLimits { get; set; }
        bool ScreePlotOfEigenvalues { get; set; }
        int NumberOfEigenvaluesToPlot { get; set; }
        bool DToModelSpreadsheet { get; set; }
        bool LineplotsOfDToModel { get; set; }
        bool BarChartOfDToModel { get; set; }

        bool DescriptiveStatistics { get; set; }
        bool ScaledData { get; set; }
        bool PMML { get; set; }
    }

    /// <summary>
    /// Result switches for the TMPLS kind; predictions, residuals, descriptive statistics and
    /// scaled data each come split into X and Y flags here.
    /// </summary>
    [Guid("c9e2a23a-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ITMPLSResults
    {
        // simple properties
        bool Summary { set; get; }
        bool SummaryView { set; get; }
        bool SpreadsheetOfImportanceOfPredictors { set; get; }
        bool GraphOfImportanceOfPredictors { set; get; }
        bool SortVariablesByImportance { set; get; }
        //control charts
        bool TSquareChart { get; set; }
        bool TSquareSpreadsheet { get; set; }
        bool SPEQChart { get; set; }
        bool SPEQSpreadsheet { get; set; }
        int TSquareControlLimit { get; set; }
        bool TSquareWarning { get; set; }
        double TSquareWarningLimit { get; set; }
        bool AutoFitMoreComponents { set; get; }
        bool ContributionPlot { set; get; }
        bool ContributionSpreadsheet { set; get; }
        string ContributionBatch { set; get; }
        string SelectedTimeCode { set; get; }
        bool LineplotsOfLoadings { set; get; }
        bool LineplotsOfScores { set; get; }
        bool ScoreControlSpreadsheet { set; get; }
        bool ScatterplotsOfLoadings { set; get; }
        bool ScatterplotsOfScores { set; get; }
        bool ScoreScatterSpreadsheet { set; get; }
        bool DisplayTextLabels { set; get; }
        bool ComputeScoreLimitFromStdDev { set; get; }
        bool ComputeScoreLimitFromP { set; get; }
        bool ScoreWarning { set; get; }
        double ScoreControlLimit { set; get; }
        double ScoreWarningLimit { set; get; }
        int NumberOfModels { set; get; }
        string SelectedFirstListOfComponents { set; get; }
        string SelectedSecondListOfComponents { set; get; }
        bool SelectFirstListForX { get; set; }
        bool SelectFirstListForY { get; set; }
        bool SelectSecondListForX { get; set; }
        bool SelectSecondListForY { get; set; }

        //context info
        bool UseOriginalScale { get; set; }
        bool XPredictions { get; set; }
        bool YPredictions { get; set; }
        bool XResiduals { get; set; }
        bool YResiduals { get; set; }
        bool Coefficients { get; set; }
        bool Eigenvalues { get; set; }
        bool XWeightSpreadsheet { get; set; }
        bool ScreePlotOfEigenvalues { get; set; }
        int NumberOfEigenvaluesToPlot { get; set; }
        bool VariableTrajectoryPlot { get; set; }
        bool VariableTrajectorySpreadsheet { get; set; }
        string TrajectoryVariable { get; set; }
        /// <summary>
        /// Of the result interfaces here, ITMPLSResults is the one that declares this object-typed
        /// selection, read and written as a whole; IPLSPCANIPALSModelBase declares the matching
        /// _Parameters_GetBatchCodesForTrajectoryPlot handler.
        /// </summary>
        object SelectedBatchesForTrajectoryPlot { set; get; }
        bool TrajectoryLimitsAsRegions { get; set; }
        double ConstantForTrajectoryControlLimits { get; set; }
        bool AddTrajectoryWarningLimits { get; set; }
        double ConstantForTrajectoryWarningLimits { get; set; }
        bool XScoreSpreadsheet { get; set; }
        bool YScoreSpreadsheet { get; set; }
        bool LoadingSpreadsheet { get; set; }
        bool YLoadingSpreadsheet { get; set; }
        bool XDescriptiveStatistics { get; set; }
        bool YDescriptiveStatistics { get; set; }
        bool XScaledData { get; set; }
        bool YScaledData { get; set; }
        bool DToModelSpreadsheetX { get; set; }
        bool LineplotsOfDToModelX { get; set; }
        bool BarChartOfDToModelX { get; set; }
        bool DToModelSpreadsheetY { get; set; }
        bool LineplotsOfDToModelY { get; set; }
        bool BarChartOfDToModelY { get; set; }
        bool PMML { get; set; }
    }

    /// <summary>
    /// Settings for the TMPLS kind; compared with ITMPCASpecifications it adds response codes, a
    /// categorical-response flag, the third code pair and time-code handling for dependents, and it
    /// lacks StackedData and KrzanowskiCrossValidation.
    /// </summary>
    [Guid("c9e2a238-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ITMPLSSpecifications
    {
        string Variables { set; get; }
        bool CategoricalResponse { set; get; }
        string BatchCodes { set; get; }
        string TimeCodes { set; get; }
        string ResponseCodes { set; get; }
        string FactorCodes { set; get; }
        /// <summary>
        /// An int paired with the SecondVarCode4ThirdVars string; ITMPLSModel declares the related
        /// handler _Parameters_GetTimeCodeForDependents.
        /// </summary>
        int TimeCodeDependentVariables { set; get; }
        string SecondVarCode4ThirdVars { set; get; }
        bool IsRawData { set; get; }
        int NumberOfTimeIntervals { set; get; }
        string FirstVariableCode { set; }
        object FirstVariableCodeArray { set; }
        string SecondVariableCode { set; }
        object SecondVariableCodeArray { set; }
        string ThirdVariableCode { set; }
        object ThirdVariableCodeArray { set; }
        string FourthVariableCode { set; }
        object FourthVariableCodeArray { set; }
        int MaxIterations { set; get; }
        double EpsilonOfConvergence { set; get; }
        bool AutoFitByCrossValidation { set; get; }
        bool FixedNumberOfComponents { set; get; }
        int NumberOfComponents { set; get; }
        bool MinEigenvalueLimit { set; get; }
        double EigenvalueLimit { set; get; }
        bool VFoldCrossValidation { get; set; }
        bool CrossValidationOff { get; set; }
        int NumberOfCrossValidationFolds { get; set; }
        int RandomSeedOfCrossValidation { get; set; }
        bool DoNotScaleVariables { set; get; }
        bool UnitStandardDeviations { set; get; }
        double MinPercentageOfValidCases { get; set; }
        double MinPercentageOfValidVars { get; set; }
        bool ApplyMemoryLimit { set; get; }
        int MemoryLimitInMB { set; get; }
    }

    /// <summary>
    /// Top-level object for the TMPLS kind, with the same shape as IPLS and ITMPCA.
    /// </summary>
    [Guid("c9e2a23c-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ITMPLS
    {
        Weight Weight { set; get; }
        SelectionCondition SelectionCondition { set; get; }
        TMPLSSpecifications Specifications { get; }
        TMPLSResults Results { get; }
        Home Home { get; }
        DataMiningOutputDocumentTypes OutputDocumentType { set; get; }
    }

    /// <summary>
    /// Hidden from COM; the two Get...Array methods turn a PLSPCANIPALSSpecs into string arrays of
    /// codes, and the _Parameters_ methods are callbacks for parameter requests.
    /// </summary>
    [ComVisible(false)]
    public interface IPLSPCANIPALSModelBase
    {
        string[] GetBatchCodeArray(PLSPCANIPALSSpecs specs);
        string[] GetTimeCodeArray(PLSPCANIPALSSpecs specs);
        /// <summary>
        /// These methods match the System.EventHandler signature, so each can be subscribed to an
        /// EventHandler event directly as a method group.
        /// </summary>
        void _Parameters_GetBatchCodes(object sender, EventArgs e);
        void _Parameters_GetTimeCodes(object sender, EventArgs e);
        void _Parameters_GetResponseCodes(object sender, EventArgs e);
        void _Parameters_GetFactorCodes(object sender, EventArgs e);
        void _Parameters_GetBatchCodesForTrajectoryPlot(object sender, EventArgs e);
        void _Parameters_DefineStandardDeviations(object sender, EventArgs e);
        void _Parameters_GetVariableBlocks(object sender, EventArgs e);
        void _Parameters_GetBiplotVariables(object sender, EventArgs e);
    }

    /// <summary>
    /// Adds the save-score callbacks that apply only to the PLS model, beside the shared set in
    /// IPLSPCANIPALSModelBase.
    /// </summary>
    [ComVisible(false)]
    public interface IPLSModel
    {
        void _Parameters_GetSaveXScores(object sender, EventArgs e);
        void _Parameters_GetSaveYScores(object sender, EventArgs e);
    }

    [ComVisible(false)]
    public interface ITMPLSModel
    {
        void _Parameters_GetTimeCodeForDependents(object sender, EventArgs e);
    }

    /// <summary>
    /// Not exposed to COM; it lets code reach the two contribution flags shared by IPCAResults and
    /// ITMPCAResults through one type.
    /// </summary>
    [ComVisible(false)]
    public interface IPLSPCANIPALS_PCAResults
    {
        bool ScoreContribution { get; set; }
        bool HotellingContribution { get; set; }
    }
    /// <summary>
    /// COM-visible but without a Guid attribute, so the runtime generates its interface ID from the
    /// type identity; renaming or moving the type changes that ID.
    /// </summary>
    [ComVisible(true)]
    public interface IPLSPCANIPALSMultiwayResults
    {
        bool TrajectoryLimitsAsRegions { get; set; }
        double ConstantForTrajectoryControlLimits { get; set; }
        bool AddTrajectoryWarningLimits { get; set; }
        double ConstantForTrajectoryWarningLimits { get; set; }
    }

    /// <summary>
    /// The explicit values are the integers COM clients see, so renumbering a member changes its
    /// meaning to existing callers.
    /// </summary>
    [Guid("7a410c4b-4c5b-4e39-ab0d-d9e3d52aa1c8")]
    [ComVisible(true)]
    public enum MSPCDeploymentOutDocTypes
    {
        /// <summary>
        /// Numbered 0 to 5; values 0 to 2 line up by name and number with PLSPCAOutDocTypes.
        /// </summary>
        None = 0, Predictions = 1, Residuals = 2, Loadings = 3, Scores = 4, HotellingTSquared = 5
    }

    [Guid("3dec5482-22d8-4276-a15d-cac7bcec2177")]
    [ComVisible(true)]
    public enum PLSPCAOutDocTypes
    {
        /// <summary>
        /// A cast between the two enums keeps the integer and does not throw:
        /// MSPCDeploymentOutDocTypes.Residuals (2) becomes PLSPCAOutDocTypes.Residuals, while
        /// Scores (4) gives a PLSPCAOutDocTypes value of 4 that has no named member.
        /// </summary>
        None = 0, Predictions = 1, Residuals = 2
    }
}
