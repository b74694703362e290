#region Using directives

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel;
#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis
{
    /// <summary>
    /// Interface defines Generalized Cluster Analysis - Results dialog  properties.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("c9e2a1da-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IGeneralizedClusterAnalysisResults
    {
        #region Export Results

        /// <summary>
        /// Export PMML to each run.
        /// </summary>
        bool PMML { get; set; }

        /// <summary>
        /// Export Scoring Virtual Machine to each run.
        /// </summary>
        bool SVB { get; set; }

        /// <summary>
        /// Export C++ code to each run.
        /// </summary>
        bool CPP { get; set; }

        /// <summary>
        /// Export PMML 4.2 to each run.
        /// </summary>
        bool PMML4_2 { get; set; }

        #endregion

        #region Select Data to Classify

        /// <summary>
        /// Analysis sample.
        /// </summary>
        bool AnalysisSample { get; set; }

        /// <summary>
        /// Test set.
        /// </summary>
        bool TestSet { get; set; }

        /// <summary>
        /// Analyze and test data set.
        /// </summary>
        bool AnalysisAndTest { get; set; }

        #endregion

        #region Classification Data and Classification Functions
        /// <summary>
        /// Classification data and classification functions.
        /// </summary>
        bool Summary { get; set; }
        #endregion

        #region Statistics
        #region Prior Probabilities
        /// <summary>
        /// Prior probabilities.
        /// </summary>
        bool PriorProbabilities { get; set; }

        /// <summary>
        /// Classification prior probabilities.
        /// </summary>
        bool ClassificationPriorProbailities { get; set; }

        #endregion
        #region Cost Analysis
        /// <summary>
        /// Graph of continuous variable.
        /// </summary>
        bool GraphOfContinuousvariable { get; set; }

        /// <summary>
        /// Graph of cost sequence.
        /// </summary>
        bool GraphOfcostSequence { get; set; }

        #region Cluster Details

        /// <summary>
        /// Cluster detail flag for the member-and-probabilities output. Like every member here, its
        /// position is part of the COM layout that early-bound clients compile against. Add new
        /// members at the end of the interface, not in the middle.
        /// </summary>
        bool MemberAndProbabilities { get; set; }

        /// <summary>
        /// Cluster detail flag for the member-and-distances output. Keep it next to its neighbours
        /// so the COM member order stays the same.
        /// </summary>
        bool MemberAndDistances { get; set; }

        /// <summary>
        /// Cluster detail flag for the cluster means output.
        /// </summary>
        bool ClusterMean { get; set; }

        /// <summary>
        /// Cluster detail flag for the cluster distances output.
        /// </summary>
        bool ClusterDistance { get; set; }

        #endregion

        /// <summary>
        /// Gets/Sets the value indicating whether 'Use Sort' option is checked for cost analysis.
        /// </summary>
        bool UseSort { get; set; }

        #endregion
        #region Variable Statistics
        /// <summary>
        /// Gets/Sets cluster member index.
        /// </summary>
        int ClusterNumberIndex { get; set; }

        /// <summary>
        /// Gets/Sets categorical variable index.
        /// </summary>
        int CategoricalVariablesIndex { get; set; }

        /// <summary>
        /// Gests/Sets continuous variable index.
        /// </summary>
        int ContinuousVariablesIndex { get; set; }

        /// <summary>
        /// Frequency table.
        /// </summary>
        bool FrequencyTable { get; set; }

        /// <summary>
        /// Graph of frequency.
        /// </summary>
        bool GraphOfFrequency { get; set; }

        /// <summary>
        /// Chi-square test for association between cluster member and variable.
        /// </summary>
        bool ChiSquareTest { get; set; }

        /// <summary>
        /// Descriptive statistics.
        /// </summary>
        bool DescriptiveStatistics { get; set; }

        /// <summary>
        /// Analysis of variance (ANOVA).
        /// </summary>
        bool AnalysisOfVariance { get; set; }

        /// <summary>
        /// Graph of distribution.
        /// </summary>
        bool GraphOfDestribution { get; set; }
        #endregion

        #endregion

        #region Graphs
        #region Classifications
        /// <summary>
        /// Number of clusters.
        /// </summary>
        int NumberOfClusters { get; set; }

        /// <summary>
        /// Classifications.
        /// </summary>
        bool Classifications { get; set; }
        #endregion
        #region Cluster Distances
        /// <summary>
        /// Clusters by brushing.
        /// </summary>
        bool ClustersByBrushing { get; set; }

        /// <summary>
        /// Scale Tree to dlink / dmax * 100
        /// </summary>
        bool ScaleTreeToDlinkDmax100 { get; set; }

        /// <summary>
        /// Horizontal hierarchical tree plot
        /// </summary>
        bool HorizontalHierarchicalTreePlot { get; set; }

        /// <summary>
        /// Heat map flag. It is separate from HeatMapWithTree, so a client can set either one, both
        /// or neither.
        /// </summary>
        bool HeatMap { get; set; }

        /// <summary>
        /// Heat map with tree.
        /// </summary>
        bool HeatMapWithTree { get; set; }
        #endregion
        #region Other
        /// <summary>
        /// Spreadsheet of importance of predictors.
        /// </summary>
        bool SpreadsheetOfImportanceOfPredictors { get; set; }

        /// <summary>
        /// Graph of importance of predictors.
        /// </summary>
        bool GraphOfImportanceOfPredictors { get; set; }

        /// <summary>
        /// Gets / Sets string representing the indecies of the columns.
        /// </summary>
        string ResultsVariables { get; set; }
        #endregion
        #endregion

        #region Amolgamation Schedule

        /// <summary>
        /// Gets/Sets the number of cluster we define the model to (From).
        /// </summary>
        int ToClusters { get; set; }

        /// <summary>
        /// Gets/Sets the number of cluster we define the model from (To).
        /// </summary>
        int FromClusters { get; set; }

        #endregion

        #region Cluster Quality

        /// <summary>
        /// Cluster quality output flag. The members that follow select the individual quality
        /// measures. The interface does not tie them to this flag, so the implementation decides
        /// whether they depend on it.
        /// </summary>
        bool ClusterQuality { get; set; }

        /// <summary>
        /// CCC output flag. The name is used as it stands.
        /// </summary>
        bool CCC { get; set; }

        /// <summary>
        /// Pseudo-F output flag.
        /// </summary>
        bool PseudoF { get; set; }

        /// <summary>
        /// Silhouette output flag.
        /// </summary>
        bool Silhouette { get; set; }

        /// <summary>
        /// Amalgamation schedule plot flag. It is independent of the AmalgamationSchedule table
        /// flag below.
        /// </summary>
        bool PlotOfAmalgamationSchedule { get; set; }

        /// <summary>
        /// Amalgamation schedule table flag. The cluster range it covers is given by FromClusters
        /// and ToClusters above.
        /// </summary>
        bool AmalgamationSchedule { get; set; }

        #endregion
    }
}
