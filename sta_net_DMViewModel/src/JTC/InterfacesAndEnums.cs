using STACluster;
using System;
using System.IO.IsolatedStorage;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Timers;
using System.Web.Script.Serialization;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace AlreRen.DataMinerNodes.ViewModel.JTC
{
    /// <summary>
    /// An interface for viewmodel JTC
    /// </summary>
    [ComVisible(true), Guid("c9e2a47c-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IJoiningTreeClustering
    {
        /// <summary>
        /// A property holding weight variable information
        /// </summary>
        Weight Weight { get; set; }

        /// <summary>
        /// A property holding selection condition information
        /// </summary>
        SelectionCondition SelectionCondition { get; set; }

        /// <summary>
        /// Specifications property holding JoiningTreeClusteringSpecifications
        /// </summary>
        JoiningTreeClusteringSpecifications Specifications { get; }

        /// <summary>
        /// Results property holding JoiningTreeClusteringResults
        /// </summary>
        JoiningTreeClusteringResults Results { get; }

        /// <summary>
        /// A property holding Home information
        /// </summary>
        Home Home { get; }

        /// <summary>
        /// The type of the output document to be generated on the
        /// STATISTICA side.
        /// </summary>
        /// <value>
        /// The type of the output document.
        /// </value>
        JoiningTreeClusteringOutputDocumentTypes OutputDocumentType { get; set; }

    }
}


namespace AlreRen.DataMinerNodes.ViewModel.JTC
{
    /// <summary>
    /// The view interface for the JoiningTreeClusteringResults class.
    /// </summary>
    [ComVisible(true), Guid("c9e2a47a-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IJoiningTreeClusteringResults
    {
        /// <summary>
        /// Gets or sets a value indicating whether [horizontal hierarchial tree plot].
        /// </summary>
        /// <value>
        /// <c>true</c> if [horizontal hierarchial tree plot]; otherwise, <c>false</c>.
        /// </value>
        bool HorizontalHierarchialTreePlot { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [verticle icicle plot].
        /// </summary>
        /// <value>
        /// <c>true</c> if [verticle icicle plot]; otherwise, <c>false</c>.
        /// </value>
        bool VerticleIciclePlot { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [rectangular branches].
        /// </summary>
        /// <value>
        /// <c>true</c> if [rectangular branches]; otherwise, <c>false</c>.
        /// </value>
        bool RectangularBranches { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [scale tree].
        /// </summary>
        /// <value>
        /// <c>true</c> if [scale tree]; otherwise, <c>false</c>.
        /// </value>
        bool ScaleTree { get; set; }

        /// <summary>
        /// Gets or sets the inputs.
        /// </summary>
        string Inputs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [amalgamation schedule].
        /// </summary>
        /// <value>
        /// <c>true</c> if [amalgamation schedule]; otherwise, <c>false</c>.
        /// </value>
        bool AmalgamationSchedule { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [graph amalgamation schedule].
        /// </summary>
        /// <value>
        /// <c>true</c> if [graph amalgamation schedule]; otherwise, <c>false</c>.
        /// </value>
        bool GraphAmalgamationSchedule { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [distance matrix].
        /// </summary>
        /// <value>
        /// <c>true</c> if [distance matrix]; otherwise, <c>false</c>.
        /// </value>
        bool DistanceMatrix { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [descriptive statistics].
        /// </summary>
        /// <value>
        /// <c>true</c> if [descriptive statistics]; otherwise, <c>false</c>.
        /// </value>
        bool DescriptiveStatistics { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [matrix].
        /// </summary>
        /// <value>
        /// <c>true</c> if [matrix]; otherwise, <c>false</c>.
        /// </value>
        bool Matrix { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [save classifications].
        /// </summary>
        /// <value>
        /// <c>true</c> if [save classifications]; otherwise, <c>false</c>.
        /// </value>
        bool SaveClassifications { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [sort cluster membership].
        /// </summary>
        /// <value>
        /// <c>true</c> if [sort cluster membership]; otherwise, <c>false</c>.
        /// </value>
        bool SortClusterMembership { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [summary].
        /// </summary>
        /// <value>
        /// <c>true</c> if [summary]; otherwise, <c>false</c>.
        /// </value>
        bool Summary { get; set; }

        /// <summary>
        /// Gets or sets a value indicating linkage distance.
        /// </summary>
        /// <value>
        /// Return linkage distance number.
        /// </value>
        double linkageDistance { get; set; }

    }


    /// <summary>
    /// The view interface for the JoiningTreeClusteringSpecifications class.
    /// </summary>
    [ComVisible(true), Guid("c9e2a478-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IJoiningTreeClusteringSpecifications
    {
        /// <summary>
        /// A property to indicate whether to use the same list of previously
        /// selected variables.
        /// </summary>
        /// <remarks>
        /// If the previous variables selection is persistent, values lower than zero will deactive it, value 0 will show it unchecked; yet the user needs to select the variables, and values other than 0 will show it checked and the variables need not be reselected, as they will be used automatically.
        /// </remarks>
        bool UsePreviousVariableSelection { get; set; }

        /// <summary>
        /// Gets or sets a string containing names of Variables.
        /// </summary>
        string Variables { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [m d deletion case wise].
        /// </summary>
        /// <value>
        /// <c>true</c> if [m d deletion case wise]; otherwise, <c>false</c>.
        /// </value>
        bool MDDeletionCaseWise { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [m d deletion mean subsitution].
        /// </summary>
        /// <value>
        /// <c>true</c> if [m d deletion mean subsitution]; otherwise, <c>false</c>.
        /// </value>
        bool MDDeletionMeanSubsitution { get; set; }

        /// <summary>
        /// Gets or sets the input file type.
        /// </summary>
        STACluster.CluInputFile InputFile { get; set; }

        /// <summary>
        /// Gets or sets whether cases or variables are clustered.
        /// </summary>
        STACluster.CluCaseOrVariable ClusterCaseOrVariable { get; set; }

        /// <summary>
        /// Gets or sets the amalgamation (linkage) rule.
        /// </summary>
        STACluster.CluLinkageRule AmalgamationRule { get; set; }

        /// <summary>
        /// Gets or sets the distance measure.
        /// </summary>
        STACluster.CluDistanceMeasure DistanceMeasure { get; set; }

        /// <summary>
        /// Gets or sets the Mincowski metric exponent.
        /// </summary>
        /// <value>
        /// Mincowski metric exponent.
        /// </value>
        int pNumUpDown { get; set; }

        /// <summary>
        /// Gets or sets the number of cluster fusions discussed on graphs.
        /// </summary>
        /// <value>
        /// The number of cluster fusions for graphs.
        /// </value>
        int rNumUpDown { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use batch processing].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use batch processing]; otherwise, <c>false</c>.
        /// </value>
        bool BatchProcessingAndReporting { get; set; }

    }


    /// <summary>
    /// Output document types for JoiningTreeClustering
    /// </summary>
    [ComVisible(true), Guid("379646a8-b01c-4395-a0f0-385165fb9f2d")]
    public enum JoiningTreeClusteringOutputDocumentTypes
    {
        /// <summary>
        /// The members take implicit values from 0 in declaration order (scNone = 0, scMatrix = 3),
        /// and the enum is exposed to COM, so inserting or reordering members changes the numbers
        /// callers already store or pass; add new types only at the end.
        /// </summary>
        scNone,
        scDistanceMatrix,
        scDescriptiveStatistics,
        scMatrix
    }

    /// <summary>
    /// The list positions of the JoiningTreeClusteringSpecs index properties (InputFileIndex,
    /// ClusterIndex, DistanceMeasureIndex, AmalgamationRuleIndex), as the model compares them.
    /// </summary>
    [ComVisible(false)]
    public static class JoiningTreeClusteringUIIndexes
    {
        public enum InputFileIndices
        {
            Raw = 0
        }

        public enum ClusterIndices
        {
            Cases = 0
        }

        public enum DistanceMeasureIndices
        {
            Euclidean = 0,
            Squared_Euclidean = 1,
            Chebychev = 2,
            City_Block_Manhattan = 3,
            Power = 4,
            Pearson_R = 5,
            Percent_Disagreement = 6
        }

        public enum AmalgamationRuleIndices
        {
            Single_Linkage = 0,
            Complete_Linkage = 1,
            Un_Weighted_Pair_Group_Method_Average = 2,
            Weighted_Pair_Group_Method_Average = 3,
            Un_Weighted_Pair_Group_Method_Centroid = 4,
            Weighted_Pair_Group_Method_Centroid = 5,
            Wards = 6
        }
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.JTC
{
    /// <summary>
    /// <para>
    /// Public interface for exposing interface to call into model class of JoiningTreeClustering / IJoiningTreeClustering
    /// </para>
    /// </summary>
    [ComVisible(false)]
    public interface IJoiningTreeClusteringModel
    {
        /// <summary>
        /// <para>
        /// Set Input file index to define the incoming input file type.
        /// </para>
        /// </summary>
        void SetInputFileIndex(ref int tempIndex);

        /// <summary>
        /// <para>
        /// Displays dialog when user selects the input to cluster membership button.
        /// </para>
        /// </summary>
        void _Parameters_InputsToClusterMembershipDialog(object sender, ViewModelEventArgs viewModelEventArgs);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.KMC
{
    /// <summary>
    /// Output document types for KMeansClustering
    /// </summary>
    [ComVisible(true), Guid("273ae854-dbf8-4d9f-8cbc-13a9e42c96ee")]
    public enum KMeansClusteringOutputDocumentTypes
    {
        /// <summary>
        /// Implicit values again run from 0 (scNone) to 5 (scSummaryDistances). The trailing comma
        /// is allowed by C# and adds no member. New types belong after scSummaryDistances, because
        /// COM callers see only the numbers.
        /// </summary>
        scNone,
        scSummary,
        scAnalysisVariance,
        scDescriptiveStatistics,
        scMemberAndDistances,
        scSummaryDistances,
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.KMC
{
    /// <summary>
    /// An interface for viewmodel KMC
    /// </summary>
    [ComVisible(true), Guid("c9e2a483-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IKMeansClustering
    {
        /// <summary>
        /// Specifications property holding KMeansClusteringSpecifications
        /// </summary>
        KMeansClusteringSpecifications Specifications { get; }

        /// <summary>
        /// Results property holding KMeansClusteringResults
        /// </summary>
        KMeansClusteringResults Results { get; }

        /// <summary>
        /// A property holding selection condition information
        /// </summary>
        SelectionCondition SelectionCondition { get; set; }

        /// <summary>
        /// A property holding weight variable information
        /// </summary>
        Weight Weight { get; set; }

        /// <summary>
        /// A property holding Home information
        /// </summary>
        Home Home { get; }

        /// <summary>
        /// The type of the output document to be generated on the
        /// STATISTICA side.
        /// </summary>
        /// <value>
        /// The type of the output document.
        /// </value>
        KMeansClusteringOutputDocumentTypes OutputDocumentType { get; set; }

        /// <summary>
        /// A property holding output variable, useful when running as part of a DM solution
        /// </summary>
        string OutputVariable { get; set; }

    }
}


namespace AlreRen.DataMinerNodes.ViewModel.KMC
{
    /// <summary>
    /// The view interface for the KMeansClusteringResults class.
    /// </summary>
    [ComVisible(true), Guid("c9e2a481-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IKMeansClusteringResults
    {
        /// <summary>
        /// Gets or sets a value indicating whether [summary means distances].
        /// </summary>
        /// <value>
        /// <c>true</c> if [summary means distances]; otherwise, <c>false</c>.
        /// </value>
        bool SummaryMeansDistances { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether [analysis of variance].
        /// </summary>
        /// <value>
        /// <c>true</c> if [analysis of variance]; otherwise, <c>false</c>.
        /// </value>
        bool AnalysisOfVariance { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [graph of means].
        /// </summary>
        /// <value>
        /// <c>true</c> if [graph of means]; otherwise, <c>false</c>.
        /// </value>
        bool GraphOfMeans { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether [descriptive statistics].
        /// </summary>
        /// <value>
        /// <c>true</c> if [descriptive statistics]; otherwise, <c>false</c>.
        /// </value>
        bool DescriptiveStatisticsCluster { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether [members and cluster and distances].
        /// </summary>
        /// <value>
        /// <c>true</c> if [members and cluster and distances]; otherwise, <c>false</c>.
        /// </value>
        bool MembersClusterDistances { get; set; }

    }


    /// <summary>
    /// The view interface for the KMeansClusteringSpecifications class.
    /// </summary>
    [ComVisible(true), Guid("c9e2a47f-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IKMeansClusteringSpecifications
    {
        /// <summary>
        /// A property to indicate whether to use the same list of previously
        /// selected variables.
        /// </summary>
        /// <remarks>
        /// If the previous variables selection is persistent, values lower than zero will deactive it, value 0 will show it unchecked; yet the user needs to select the variables, and values other than 0 will show it checked and the variables need not be reselected, as they will be used automatically.
        /// </remarks>
        bool UsePreviousVariableSelection { get; set; }

        /// <summary>
        /// Gets or sets a string containing names of Variables.
        /// </summary>
        string Variables { get; set; }

        /// <summary>
        /// Gets or sets whether cases or variables are clustered.
        /// </summary>
        STACluster.CluCaseOrVariable ClusterCaseOrVariable { get; set; }

        /// <summary>
        /// Gets or sets the number of clustersNumUpDown.
        /// </summary>
        /// <value>
        /// Number of clustersNumUpDown.
        /// </value>
        int NumberOfClustersNumUpDown { get; set; }

        /// <summary>
        /// Gets or sets the number of iterationsNumUpDown.
        /// </summary>
        /// <value>
        /// Number of iterationsNumUpDown.
        /// </value>
        int NumberOfIterationsNumUpDown { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [choose observations].
        /// </summary>
        /// <value>
        /// <c>true</c> if [choose observations] is checked; otherwise, <c>false</c>.
        /// </value>
        bool ChooseObservations { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether [sort distances].
        /// </summary>
        /// <value>
        /// <c>true</c> if [sort distances] is checked; otherwise, <c>false</c>.
        /// </value>
        bool SortDistances { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether [choose first n].
        /// </summary>
        /// <value>
        /// <c>true</c> if [choose first n] is checked; otherwise, <c>false</c>.
        /// </value>
        bool ChooseFirstN { get; set; }
        
        /// <summary>
        /// Gets or sets the index of the cluster.
        /// </summary>
        /// <value>
        /// The index of the cluster.
        /// </value>
        int ClusterIndex { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether is casewise deletion.
        /// </summary>
        bool MDDeletionCaseWise { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether is mean substitution deletion.
        /// </summary>
        bool MDDeletionMeanSubsitution { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether batch processing and printing is enabled.
        /// </summary>
        bool BatchProcessingAndPrinting { get; set; }

    }
}
