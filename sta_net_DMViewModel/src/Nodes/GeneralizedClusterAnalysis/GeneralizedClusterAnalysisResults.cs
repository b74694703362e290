/*
 * Holds the dialog's result and output options as bindable properties, and each setter raises a
 * change notification under the property's name. The inherited ShouldSerialize hooks are
 * overridden so that the listed base output members are left out of saved XML; of these, only PMML
 * 4.2 returns true. Three sample flags form a group in which turning one on turns the other two
 * off. Two commands, created in WireCommands, send an argument and the main
 * GeneralizedClusterAnalysis node to the model's selection calls. They do nothing until
 * WireCommands has stored that node.
 */
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis
{

    public class GeneralizedClusterAnalysisResults : Results
    {
        /// <summary>
        /// XmlSerializer calls a ShouldSerializeX method before writing member X, and false leaves
        /// that inherited member, if present, out of the XML. This hook and the ones that follow
        /// drop the risk, tree and predictor-importance output.
        /// </summary>
        public override bool ShouldSerializeRiskEstimate()
        {
            return false;
        }
        public override bool ShouldSerializeBargraphOfPredictorImportance()
        {
            return false;
        }
        public override bool ShouldSerializePredictorImportance()
        {
            return false;
        }
        public override bool ShouldSerializeTreeGraphs()
        {
            return false;
        }
        public override bool ShouldSerializeTreeStructures()
        {
            return false;
        }
        public override bool ShouldSerializeStartTree()
        {
            return false;
        }
        public override bool ShouldSerializeEndTree()
        {
            return false;
        }

        /// <summary>
        /// The inherited sample-selection members are not written either; this class's own
        /// AnalysisSample, TestSet and AnalysisAndTest flags are the ones that get saved.
        /// </summary>
        public override bool ShouldSerializeAnalysisDataSet()
        {
            return false;
        }
        public override bool ShouldSerializeAllSamples()
        {
            return false;
        }
        public override bool ShouldSerializeTestDataSet()
        {
            return false;
        }
        public override bool ShouldSerializePredictionDataSet()
        {
            return false;
        }

        /// <summary>
        /// The prediction and residual plot members are also left out of the XML.
        /// </summary>
        public override bool ShouldSerializePredictedValues()
        {
            return false;
        }
        public override bool ShouldSerializePredictedVsResidual()
        {
            return false;
        }
        public override bool ShouldSerializeObservedVsPredicted()
        {
            return false;
        }
        public override bool ShouldSerializeObservedVsResidual()
        {
            return false;
        }
        public override bool ShouldSerializeProbabilityPlotOfResiduals()
        {
            return false;
        }
        public override bool ShouldSerializeHistogramOfResiduals()
        {
            return false;
        }

        /// <summary>
        /// None of these six code-generation formats is written.
        /// </summary>
        public override bool ShouldSerializeCSharp()
        {
            return false;
        }
        public override bool ShouldSerializeJava()
        {
            return false;
        }
        public override bool ShouldSerializeSAS()
        {
            return false;
        }
        public override bool ShouldSerializeSQLCSharp()
        {
            return false;
        }
        public override bool ShouldSerializeTeraData()
        {
            return false;
        }
        public override bool ShouldSerializeUDF()
        {
            return false;
        }

        /// <summary>
        /// The one hook in this class that returns true, so the PMML 4.2 member is written.
        /// </summary>
        public override bool ShouldSerializePMML4_2()
        {
            return true;
        }
        [XmlIgnore]
        public override Visibility PMML4_2IsVisible
        {
            // Always reports Visible.
            get
            {
                return System.Windows.Visibility.Visible;
            }
            // Stores nothing and only raises the notification, so bound controls read Visible
            // again whatever value was assigned.
            set
            {
                OnPropertyChanged("PMML4_2IsVisible");
            }
        }

        //-------------------- Analysis Data set
        private bool m_bAnalysisSample = true;
        /// <summary>
        /// Together with m_bAnalysisSample, which defaults to true, the group starts with the
        /// analysis sample selected and the other two off.
        /// </summary>
        private bool m_bTestSet = false;
        private bool m_bAnalysisAndTest = false;
        /// <summary>
        /// Notifies all three flags because each setter below writes the other two fields directly,
        /// bypassing their setters and their notifications.
        /// </summary>
        private void NotifySampleGroup()
        {
            OnPropertyChanged("AnalysisSample");
            OnPropertyChanged("TestSet");
            OnPropertyChanged("AnalysisAndTest");
        }
        public bool AnalysisSample
        {
            get
            {
                return m_bAnalysisSample;
            }
            set
            {
                m_bAnalysisSample = value;
                // Setting true clears TestSet and AnalysisAndTest. Setting false clears only this
                // flag, so all three can end up false. Example: from the defaults, TestSet = true
                // leaves AnalysisSample and AnalysisAndTest false.
                if (value)
                {
                    m_bTestSet = false;
                    m_bAnalysisAndTest = false;
                }
                NotifySampleGroup();
            }
        }
        public bool TestSet
        {
            get
            {
                return m_bTestSet;
            }
            set
            {
                m_bTestSet = value;
                // Same exclusive rule: true clears AnalysisSample and AnalysisAndTest, and false
                // touches nothing else.
                if (value)
                {
                    m_bAnalysisSample = false;
                    m_bAnalysisAndTest = false;
                }
                NotifySampleGroup();
            }
        }
        public bool AnalysisAndTest
        {
            get
            {
                return m_bAnalysisAndTest;
            }
            set
            {
                m_bAnalysisAndTest = value;
                // Same exclusive rule again: true clears the other two flags.
                if (value)
                {
                    m_bAnalysisSample = false;
                    m_bTestSet = false;
                }
                NotifySampleGroup();
            }
        }

        private bool m_bPriorProbabilities = false;
        /// <summary>
        /// Unlike the sample group, this flag and the plain flags after it are independent: each
        /// setter stores its value and announces only its own name.
        /// </summary>
        public bool PriorProbabilities
        {
            get
            {
                return m_bPriorProbabilities;
            }
            set
            {
                m_bPriorProbabilities = value;
                OnPropertyChanged("PriorProbabilities");
            }
        }

        private bool m_bClassificationPriorProbailities = false;
        public bool ClassificationPriorProbailities
        {
            get
            {
                return m_bClassificationPriorProbailities;
            }
            set
            {
                m_bClassificationPriorProbailities = value;
                OnPropertyChanged("ClassificationPriorProbailities");
            }
        }

        private bool m_bGraphOfContinuousvariable = false;
        public bool GraphOfContinuousvariable
        {
            get
            {
                return m_bGraphOfContinuousvariable;
            }
            set
            {
                m_bGraphOfContinuousvariable = value;
                OnPropertyChanged("GraphOfContinuousvariable");
            }
        }

        private bool m_bGraphOfcostSequence = false;
        public bool GraphOfcostSequence
        {
            get
            {
                return m_bGraphOfcostSequence;
            }
            set
            {
                m_bGraphOfcostSequence = value;
                OnPropertyChanged("GraphOfcostSequence");
            }
        }

        private bool m_bMemberAndProbabilities = false;
        public bool MemberAndProbabilities
        {
            get
            {
                return m_bMemberAndProbabilities;
            }
            set
            {
                m_bMemberAndProbabilities = value;
                OnPropertyChanged("MemberAndProbabilities");
            }
        }

        private bool m_bMemberAndDistances = false;
        public bool MemberAndDistances
        {
            get
            {
                return m_bMemberAndDistances;
            }
            set
            {
                m_bMemberAndDistances = value;
                OnPropertyChanged("MemberAndDistances");
            }
        }

        private bool m_bClusterMean = false;
        public bool ClusterMean
        {
            get
            {
                return m_bClusterMean;
            }
            set
            {
                m_bClusterMean = value;
                OnPropertyChanged("ClusterMean");
            }
        }

        private bool m_bClusterDistance = false;
        public bool ClusterDistance
        {
            get
            {
                return m_bClusterDistance;
            }
            set
            {
                m_bClusterDistance = value;
                OnPropertyChanged("ClusterDistance");
            }
        }

        private bool m_bUseSort = false;
        public bool UseSort
        {
            get
            {
                return m_bUseSort;
            }
            set
            {
                m_bUseSort = value;
                OnPropertyChanged("UseSort");
            }
        }


        /// <summary>
        /// Only the index is saved. ClusterNumberItem is XmlIgnore, so after loading from XML the
        /// item is back to its initial boxed 0 while ClusterNumberIndex keeps the saved value.
        /// </summary>
        private object m_oClusterNumberItem = 0;
        private int m_iClusterNumberIndex = 0;
        [XmlIgnore]
        public object ClusterNumberItem
        {
            get
            {
                return m_oClusterNumberItem;
            }
            set
            {
                m_oClusterNumberItem = value;
                OnPropertyChanged("ClusterNumberItem");
            }
        }
        public int ClusterNumberIndex
        {
            get
            {
                return m_iClusterNumberIndex;
            }
            set
            {
                m_iClusterNumberIndex = value;
                OnPropertyChanged("ClusterNumberIndex");
            }
        }

        private bool m_bClassifications = false;
        public bool Classifications
        {
            get
            {
                return m_bClassifications;
            }
            set
            {
                m_bClassifications = value;
                OnPropertyChanged("Classifications");
            }
        }

        /// <summary>
        /// Starts null, which Validate in the main node treats the same as an empty string.
        /// </summary>
        private string m_sResultsVariables = null;
        public string ResultsVariables
        {
            get
            {
                return m_sResultsVariables;
            }
            set
            {
                m_sResultsVariables = value;
                OnPropertyChanged("ResultsVariables");
            }
        }

        /// <summary>
        /// Defaults to 3 and is stored as given, with no range check.
        /// </summary>
        private int m_iNumberOfClusters = 3;
        public int NumberOfClusters
        {
            get
            {
                return m_iNumberOfClusters;
            }
            set
            {
                m_iNumberOfClusters = value;
                OnPropertyChanged("NumberOfClusters");
            }
        }

        private bool m_bClustersByBrushing = false;

        public bool ClustersByBrushing
        {
            get
            {
                return m_bClustersByBrushing;
            }
            set
            {
                m_bClustersByBrushing = value;
                OnPropertyChanged("ClustersByBrushing");
            }
        }

        private bool m_bScaleTreeToDlinkDmax100 = false;

        public bool ScaleTreeToDlinkDmax100
        {
            get
            {
                return m_bScaleTreeToDlinkDmax100;
            }
            set
            {
                m_bScaleTreeToDlinkDmax100 = value;
                OnPropertyChanged("ScaleTreeToDlinkDmax100");
            }
        }

        private bool m_bHorizontalHierarchicalTreePlot = false;
        public bool HorizontalHierarchicalTreePlot
        {
            get
            {
                return m_bHorizontalHierarchicalTreePlot;
            }
            set
            {
                m_bHorizontalHierarchicalTreePlot = value;
                OnPropertyChanged("HorizontalHierarchicalTreePlot");
            }
        }

        private bool m_bHeatMap = false;
        public bool HeatMap
        {
            get
            {
                return m_bHeatMap;
            }
            set
            {
                m_bHeatMap = value;
                OnPropertyChanged("HeatMap");
            }
        }

        private bool m_bHeatMapWithTree = false;
        public bool HeatMapWithTree
        {
            get
            {
                return m_bHeatMapWithTree;
            }
            set
            {
                m_bHeatMapWithTree = value;
                OnPropertyChanged("HeatMapWithTree");
            }
        }

        private bool m_bSpreadsheetOfImportanceOfPredictors = false;
        public bool SpreadsheetOfImportanceOfPredictors
        {
            get
            {
                return m_bSpreadsheetOfImportanceOfPredictors;
            }
            set
            {
                m_bSpreadsheetOfImportanceOfPredictors = value;
                OnPropertyChanged("SpreadsheetOfImportanceOfPredictors");
            }
        }

        private bool m_bGraphOfImportanceOfPredictors = false;
        public bool GraphOfImportanceOfPredictors
        {
            get
            {
                return m_bGraphOfImportanceOfPredictors;
            }
            set
            {
                m_bGraphOfImportanceOfPredictors = value;
                OnPropertyChanged("GraphOfImportanceOfPredictors");
            }
        }

        [XmlIgnore]
        public RelayCommand SelectResultsVariablesCmd { get; private set; }
        /// <summary>
        /// Both casts use as. If ParametersObject is not a GeneralizedClusterAnalysis, for example
        /// before WireCommands, or ModelInterface does not implement
        /// IGeneralizedClusterAnalysisModel, the call does nothing. Otherwise the command argument
        /// goes to the model unchanged, with event args wrapping the main node.
        /// </summary>
        public void SelectResultsVariables(Object val)
        {
            GeneralizedClusterAnalysis GeneralizedClusterAnalysis_Result = ParametersObject as GeneralizedClusterAnalysis;
            IGeneralizedClusterAnalysisModel model = ModelInterface as IGeneralizedClusterAnalysisModel;
            if (GeneralizedClusterAnalysis_Result != null && model != null)
            {
                model.Parameters_SelectResultsVariables(
                    val,
                    new ViewModelEventArgs(GeneralizedClusterAnalysis_Result)
                );
            }
        }

        private int m_iCategoricalVariablesIndex = 0;
        public int CategoricalVariablesIndex
        {
            // A negative value is clamped when read, not when written. Example: after the setter
            // stores -1, the getter writes 0 back to the field and returns 0 without raising a
            // notification. A large value is returned as stored.
            get
            {
                // set to 0 by default
                if (m_iCategoricalVariablesIndex < 0)
                    m_iCategoricalVariablesIndex = 0;

                return m_iCategoricalVariablesIndex;
            }
            set
            {
                m_iCategoricalVariablesIndex = value;
                OnPropertyChanged("CategoricalVariablesIndex");
            }
        }

        private int m_iContinuousVariablesIndex = 0;
        public int ContinuousVariablesIndex
        {
            // Same read-time clamp as CategoricalVariablesIndex: a stored -5 is read, and kept, as
            // 0.
            get
            {
                // set to 0 by default
                if (m_iContinuousVariablesIndex < 0)
                    m_iContinuousVariablesIndex = 0;

                return m_iContinuousVariablesIndex;
            }
            set
            {
                m_iContinuousVariablesIndex = value;
                OnPropertyChanged("ContinuousVariablesIndex");
            }
        }

        /// <summary>
        /// The frequency, chi-square, descriptive, variance and distribution flags that follow all
        /// start false and do not affect one another.
        /// </summary>
        private bool m_bFrequencyTable = false;
        public bool FrequencyTable
        {
            get
            {
                return m_bFrequencyTable;
            }
            set
            {
                m_bFrequencyTable = value;
                OnPropertyChanged("FrequencyTable");
            }
        }

        private bool m_bGraphOfFrequency = false;
        public bool GraphOfFrequency
        {
            get
            {
                return m_bGraphOfFrequency;
            }
            set
            {
                m_bGraphOfFrequency = value;
                OnPropertyChanged("GraphOfFrequency");
            }
        }

        private bool m_bChiSquareTest = false;
        public bool ChiSquareTest
        {
            get
            {
                return m_bChiSquareTest;
            }
            set
            {
                m_bChiSquareTest = value;
                OnPropertyChanged("ChiSquareTest");
            }
        }

        private bool m_bDescriptiveStatistics = false;
        public bool DescriptiveStatistics
        {
            get
            {
                return m_bDescriptiveStatistics;
            }
            set
            {
                m_bDescriptiveStatistics = value;
                OnPropertyChanged("DescriptiveStatistics");
            }
        }

        private bool m_bAnalysisOfVariance = false;
        public bool AnalysisOfVariance
        {
            get
            {
                return m_bAnalysisOfVariance;
            }
            set
            {
                m_bAnalysisOfVariance = value;
                OnPropertyChanged("AnalysisOfVariance");
            }
        }

        private bool m_bGraphOfDestribution = false;
        public bool GraphOfDestribution
        {
            get
            {
                return m_bGraphOfDestribution;
            }
            set
            {
                m_bGraphOfDestribution = value;
                OnPropertyChanged("GraphOfDestribution");
            }
        }

        private int m_iToClusters = 3;
        /// <summary>
        /// Paired with FromClusters, with defaults 3 and 2. Each setter stores its value as given,
        /// and neither compares it with the other.
        /// </summary>
        public int ToClusters
        {
            get
            {
                return m_iToClusters;
            }
            set
            {
                m_iToClusters = value;
                OnPropertyChanged("ToClusters");
            }
        }

        private int m_iFromClusters = 2;
        public int FromClusters
        {
            get
            {
                return m_iFromClusters;
            }
            set
            {
                m_iFromClusters = value;
                OnPropertyChanged("FromClusters");
            }
        }

        private bool m_bClusterQuality = false;
        public bool ClusterQuality
        {
            get
            {
                return m_bClusterQuality;
            }
            set
            {
                m_bClusterQuality = value;
                OnPropertyChanged("ClusterQuality");
            }
        }

        /// <summary>
        /// The only quality-statistic flag that starts true; PseudoF and Silhouette start false.
        /// </summary>
        private bool m_bCCC = true;
        public bool CCC
        {
            get
            {
                return m_bCCC;
            }
            set
            {
                m_bCCC = value;
                OnPropertyChanged("CCC");
            }
        }

        private bool m_bPseudoF = false;
        public bool PseudoF
        {
            get
            {
                return m_bPseudoF;
            }
            set
            {
                m_bPseudoF = value;
                OnPropertyChanged("PseudoF");
            }
        }

        private bool m_bSilhouette = false;
        public bool Silhouette
        {
            get
            {
                return m_bSilhouette;
            }
            set
            {
                m_bSilhouette = value;
                OnPropertyChanged("Silhouette");
            }
        }

        /// <summary>
        /// Both amalgamation flags start false and are saved like the other plain flags.
        /// </summary>
        private bool m_bPlotOfAmalgamationSchedule = false;
        public bool PlotOfAmalgamationSchedule
        {
            get
            {
                return m_bPlotOfAmalgamationSchedule;
            }
            set
            {
                m_bPlotOfAmalgamationSchedule = value;
                OnPropertyChanged("PlotOfAmalgamationSchedule");
            }
        }

        private bool m_bAmalgamationSchedule = false;
        public bool AmalgamationSchedule
        {
            get
            {
                return m_bAmalgamationSchedule;
            }
            set
            {
                m_bAmalgamationSchedule = value;
                OnPropertyChanged("AmalgamationSchedule");
            }
        }

        [XmlIgnore]
        public RelayCommand SelectClusterQualityStatisticsCmd { get; private set; }
        /// <summary>
        /// Uses the same guard as SelectResultsVariables and forwards to the model's
        /// quality-statistics call only when both casts succeed.
        /// </summary>
        public void SelectClusterQualityStatistics(Object val)
        {
            GeneralizedClusterAnalysis GeneralizedClusterAnalysis_Result = ParametersObject as GeneralizedClusterAnalysis;
            IGeneralizedClusterAnalysisModel model = ModelInterface as IGeneralizedClusterAnalysisModel;
            if (GeneralizedClusterAnalysis_Result != null && model != null)
            {
                model.Parameters_SelectClusterQualityStatistics(
                    val,
                    new ViewModelEventArgs(GeneralizedClusterAnalysis_Result)
                );
            }
        }
        /// <summary>
        /// Base wiring runs first, then the main node is stored before the commands are created.
        /// The handlers read ParametersObject each time they run, so a later call with another node
        /// retargets them. Each call also replaces both commands with new instances.
        /// </summary>
        public override void WireCommands(Object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;

            SelectResultsVariablesCmd = new RelayCommand(SelectResultsVariables);
            SelectClusterQualityStatisticsCmd = new RelayCommand(SelectClusterQualityStatistics);


        }
    }
}
