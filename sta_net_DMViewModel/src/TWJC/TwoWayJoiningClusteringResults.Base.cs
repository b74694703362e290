
/*
 * Defines the two-way joining clustering result options and an empty COM interface for them. The
 * summary graph option starts on, and the descriptive statistics for cases and for variables and
 * the reordered data matrix start off; each setter raises OnPropertyChanged. The class reuses the
 * shared Results base, and its ShouldSerialize overrides keep the inherited options that this
 * analysis does not offer out of the saved XML.
 */
using Newtonsoft.Json;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Runtime.InteropServices;
namespace AlreRen.DataMinerNodes.ViewModel.TWJC
{
    /// <summary>
    /// Empty IUnknown-based COM interface that gives the results class a fixed interface identity.
    /// </summary>
    [Guid("c9e2a488-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface ITwoWayJoiningClusteringResults
    {
    }

    #region ResultsClass
    public class TwoWayJoiningClusteringRes : DataMiningAnalysis.Results
    {
        #region Properties
        /// <summary>
        /// The only result option enabled by default; the other three start as false.
        /// </summary>
        private bool m_bSummaryTwoWayJoiningGraph = true;
        public bool SummaryTwoWayJoiningGraph { get { return m_bSummaryTwoWayJoiningGraph; } set { m_bSummaryTwoWayJoiningGraph = value; OnPropertyChanged("SummaryTwoWayJoiningGraph"); } }

        private bool m_bDescriptiveStatisticsCases;
        public bool DescriptiveStatisticsCases { get { return m_bDescriptiveStatisticsCases; } set { m_bDescriptiveStatisticsCases = value; OnPropertyChanged("DescriptiveStatisticsCases"); } }

        private bool m_bDescriptiveStatisticsVariables;
        public bool DescriptiveStatisticsVariables { get { return m_bDescriptiveStatisticsVariables; } set { m_bDescriptiveStatisticsVariables = value; OnPropertyChanged("DescriptiveStatisticsVariables"); } }

        private bool m_bReorderedDataMatrix;
        public bool ReorderedDataMatrix { get { return m_bReorderedDataMatrix; } set { m_bReorderedDataMatrix = value; OnPropertyChanged("ReorderedDataMatrix"); } }

        /// <summary>
        /// Each override returns false, so XML serialization skips the matching inherited Results
        /// member whatever its value, from Summary through UDF.
        /// </summary>
        public override bool ShouldSerializeSummary() { return false; }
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
        public override bool ShouldSerializePMML() { return false; }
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
