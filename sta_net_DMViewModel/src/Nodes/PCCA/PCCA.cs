/*
 * Declares the contracts for a PCCA node. A COM-visible top interface ties together the weight,
 * selection condition, specifications, results, home and output document type. A model interface
 * lists sender/ViewModelEventArgs handlers for code selection, four plot kinds and saving case
 * statistics. The specifications and results interfaces consist of flags, counts, indices,
 * variable strings and Object-typed plot variables. An enum numbers the output document kinds.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PCCA
{
    [ComVisible(true)]
    [Guid("c9e2a2ed-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPCCA
    {
        Weight Weight { get; set; }
        SelectionCondition SelectionCondition { get; set; }
        PCCASpecifications Specifications { get; }
        PCCAResults Results { get; }
        Home Home { get; }
        DataMiningOutputDocumentTypes OutputDocumentType { get; set; }
    }

    /// <summary>
    /// Visible to COM without a Guid, so the runtime derives the interface identifier from the
    /// type. Renaming the interface or changing its handler members changes the identifier COM
    /// clients see.
    /// </summary>
    [ComVisible(true)]
    public interface IPCCAModel
    {
        void _Parameters_PCCASelectCodes(object sender, ViewModelEventArgs e);
        void _Parameters_Select2DScatterPlot(object sender, ViewModelEventArgs e);
        void _Parameters_Select3DScatterPlot(object sender, ViewModelEventArgs e);
        void _Parameters_Select3DSurfacePlot(object sender, ViewModelEventArgs e);
        void _Parameters_SelectBoxPlot(object sender, ViewModelEventArgs e);
        void _Parameters_SaveCaseStatistics(object sender, ViewModelEventArgs e);
    }


    #region PCA Model I/F
    [ComVisible(true)]
    [GuidAttribute("c9e2a2e9-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPCCASpecifications
    {
        System.String Variables { get; set; }
        System.String CodeForActiveCases { get; set; }
        /// <summary>
        /// Option pairs such as Correlations/Covariances, SSbyNminus1/SSbyN and
        /// MDCaseWise/MDMeanSubstitution are independent bools. Nothing in the interface stops both
        /// members of a pair from being true.
        /// </summary>
        bool Correlations { get; set; }
        bool Covariances { get; set; }
        bool SSbyNminus1 { get; set; }
        bool SSbyN { get; set; }
        int NumPredictor { get; set; }
        int NumberOfFactors { get; set; }

        bool MDCaseWise { get; set; }
        bool MDMeanSubstitution {get;set;}

        /// <summary>
        /// These plot variables are typed as System.Object, which COM sees as a VARIANT, so clients
        /// can pass arrays or scalars. The interface itself does not fix their contents.
        /// </summary>
        System.Object BoxPlotResultsVariables { get; set; }
        System.Object ScatterPlot2DResultsVariable1 { get; set; }
        System.Object ScatterPlot2DResultsVariable2 { get; set; }
        System.Object ScatterPlot3DResultsVariable1 { get; set; }
        System.Object ScatterPlot3DResultsVariable2 { get; set; }
        System.Object ScatterPlot3DResultsVariable3 { get; set; }
        System.Object SurfacePlotResultVariable1 { get; set; }
        System.Object SurfacePlotResultVariable2 { get; set; }
        System.Object SurfacePlotResultVariable3 { get; set; }
    }

    [ComVisible(true)]
    [GuidAttribute("c9e2a2eb-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPCCAResults
    {
        double PlotCasesWithCosSqrGreaterEqual { get; set; }
        /// <summary>
        /// The four select-index properties are plain ints with no declared range, so negative or
        /// oversized values are not rejected at this level.
        /// </summary>
        int FactorVariableListSelectIndex1 { get; set; }
        int FactorVariableListSelectIndex2 { get; set; }
        int FactorCaseListSelectIndex1 { get; set; }
        int FactorCaseListSelectIndex2 { get; set; }

        bool FactorCoordinatesOfvariables { get; set; }
        bool PlotFactorVariableCoordinated2D { get; set; }
        bool FactorCoordinatesOfCases { get; set; }
        bool PlotFactorCasesCoordinated2D { get; set; }
        bool EigenValues { get; set; }
        bool ScreePlot { get; set; }

        bool VectorPoint { get; set; }
        bool UnitCircle { get; set; }
        bool FactorVariableCorrelations { get; set; }
        bool Cummunalities { get; set; }
        bool ContributionVariable { get; set; }
        bool EigenVectors { get; set; }

        bool VariableNames { get; set; }
        bool VariableNumbers { get; set; }
        bool NamesNumbers { get; set; }
        int PlotCasesSum { get; set; }
        bool FactorScore { get; set; }
        bool FactorScoreCoefficients { get; set; }
        bool ContributionCases { get; set; }
        bool Cosine { get; set; }
        bool SaveCaseStatistics { get; set; }
        /// <summary>
        /// The variables to save are held in one string rather than an array, the same form
        /// Variables takes on the specifications.
        /// </summary>
        System.String SaveCaseStatisticsResultsVariables { get; set; }
        bool SaveCaseStatsFactorCoordinates { get; set; }
        bool SaveCaseStatsFactorScores { get; set; }

        bool EnableCaseName { get; set; }
        bool CaseNames { get; set; }
        bool CaseNumbers { get; set; }
        bool CaseNamesNumber { get; set; }
        bool GroupingLabels { get; set; }

        bool SummaryDescriptive { get; set; }
        bool CorrelationMatrix { get; set; }
        bool InverseCorrelation { get; set; }
        bool CovarianceMatrix { get; set; }
        bool InverseCovariance { get; set; }

        bool SaveCorrelations { get; set; }
        bool SaveCovariances { get; set; }

        bool AllCases { get; set; }
        bool ActiveCasesOnly { get; set; }
        bool SuplimentaryCasesOnly { get; set; }

        bool BoxWhiskerPlot { get; set; }
        bool HistogramPlot { get; set; }
        bool NormalProbPlot { get; set; }
        bool ScatterPlot2D { get; set; }
        bool ScatterPlot3D { get; set; }
        bool SurfacePlot { get; set; }

        /// <summary>
        /// Four separate BoxWhiskerType flags are used instead of one enum value, so setting one
        /// flag does not clear the others through this interface.
        /// </summary>
        bool BoxWhiskerType1 { get; set; }
        bool BoxWhiskerType2 { get; set; }
        bool BoxWhiskerType3 { get; set; }
        bool BoxWhiskerType4 { get; set; }
    }

    /// <summary>
    /// Values count up from scNone = 0, so scFactorCoornidatesOfVariables is 1 and scCosineSquared
    /// is 5. Inserting or reordering members changes the numbers, while the Guid keeps the enum's
    /// type-library identity fixed.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("b79a776b-9f48-49aa-88f0-b33c087a7fb7")]
    public enum PCCAOutDocTypes
    {
        scNone = 0,
        scFactorCoornidatesOfVariables,
        scFactorCoornidatesOfCases,
        scContributionsOfVariables,
        scContributionsOfCases,
        scCosineSquared
    };
    #endregion PCA Model I/F

}
