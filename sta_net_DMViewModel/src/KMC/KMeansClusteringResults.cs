/*
 * Holds the on/off choices for which k-means results are produced and exposes them through a
 * COM-visible class. KMeansClusteringResults adds nothing of its own, so COM clients see exactly
 * the flags and change notifications defined in KMeansClusteringRes. Each setter stores the value
 * and then raises a property-change notification under the property's own name, so bound views
 * refresh. The ShouldSerialize overrides narrow what a serializer writes for the inherited Results
 * members to the options that matter for clustering.
 */
using Newtonsoft.Json;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.KMC
{

    /// <summary>
    /// COM-visible wrapper; all behaviour comes from KMeansClusteringRes.
    /// </summary>
    [Guid("c9e2a482-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class KMeansClusteringResults : KMeansClusteringRes, IKMeansClusteringResults
    {
        /// <summary>
        /// The constructor is public and takes no parameters, which lets COM create the object, and
        /// all defaults come from the base class's field initializers.
        /// </summary>
        public KMeansClusteringResults()
        {
        }
    }

    #region ResultsClass
    /// <summary>
    /// Result options for k-means; the summary of means and distances is on by default.
    /// </summary>
    public class KMeansClusteringRes : DataMiningAnalysis.Results
    {
        #region Properties
        /// <summary>
        /// This is the only result flag here that starts true, so a fresh object asks for the means
        /// and distances summary; the other four start false.
        /// </summary>
        private bool m_bSummaryMeansDistances = true;
        /// <summary>
        /// The setter raises the notification even when the new value equals the old one, so
        /// listeners may see repeated events.
        /// </summary>
        public bool SummaryMeansDistances { get { return m_bSummaryMeansDistances; } set { m_bSummaryMeansDistances = value; OnPropertyChanged("SummaryMeansDistances"); } }

        private bool m_bAnalysisOfVariance;
        public bool AnalysisOfVariance { get { return m_bAnalysisOfVariance; } set { m_bAnalysisOfVariance = value; OnPropertyChanged("AnalysisOfVariance"); } }

        private bool m_bGraphOfMeans;
        public bool GraphOfMeans { get { return m_bGraphOfMeans; } set { m_bGraphOfMeans = value; OnPropertyChanged("GraphOfMeans"); } }


        private bool m_bDescriptiveStatisticsCluster;
        public bool DescriptiveStatisticsCluster { get { return m_bDescriptiveStatisticsCluster; } set { m_bDescriptiveStatisticsCluster = value; OnPropertyChanged("DescriptiveStatisticsCluster"); } }

        /// <summary>
        /// Like the flags above, this is independent: setting it does not change any other result
        /// option.
        /// </summary>
        private bool m_bMembersClusterDistances;
        public bool MembersClusterDistances { get { return m_bMembersClusterDistances; } set { m_bMembersClusterDistances = value; OnPropertyChanged("MembersClusterDistances"); } }

        /// <summary>
        /// The overrides below keep inherited result flags that do not apply to k-means out of the
        /// saved XML.
        /// </summary>
        public override bool ShouldSerializeSummary() { return false; }
        /// <summary>
        /// These return false without checking the property's value, so the matching members are
        /// never written. After a reload they keep whatever value construction gave them, not the
        /// value that was in memory when saving.
        /// </summary>
        public override bool ShouldSerializeRiskEstimate() { return false; }
        public override bool ShouldSerializeBargraphOfPredictorImportance() { return false; }
        public override bool ShouldSerializePredictorImportance() { return false; }
        public override bool ShouldSerializeTreeGraphs() { return false; }
        public override bool ShouldSerializeTreeStructures() { return false; }
        public override bool ShouldSerializeStartTree() { return false; }
        public override bool ShouldSerializeEndTree() { return false; }
        public override bool ShouldSerializeAllSamples() { return false; }
        public override bool ShouldSerializePredictedValues() { return false; }
        public override bool ShouldSerializeObservedVsPredicted() { return false; }
        public override bool ShouldSerializeObservedVsResidual() { return false; }
        public override bool ShouldSerializeProbabilityPlotOfResiduals() { return false; }
        public override bool ShouldSerializeHistogramOfResiduals() { return false; }
        public override bool ShouldSerializePredictedVsResidual() { return false; }
        /// <summary>
        /// Code-generation outputs are likewise excluded for this analysis.
        /// </summary>
        public override bool ShouldSerializePMML() { return false; }
        /// <summary>
        /// As with the flags above, turning one of these outputs on still leaves it out of the
        /// saved data.
        /// </summary>
        public override bool ShouldSerializeSVB() { return false; }
        public override bool ShouldSerializeCPP() { return false; }
        public override bool ShouldSerializeCSharp() { return false; }
        public override bool ShouldSerializeJava() { return false; }
        public override bool ShouldSerializeSAS() { return false; }
        public override bool ShouldSerializeSQLCSharp() { return false; }
        public override bool ShouldSerializeTeraData() { return false; }
        public override bool ShouldSerializeUDF() { return false; }
        #endregion
    }
    #endregion
}
