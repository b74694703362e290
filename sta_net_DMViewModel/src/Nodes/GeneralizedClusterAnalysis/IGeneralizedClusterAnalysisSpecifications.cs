#region Using directives

using System;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel;
#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis
{
    /// <summary>
    /// Interface defines Generalized Cluster Analysis - Specifications dialog  properties.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("c9e2a1d7-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IGeneralizedClusterAnalysisSpecifications
    {
        /// <summary>
        /// Gets/Sets string representing the indexes of the variables.
        /// </summary>
        string Variables { get; set; }

        /// <summary>
        /// Gets/Sets the value indicating whether 'Case wise deletion' option is checked.
        /// </summary>
        bool CaseWiseDeletion { get; set; }


        #region Type of Analysis

        /// <summary>
        /// Gets/Sets the value indicating whether the k-Means algorithm is selected.
        /// </summary>
        bool kMeanAlgo { get; set; }

        /// <summary>
        /// Gets/Sets the value indicating whether the EM algorithm is selected.
        /// </summary>
        bool EMAlgo { get; set; }

        /// <summary>
        /// Gets/Sets the value indicating whether the tree clustering algorithm is selected.
        /// </summary>
        bool TreeClusteringAlgo { get; set; }
        #endregion
        #region Options for the selected type of Analysis
        #region k-Means Algorithm Options

        /// <summary>
        /// Gets/Sets the number of clusters.
        /// </summary>
        int Numberclusters { get; set; }

        /// <summary>
        /// Number of iterations.
        /// </summary>
        int Iterations { get; set; }

        /// <summary>
        /// Random seed.
        /// </summary>
        int RandomSeed { get; set; }

        /// <summary>
        /// Gets / Sets cluster algorithm power level minimum percentage of increase.
        /// </summary>
        double MinimumIncrease { get; set; }
        #endregion

        #region EM Algorithm Options

        /// <summary>
        /// Gets / Sets list of EM Classification Variables.
        /// </summary>
        object ListOfDistributions { get; set; }
        #endregion

        #region Clustering Algorithm Options

        /// <summary>
        /// Gets/Sets the value indicating whether the maximize initial between cluster distance option is checked.
        /// </summary>
        bool MaximizeInitializeDistance { get; set; }

        /// <summary>
        /// Gets/Sets the value indicating whether the random k cases are used for initialization is checked .
        /// </summary>
        bool RandomObservation { get; set; }

        /// <summary>
        /// Gets/Sets the value indicating whether the first k cases are used for initialization is checked.
        /// </summary>
        bool FirstObservation { get; set; }

        /// <summary>
        /// Gets/Sets the value indicating whether the standardize cases before computing distances is checked.
        /// </summary>
        bool UseStandardizeDistance { get; set; }
        #endregion
        #endregion
        #region Common Options for all algorithms
        #region Distance Measure

        /// <summary>
        /// Gets/Sets index of distance measure.
        /// </summary>
        int DistanceMeasureIndex { get; set; }

        /// <summary>
        /// Gets/Sets the value indicating whether the cross-validation is checked.
        /// </summary>
        bool ApplyCrossV { get; set; }

        /// <summary>
        /// Value of V (cross-validation).
        /// </summary>
        int VValue { get; set; }

        /// <summary>
        /// Cross-validation random seed.
        /// </summary>
        int CrossvalidationRandomSeed { get; set; }
        #endregion

        #region Number of Clusters and Limits
        /// <summary>
        /// Minimum cluster.
        /// </summary>
        int MinimumCluster { get; set; }

        /// <summary>
        /// Maximum cluster.
        /// </summary>
        int Maximumcluster { get; set; }

        /// <summary>
        /// Smallest percentage decrease.
        /// </summary>
        double SmallestPercentageDecrease { get; set; }
        #endregion

        #region Cross-validation
        /// <summary>
        /// Cross-validation sample spesification.
        /// </summary>
        TestSampleSpecification CrossValidation { get; set; }
        #endregion
        #endregion
        #region Stepwise Option
        /// <summary>
        /// Use ward option
        /// </summary>
        bool UseWard { get; set; }

        /// <summary>
        /// Use single linkage.
        /// </summary>
        bool UseSingleLinkage { get; set; }

        /// <summary>
        /// Use complete linkage.
        /// </summary>
        bool UseCompleteLinkage { get; set; }

        /// <summary>
        /// Use centroid.
        /// </summary>
        bool UseCentroid { get; set; }

        /// <summary>
        /// Use median.
        /// </summary>
        bool UseMedian { get; set; }
        #endregion

        /// <summary>
        /// Use standardize distances.
        /// </summary>
        bool UseStandardizeDistances { get; set; }
    }
}
