/*
 * Declares COM contracts for batch PLS modelling, its deployment and PCA nodes, plus shared code
 * constants. Each node has a top interface that joins a selection condition, results, a home and
 * an output type, along with specifications or a model index. Each node also has a
 * ComVisible(false) model interface of sender/EventArgs handlers. The specification and result
 * interfaces consist of flags, limits, counts and code strings. Several code and batch members are
 * Object-typed or write-only, so COM clients can pass arrays and push values that these interfaces
 * never return.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    /// <summary>
    /// A struct with only const fields, so instances carry no state. Const values are copied into
    /// every referencing assembly at compile time, so changing one, including MAX_NUM_OF_BLOCKS,
    /// only takes effect after those assemblies are recompiled.
    /// </summary>
    public struct Constants
    {
        //Codes
        public const string CODE_SELECT_ALL_MACRO = "\"*\"";
        public const string CODE_SELECT_ALL = "*";

        public const int MAX_NUM_OF_BLOCKS = 200;
    }

#region BMPLS

    [ComVisible(true)]
    [GuidAttribute("c9e2a243-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBMPLS
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        BMPLSSpecifications Specifications { get; }
        BMPLSResults Results { get; }
        Home Home { get; }
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }

    /// <summary>
    /// Hidden from COM. Its one handler has the void (object, EventArgs) shape of
    /// System.EventHandler, so it can be subscribed directly to any EventHandler event.
    /// </summary>
    [ComVisible(false)]
    public interface IBMPLSModel
    {
        void _Parameters_GetBatchCodesForScorePlot(object sender, System.EventArgs e);
    }

    #region BMPLS I/F
    [ComVisible(true)]
    [Guid("c9e2a23f-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBMPLSSpecifications
    {
        String Variables { get; set; }
        bool StackedData { get; set; }
        String BatchCodes { get; set; }
        String TimeCodes { get; set; }
        String FactorCodes { get; set; }
        bool IsRawData { get; set; }
        int NumberOfTimeIntervals { get; set; }
        /// <summary>
        /// FirstVariableCode, SecondVariableCode and FourthVariableCode each come in two write-only
        /// forms, a String and an Object. The Object form reaches COM as a VARIANT, so clients can
        /// pass an array. Neither form can be read back through this interface.
        /// </summary>
        String FirstVariableCode { set; }
        Object FirstVariableCodeArray { set; }
        String SecondVariableCode { set; }
        Object SecondVariableCodeArray { set; }
        String FourthVariableCode { set; }
        Object FourthVariableCodeArray { set; }
        /// <summary>
        /// MaxIterations and EpsilonOfConvergence have no declared range, so zero or negative
        /// values are not rejected at the interface level.
        /// </summary>
        int MaxIterations { get; set; }
        double EpsilonOfConvergence { get; set; }
        /// <summary>
        /// The component-count choice is spread across independent bools (AutoFitByCrossValidation,
        /// FixedNumberOfComponents, MinEigenvalueLimit), and the cross-validation choice works the
        /// same way with VFoldCrossValidation and CrossValidationOff. The interface does not force
        /// exactly one bool of either group to be true.
        /// </summary>
        bool AutoFitByCrossValidation { get; set; }
        bool FixedNumberOfComponents { get; set; }
        int NumberOfComponents { get; set; }
        bool MinEigenvalueLimit { get; set; }
        double EigenvalueLimit { get; set; }
        bool VFoldCrossValidation { get; set; }
        bool CrossValidationOff { get; set; }
        int NumberOfCrossValidationFolds { get; set; }
        int RandomSeedOfCrossValidation { get; set; }
        bool DoNotScaleVariables { get; set; }
        bool UnitStandardDeviations { get; set; }
        double MinPercentageOfValidCases { get; set; }
        double MinPercentageOfValidVars { get; set; }
        bool ApplyMemoryLimit { get; set; }
        int MemoryLimitInMB { get; set; }
    }

    [ComVisible(true)]
    [Guid("c9e2a241-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IBMPLSResults
    {
        bool Summary { get; set; }
        bool SummaryView { get; set; }
        bool SpreadsheetOfImportanceOfPredictors { get; set; }
        bool GraphOfImportanceOfPredictors { get; set; }
        bool SortVariablesByImportance { get; set; }
        bool TSquareChart { get; set; }
        bool TSquareSpreadsheet { get; set; }
        bool SPEQChart { get; set; }
        bool SPEQSpreadsheet { get; set; }
        /// <summary>
        /// TSquareControlLimit is declared int, unlike the double warning and score limits beside
        /// it, so it cannot hold a fractional limit.
        /// </summary>
        int TSquareControlLimit { get; set; }
        bool TSquareWarning { get; set; }
        double TSquareWarningLimit { get; set; }
        bool AutoFitMoreComponents { get; set; }
        String ContributionBatch { get; set; }
        String SelectedTimeCode { get; set; }
        bool ContributionPlot { get; set; }
        bool ContributionSpreadsheet { get; set; }
        bool LineplotsOfScores { get; set; }
        bool ScoreControlSpreadsheet { get; set; }
        bool ScatterplotsOfScores { get; set; }
        bool ScoreScatterSpreadsheet { get; set; }
        bool LineplotsOfLoadings { get; set; }
        bool ScatterplotsOfLoadings { get; set; }
        bool ScoreControlChart { get; set; }
        bool ScoreControlChartSheet { get; set; }
        bool DisplayTextLabels { get; set; }
        bool ComputeScoreLimitFromStdDev { get; set; }
        bool ComputeScoreLimitFromP { get; set; }
        bool ScoreWarning { get; set; }
        double ScoreControlLimit { get; set; }
        double ScoreWarningLimit { get; set; }
        int NumberOfModels { get; set; }
        String SelectedFirstListOfComponents { get; set; }
        String SelectedSecondListOfComponents { get; set; }
        bool Coefficients { get; set; }
        bool Eigenvalues { get; set; }
        bool XScoreSpreadsheet { get; set; }
        bool LoadingSpreadsheet { get; set; }
        bool XWeightSpreadsheet { get; set; }
        bool DescriptiveStatistics { get; set; }
        bool ScaledData { get; set; }
        /// <summary>
        /// Batch selections are typed Object and reach COM as VARIANTs, so clients can pass arrays.
        /// The same holds for SelectedBatchesForTrajectoryPlot.
        /// </summary>
        Object SelectedBatchesForScorePlot { get; set; }
        bool VariableTrajectoryPlot { get; set; }
        bool VariableTrajectorySpreadsheet { get; set; }
        String TrajectoryVariable { get; set; }
        Object SelectedBatchesForTrajectoryPlot { get; set; }
        bool TrajectoryLimitsAsRegions { get; set; }
        double ConstantForTrajectoryControlLimits { get; set; }
        bool AddTrajectoryWarningLimits { get; set; }
        double ConstantForTrajectoryWarningLimits { get; set; }
        bool ScreePlotOfEigenvalues { get; set; }
        int NumberOfEigenvaluesToPlot { get; set; }
        bool YScoreSpreadsheet { get; set; }
        bool DToModelSpreadsheet { get; set; }
        bool LineplotsOfDToModel { get; set; }
        bool BarChartOfDToModel { get; set; }
        bool UseOriginalScale {get;set;}
        bool Predictions { get; set; }
        bool Residuals { get; set; }
        bool PMML { get; set; }
    }
    #endregion

#endregion BMPLS

#region MSPCDeployment

    /// <summary>
    /// Unlike IBMPLS and IPCA, this interface has no Weight or Specifications and uses its own
    /// output enum. SelectedModelIndex is write-only, so clients can choose a model but cannot read
    /// the choice back here.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("c9e2a234-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMSPCDeployment
    {
        SelectionCondition SelectionCondition { get; set; }
        MSPCDeploymentResults Results { get; }
        Home Home { get; }
        int SelectedModelIndex { set; }
        MSPCDeploymentOutDocTypes OutputDocumentType { get; set; }
    }

    [ComVisible(false)]
    public interface IMSPCDeploymentModel
    {
        /// <summary>
        /// LoadModel is the only member here that is not a sender/EventArgs handler. It takes the
        /// deployment object and an int model index.
        /// </summary>
        void LoadModel(MSPCDeployment parameters, int modelIndex);
        void _Parameters_SaveScores(object sender, EventArgs e);
        void _Parameters_SelectBatchCodesForScorePlot(object sender, EventArgs e);
        void _Parameters_SelectBatchCodesForTrajectoryPlot(object sender, EventArgs e);
        void _Parameters_SaveVarsForDownstream(object sender, EventArgs e);
    }

    [ComVisible(true)]
    [Guid("c9e2a232-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMSPCDeploymentResults
    {
        bool SummaryOfSelectedModel { get; set; }
        bool ResultsForXOnly { get; set; }
        bool ResultsForYOnly { get; set; }
        /// <summary>
        /// IsYEnabled is write-only, whereas ResultsForYOnly and the Y-score flags are ordinary
        /// read-write bools.
        /// </summary>
        bool IsYEnabled { set; }
        bool UseOriginalScale { get; set; }
        bool Predictions { get; set; }
        bool Residuals { get; set; }
        bool Loadings { get; set; }
        bool Scores { get; set; }
        bool SaveScores { get; set; }
        String SaveScoresVariables { get; set; }
        /// <summary>
        /// Components is a string array, marshalled to COM as a SAFEARRAY, and SelectedComponent is
        /// a separate int. Nothing in the interface ties that index to the array's bounds, so an
        /// empty array still accepts any index.
        /// </summary>
        String[] Components { get; set; }
        int SelectedComponent { get; set; }
        bool LineplotsOfXScores { get; set; }
        bool LineplotsOfXScoresWithBrushing { get; set; }
        bool XScoreSpreadsheet { get; set; }
        bool LineplotsOfYScores { get; set; }
        bool LineplotsOfYScoresWithBrushing { get; set; }
        bool YScoreSpreadsheet { get; set; }
        Object SelectedBatchesForScorePlot { get; set; }
        bool ScoreTrajectoryChart { get; set; }
        bool ScoreTrajectoryChartWithBrushing { get; set; }
        bool ScoreTrajectorySpreadsheet { get; set; }
        bool ShowMarkersForScorePlot { get; set; }
        bool ContributionPlot { get; set; }
        bool ContributionSpreadsheet { get; set; }
        /// <summary>
        /// ObservationOrBatchIndex and TimeForContributionIndex are plain ints with no declared
        /// range. The contribution flags beside them are independent, so ScoreContribution and
        /// HotellingContribution can both be true.
        /// </summary>
        int ObservationOrBatchIndex { get; set; }
        int TimeForContributionIndex { get; set; }
        bool ScoreContribution { get; set; }
        bool HotellingContribution { get; set; }
        bool TSquareChart { get; set; }
        bool TSquareSpreadsheet { get; set; }
        bool SPEQChart { get; set; }
        bool SPEQSpreadsheet { get; set; }
        bool DToModelChart { get; set; }
        bool DToModelSpreadsheet { get; set; }
        String SavedVariablesForDownstream { get; set; }
        bool TrajectoryLimitsAsRegions { get; set; }
        bool VariableTrajectoryPlot { get; set; }
        bool VariableTrajectorySpreadsheet { get; set; }
        String TrajectoryVariable { get; set; }
        Object SelectedBatchesForTrajectoryPlot{ get; set; }
    }
#endregion

#region PCA

    /// <summary>
    /// This interface has the same six members as IBMPLS, typed with the PCA specification and
    /// results classes.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("c9e2a22f-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPCA
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        PCASpecifications Specifications { get; }
        PCAResults Results { get; }
        Home Home { get; }
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }

    [ComVisible(false)]
    public interface IPCAModel
    {
        /// <summary>
        /// Like IBMPLSModel, this interface is hidden from COM, and its single handler matches the
        /// System.EventHandler delegate shape.
        /// </summary>
        void _Parameters_GetSaveScores(object sender, EventArgs e);
    }
#endregion PCA
}
