/*
 * Holds the settings of a generalized cluster analysis node. These cover the algorithm, iterations
 * and seeds, how initial centers are chosen, cross-validation cluster ranges, and the
 * tree-clustering linkage method. Several sets of booleans act as radio groups: setting one member
 * to true clears the rest, and a shared notifier raises PropertyChanged for every member so bound
 * views refresh together. ClusterList, EnableMinMaxNumOfClusters and EnableGraphOfCostSequence are
 * recomputed on each get from TestSample, ApplyCrossV and the cluster counts. For that reason, the
 * setters of those inputs also raise notifications for the derived names.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis
{
    using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
    using AlreRen.DataMinerNodes.ViewModel.Support;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;

    [ComVisible(false)]
    public class GeneralizedClusterAnalysisSpecs : Specifications
    {
        //private backing fields
        bool m_bkMeanAlgo = true;
        /// <summary>
        /// Only the k-means field above starts true, so the algorithm group begins with exactly one
        /// member selected.
        /// </summary>
        bool m_bEMAlgo = false;
        bool m_bTreeClusteringAlgo = false;
        int m_iNumberclusters = 2;
        int m_iIterations = 50;
        int m_iRandomSeed = 1;
        double m_dMinimumIncrease = 0.001;
        bool m_bMaximizeInitializeDistance = true;
        bool m_bUseStandardizeDistance = true;
        bool m_bCaseWiseDeletion = true;

        //cross validation
        int m_iVValue = 10;  //V-fold Cross Validation
        /// <summary>
        /// Cross-validation defaults: 10 folds, seed 1, a cluster range of 2 to 25, and a 5.0
        /// smallest percentage decrease.
        /// </summary>
        int m_iCrossvalidationRandomSeed = 1;
        int m_iMinimumCluster = 2;
        int m_iMaximumcluster = 25;
        double m_dSmallestPercentageDecrease = 5.0;

        //Tree clustering
        bool m_bUseWard = true;
        /// <summary>
        /// Ward starts true. The other linkage fields, declared further down, start false.
        /// </summary>
        bool m_bUseStandardizeDistances = true;

        //******************************************************************************************
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            // Returning false tells XmlSerializer never to write UsePreviousVariableSelection for
            // this class.
            return false;
        }

        private void NotifyAlgorithmGroup()
        {
            // AlgoName is included because it is derived from the group, and any one setter may
            // have changed the other flags.
            OnPropertyChanged("kMeanAlgo");
            OnPropertyChanged("EMAlgo");
            OnPropertyChanged("TreeClusteringAlgo");
            OnPropertyChanged("AlgoName");
        }

        public bool kMeanAlgo
        {
            get { return m_bkMeanAlgo; }
            set
            {
                // Setting a flag to false selects no other member, so all three can be false;
                // AlgoName then returns null.
                m_bkMeanAlgo = value;
                if (value == true)
                {
                    // Writes the sibling fields directly rather than through their setters, so
                    // there is no cascade. NotifyAlgorithmGroup raises all the needed
                    // notifications afterwards.
                    m_bEMAlgo = false;
                    m_bTreeClusteringAlgo = false;
                }
                NotifyAlgorithmGroup();
            }
        }

        public bool EMAlgo
        {
            get { return m_bEMAlgo; }
            set
            {
                m_bEMAlgo = value;
                if (value == true)
                {
                    m_bkMeanAlgo = false;
                    m_bTreeClusteringAlgo = false;
                }
                NotifyAlgorithmGroup();
            }
        }

        public bool TreeClusteringAlgo
        {
            get
            {
                return m_bTreeClusteringAlgo;
            }
            set
            {
                m_bTreeClusteringAlgo = value;
                if (value == true)
                {
                    m_bkMeanAlgo = false;
                    m_bEMAlgo = false;
                    // Choosing tree clustering also turns off casewise deletion. It clears a
                    // non-empty SecondVariableString, after which GCCategoricalPredictorList
                    // returns null.
                    CaseWiseDeletion  = false;
                    if (!string.IsNullOrEmpty(SecondVariableString))
                    {
                        SecondVariableString = null;
                    }
                }
                NotifyAlgorithmGroup();

            }
        }
        public int Numberclusters
        {
            get { return m_iNumberclusters; }
            set
            {
                m_iNumberclusters = value;
                OnPropertyChanged("Numberclusters");
                // ClusterList is sized from Numberclusters whenever neither the test sample nor
                // cross-validation applies.
                OnPropertyChanged("ClusterList");
            }
        }

        public int Iterations
        {
            get { return m_iIterations; }
            set
            {
                m_iIterations = value;
                OnPropertyChanged("Iterations");
            }
        }

        [XmlIgnore]
        public bool EnableMinMaxNumOfClusters
        {
            get
            {
                // True when the test sample is on. Also true when the test sample is null or off
                // and ApplyCrossV is set. Otherwise false.
                bool bEnable = false;
                if ((TestSample != null && TestSample.StatusOn) ||
                   ((TestSample == null || TestSample.StatusOff) && ApplyCrossV))
                {
                    bEnable = true;
                }
                return bEnable;
            }
        }

        public bool CaseWiseDeletion
        {
            get { return m_bCaseWiseDeletion; }
            set
            {
                m_bCaseWiseDeletion = value;
                OnPropertyChanged("CaseWiseDeletion");
            }
        }

        [XmlIgnore]
        public string AlgoName
        {
            get
            {
                // EM is checked before k-means. Tree clustering, or no selection, yields null.
                if (EMAlgo == true)
                    return "EM";
                else if (kMeanAlgo == true)
                    return "k-Mean";
                else
                    return null;
            }
            set {
                // The value is ignored; the setter only raises a notification.
                OnPropertyChanged("AlgoName");
            }
        }
        string[] m_ClusterList;
        [XmlIgnore]
        public string[] ClusterList
        {
            get
            {
                // Same condition as EnableMinMaxNumOfClusters. Slot 0 is the all-clusters label,
                // then numbers from 1 up to MinimumCluster, or up to Numberclusters outside that
                // mode. For example, Numberclusters 3 gives the label, "1", "2", "3".
                if ((TestSample != null && TestSample.StatusOn) ||
                    ((TestSample == null || TestSample.StatusOff) && ApplyCrossV))
                {
                    m_ClusterList = new string[MinimumCluster + 1];
                    m_ClusterList[0] = Resource.ID_ALLCLUSTERS;
                    for (int i = 1; i <= MinimumCluster; i++)
                    {
                        m_ClusterList[i] = i.ToString();
                    }
                }
                else
                {
                    m_ClusterList = new string[(Numberclusters + 1)];
                    m_ClusterList[0] = Resource.ID_ALLCLUSTERS;
                    for (int i = 1; i <= Numberclusters; i++)
                    {
                        m_ClusterList[i] = i.ToString();
                    }
                }
                return m_ClusterList;
            }
            set
            {
                // The stored array is rebuilt on the next get, so a value set here does not
                // persist.
                m_ClusterList = value;
                OnPropertyChanged("ClusterList");
            }
        }

        string[] m_GCCategoricalPredictorList;
        [XmlIgnore]
        public string[] GCCategoricalPredictorList
        {
            get
            {
                if(SecondVariableString != null)
                {
                    // Slot 0 holds the all-variables label. Slots 1 to SecondVariablesCount take
                    // parsed names in order, so the count must not exceed the parsed array's
                    // length. If InputDescriptor is null or parsing yields nothing, those slots
                    // stay null.
                    int nGCCategoricalPredictors = SecondVariablesCount;
                    m_GCCategoricalPredictorList = new string[nGCCategoricalPredictors + 1];
                    m_GCCategoricalPredictorList[0] = Resource.ID_ALLVARIABLES;
                    string[] GCCategoricalVariablesArray = (InputDescriptor == null) ? null : InputDescriptor.VariablesStringToArray(SecondVariableString);
                    if (GCCategoricalVariablesArray != null && GCCategoricalVariablesArray.Length > 0)
                    {
                        for (int i = 1; i <= nGCCategoricalPredictors; i++)
                        {
                            m_GCCategoricalPredictorList[i] = GCCategoricalVariablesArray[i - 1];
                        }
                    }
                    return m_GCCategoricalPredictorList;
                }
                return null;
            }
            set
            {
                m_GCCategoricalPredictorList = value;
                OnPropertyChanged("GCCategoricalPredictorList");
            }
        }

        string[] m_GCContinuousPredictorList;
        [XmlIgnore]
        public string[] GCContinuousPredictorList
        {
            get
            {
                // Unlike the categorical list, the parsed array is indexed without a check, so
                // InputDescriptor must be set whenever ThirdVariablesCount is above zero.
                if (ThirdVariableString != null)
                {
                    int nGCContinuousPredictors = ThirdVariablesCount;
                    m_GCContinuousPredictorList = new string[nGCContinuousPredictors + 1];
                    m_GCContinuousPredictorList[0] = Resource.ID_ALLVARIABLES;
                    string[] GCContinuousVariablesArray = (InputDescriptor == null) ? null : InputDescriptor.VariablesStringToArray(ThirdVariableString);
                    for (int i = 1; i <= nGCContinuousPredictors; i++)
                    {
                        m_GCContinuousPredictorList[i] = GCContinuousVariablesArray[i - 1];
                    }
                    return m_GCContinuousPredictorList;
                }
                return null;
            }
            set
            {
                m_GCContinuousPredictorList = value;
                OnPropertyChanged("GCContinuousPredictorList");
            }
        }

        public double MinimumIncrease
        {
            get { return m_dMinimumIncrease; }
            set
            {
                m_dMinimumIncrease = value;
                OnPropertyChanged("MinimumIncrease");
            }
        }

        public int RandomSeed
        {
            get { return m_iRandomSeed; }
            set
            {
                m_iRandomSeed = value;
                OnPropertyChanged("RandomSeed");
            }
        }

        //********************************************************************
        //MaximizeInitializeDistance, RandomObservation, FirstObservation
        private void NotifyInitialClusterCenterGroup()
        {
            // Notifies all three initial-center options together.
            OnPropertyChanged("MaximizeInitializeDistance");
            OnPropertyChanged("RandomObservation");
            OnPropertyChanged("FirstObservation");
        }
        public bool MaximizeInitializeDistance
        {
            get { return m_bMaximizeInitializeDistance; }
            set
            {
                m_bMaximizeInitializeDistance = value;
                if (value == true)
                {
                    // This group goes through the public setters. Clearing a sibling passes false,
                    // which does not cascade back; it only raises the group notifications again
                    // before the final call below.
                    RandomObservation = false;
                    FirstObservation = false;
                }

                NotifyInitialClusterCenterGroup();
            }
        }

        /// <summary>
        /// These two start false, so maximizing the initial distance is the starting choice.
        /// </summary>
        bool m_bRandomObservation = false;
        public bool RandomObservation
        {
            get { return m_bRandomObservation; }
            set
            {
                m_bRandomObservation = value;
                if (value == true)
                {
                    MaximizeInitializeDistance = false;
                    FirstObservation = false;
                }
                NotifyInitialClusterCenterGroup();
            }
        }

        bool m_bFirstObservation = false;
        public bool FirstObservation
        {
            get { return m_bFirstObservation; }
            set
            {
                m_bFirstObservation = value;
                if (value == true)
                {
                    RandomObservation = false;
                    MaximizeInitializeDistance = false;
                }
                NotifyInitialClusterCenterGroup();
            }
        }
        public bool UseStandardizeDistance
        {
            get { return m_bUseStandardizeDistance; }
            set
            {
                m_bUseStandardizeDistance = value;
                OnPropertyChanged("UseStandardizeDistance");
            }
        }
        int m_iDistanceMeasureIndex = 0;
        public int DistanceMeasureIndex
        {
            get { return m_iDistanceMeasureIndex; }
            set
            {
                m_iDistanceMeasureIndex = value;
                OnPropertyChanged("DistanceMeasureIndex");
            }
        }

        #region TestSample
        /// <summary>
        /// Persisted under the element name "CrossValidation". Replacing it changes every derived
        /// value notified below.
        /// </summary>
        [XmlElement("CrossValidation")]
        public override TestSampleSpecification TestSample
        {
            get
            {
                return base.TestSample;
            }
            set
            {
                base.TestSample = value;
                OnPropertyChanged("TestSample");
                OnPropertyChanged("EnableMinMaxNumOfClusters");
                OnPropertyChanged("ClusterList");
                OnPropertyChanged("EnableGraphOfCostSequence");
            }
        }

        bool m_bApplyCrossV = false;
        public bool ApplyCrossV
        {
            get
            {
                return m_bApplyCrossV;
            }
            set
            {
                // Raises the same set of notifications as the TestSample setter, because both
                // inputs feed the same derived values.
                m_bApplyCrossV = value;
                OnPropertyChanged("ApplyCrossV");
                OnPropertyChanged("EnableMinMaxNumOfClusters");
                OnPropertyChanged("ClusterList");
                OnPropertyChanged("EnableGraphOfCostSequence");
            }
        }

        #region V-fold Cross Validation
        
        /// <summary>
        /// Stored without range checks; no validation happens here.
        /// </summary>
        public int VValue
        {
            get { return m_iVValue; }
            set
            {
                m_iVValue = value;
                OnPropertyChanged("VValue");
            }
        }
        
        public int CrossvalidationRandomSeed
        {
            get { return m_iCrossvalidationRandomSeed; }
            set
            {
                m_iCrossvalidationRandomSeed = value;
                OnPropertyChanged("CrossvalidationRandomSeed");
            }
        }

        public int MinimumCluster
        {
            get { return m_iMinimumCluster; }
            set
            {
                // MinimumCluster sizes ClusterList in the test-sample or cross-validation mode and
                // bounds the cost-sequence graph, so both are notified.
                m_iMinimumCluster = value;
                OnPropertyChanged("MinimumCluster");
                OnPropertyChanged("ClusterList");
                OnPropertyChanged("EnableGraphOfCostSequence");
            }
        }

        public int Maximumcluster
        {
            get { return m_iMaximumcluster; }
            set
            {
                // Maximumcluster only affects EnableGraphOfCostSequence; ClusterList does not read
                // it.
                m_iMaximumcluster = value;
                OnPropertyChanged("Maximumcluster");
                OnPropertyChanged("EnableGraphOfCostSequence");
            }
        }

        public double SmallestPercentageDecrease
        {
            get { return m_dSmallestPercentageDecrease; }
            set
            {
                m_dSmallestPercentageDecrease = value;
                OnPropertyChanged("SmallestPercentageDecrease");
            }
        }
        #endregion
        #endregion
        private void NotifyTreeClusteringMethodGroup()
        {
            // Notifies all five linkage options together.
            OnPropertyChanged("UseWard");
            OnPropertyChanged("UseSingleLinkage");
            OnPropertyChanged("UseCompleteLinkage");
            OnPropertyChanged("UseCentroid");
            OnPropertyChanged("UseMedian");
        }
        public bool UseWard
        {
            get { return m_bUseWard; }
            set
            {
                // Writes the sibling fields directly, as the algorithm group does, so selecting
                // one method raises a single round of notifications.
                m_bUseWard = value;
                if (value == true)
                {
                    m_bUseSingleLinkage = false;
                    m_bUseCompleteLinkage = false;
                    m_bUseCentroid = false;
                    m_bUseMedian = false;
                }
                NotifyTreeClusteringMethodGroup();
            }
        }

        bool m_bUseSingleLinkage = false;
        public bool UseSingleLinkage
        {
            get { return m_bUseSingleLinkage; }
            set
            {
                m_bUseSingleLinkage = value;
                if (value == true)
                {
                    m_bUseWard = false;
                    m_bUseCompleteLinkage = false;
                    m_bUseCentroid = false;
                    m_bUseMedian = false;
                }
                NotifyTreeClusteringMethodGroup();
            }
        }

        bool m_bUseCompleteLinkage = false;
        public bool UseCompleteLinkage
        {
            get { return m_bUseCompleteLinkage; }
            set
            {
                m_bUseCompleteLinkage = value;
                if (value == true)
                {
                    m_bUseWard = false;
                    m_bUseSingleLinkage = false;
                    m_bUseCentroid = false;
                    m_bUseMedian = false;
                }
                NotifyTreeClusteringMethodGroup();
            }
        }

        bool m_bUseCentroid = false;
        public bool UseCentroid
        {
            get { return m_bUseCentroid; }
            set
            {
                m_bUseCentroid = value;
                if (value == true)
                {
                    m_bUseWard = false;
                    m_bUseSingleLinkage = false;
                    m_bUseCompleteLinkage = false;
                    m_bUseMedian = false;
                }
                NotifyTreeClusteringMethodGroup();
            }
        }

        bool m_bUseMedian = false;
        public bool UseMedian
        {
            get { return m_bUseMedian; }
            set
            {
                m_bUseMedian = value;
                if (value == true)
                {
                    m_bUseWard = false;
                    m_bUseSingleLinkage = false;
                    m_bUseCompleteLinkage = false;
                    m_bUseCentroid = false;
                }
                NotifyTreeClusteringMethodGroup();
            }
        }
        /// <summary>
        /// Has its own backing field and notification, separate from UseStandardizeDistance.
        /// </summary>
        public bool UseStandardizeDistances
        {
            get { return m_bUseStandardizeDistances; }
            set
            {
                m_bUseStandardizeDistances = value;
                OnPropertyChanged("UseStandardizeDistances");
            }
        }
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            // The base is wired first, then the passed object is kept in ParametersObject.
            ParametersObject = pMainParametersObject;
        }
        [XmlIgnore]
        public bool EnableGraphOfCostSequence
        {
            get
            { 
                // Requires the test sample to be on or cross-validation to be applied, and
                // MinimumCluster below Maximumcluster. Unlike ClusterList, ApplyCrossV counts even
                // while a test sample is on. For example, with cross-validation applied, 2 and 25
                // give true, while 5 and 5 give false.
                return (((TestSample != null && TestSample.StatusOn) || ApplyCrossV) && (MinimumCluster < Maximumcluster));
            }
        }
    }
}
