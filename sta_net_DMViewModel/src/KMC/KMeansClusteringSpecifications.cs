/*
 * Defines the k-means specification options bound to the UI: whether cases or variables are
 * clustered, the cluster and iteration counts, the missing-data handling and the distance output
 * choice. Each setter raises OnPropertyChanged so bindings refresh. Mutually exclusive options are
 * kept consistent in their setters: turning one on turns its partners off through their own
 * setters, which raise notifications for them too. KMeansClusteringSpecifications only adds a COM
 * identity to KMeansClusteringSpecs.
 */
using Newtonsoft.Json;
using STACluster;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System;

using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using HorizontalAlignment = System.Windows.HorizontalAlignment;
using MessageBox = System.Windows.MessageBox;

namespace AlreRen.DataMinerNodes.ViewModel.KMC
{

    [Guid("c9e2a480-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class KMeansClusteringSpecifications : KMeansClusteringSpecs, IKMeansClusteringSpecifications
    {
        public KMeansClusteringSpecifications()
        {
        }
    }

    #region SpecsClass
    public class KMeansClusteringSpecs : DataMiningAnalysis.Specifications
    {
        // Variables when used from macro or from node will not be the ones selected in the Variables panel, but will
        // be the ones given by the "Cases" combo in the Input parameters panel of the Specifications tab.
        protected override string VariablesInternalUse
        {
            get
            {
                // In macro recording the first variable's macro value is returned wrapped in
                // double quotes; otherwise the stored macro variable string is returned unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }
                else
                {
                    return m_VariablesStringForMacro;
                }
            }
        }

        #region Specifications Tab
        // Groups panel
        private STACluster.CluCaseOrVariable m_ClusterCaseOrVariable { get; set; }
        /// <summary>
        /// Raises only its own notification; ClusterIndex raises its notification separately in its
        /// setter.
        /// </summary>
        public STACluster.CluCaseOrVariable ClusterCaseOrVariable { get { return m_ClusterCaseOrVariable; } set { m_ClusterCaseOrVariable = value; OnPropertyChanged("ClusterCaseOrVariable"); } }

        // NOTE : Extra properties to establish the binding between the radiobuttons in the UI and the enum values on the C# side
        [XmlIgnore]
        public int ClusterIndex
        {
            get
            {
                switch (ClusterCaseOrVariable)
                {
                    case STACluster.CluCaseOrVariable.scCluCases: return 0;
                    case STACluster.CluCaseOrVariable.scCluVariables: return 1;
                    // Any enum value other than cases or variables throws, so the radio binding
                    // supports exactly these two members.
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: ClusterCaseOrVariable = STACluster.CluCaseOrVariable.scCluCases; break;
                    case 1: ClusterCaseOrVariable = STACluster.CluCaseOrVariable.scCluVariables; break;
                    // An index other than 0 or 1 throws before any notification is raised.
                    default: throw new Exception();
                }
                OnPropertyChanged("ClusterIndex");
            }
        }



        // Clustering panel
        private int m_iNumberOfClustersNumUpDown = 2;
        /// <summary>
        /// Defaults are 2 clusters and 10 iterations; neither setter checks a range.
        /// </summary>
        private int m_iNumberOfIterationsNumUpDown = 10;

        /// <summary>
        /// KMeansClustering builds one output variable per cluster from this count, Cluster1 to
        /// ClusterN, and builds none when the count is zero or less.
        /// </summary>
        public int NumberOfClustersNumUpDown { get { return m_iNumberOfClustersNumUpDown; } set { m_iNumberOfClustersNumUpDown = value; OnPropertyChanged("NumberOfClustersNumUpDown"); } }
        public int NumberOfIterationsNumUpDown { get { return m_iNumberOfIterationsNumUpDown; } set { m_iNumberOfIterationsNumUpDown = value; OnPropertyChanged("NumberOfIterationsNumUpDown"); } }

        // MD deletion panel
        private bool m_bMDDeletionCaseWise = true;
        private bool m_bMDDeletionMeanSubsitution;

        /// <summary>
        /// Setting this to true first clears MDDeletionMeanSubsitution through its setter; setting
        /// it to false leaves both options false, since nothing turns the other on.
        /// </summary>
        public bool MDDeletionCaseWise { get { return m_bMDDeletionCaseWise; } set { if (value == true) MDDeletionMeanSubsitution = false; m_bMDDeletionCaseWise = value;
                OnPropertyChanged("MDDeletionCaseWise");
                OnPropertyChanged("MDDeletionMeanSubsitution");
            }
        }
        /// <summary>
        /// Mirror of MDDeletionCaseWise; the nested call always passes false, so the two setters
        /// never recurse into each other more than once.
        /// </summary>
        public bool MDDeletionMeanSubsitution { get { return m_bMDDeletionMeanSubsitution; } set { if (value == true) MDDeletionCaseWise = false; m_bMDDeletionMeanSubsitution = value;
                OnPropertyChanged("MDDeletionMeanSubsitution");
                OnPropertyChanged("MDDeletionCaseWise");
            }
        }

        //--- Advanced panel ---//
        private bool m_bSortDistances = true;
        /// <summary>
        /// SortDistances, ChooseObservations and ChooseFirstN form a group in which SortDistances
        /// starts as true.
        /// </summary>
        private bool m_bChooseObservations { get; set; } // FALSE by default
        /// <summary>
        /// Turning this on clears the other two through their setters; each setter raises
        /// notifications for all three so every radio button refreshes.
        /// </summary>
        public bool ChooseObservations { get { return m_bChooseObservations; } set { if (value == true) { SortDistances = false; ChooseFirstN = false; } m_bChooseObservations = value; OnPropertyChanged("ChooseObservations"); OnPropertyChanged("SortDistances"); OnPropertyChanged("ChooseFirstN"); } }
        public bool SortDistances { get { return m_bSortDistances; } set { if (value == true) { ChooseObservations = false; ChooseFirstN = false; } m_bSortDistances = value; OnPropertyChanged("SortDistances"); OnPropertyChanged("ChooseObservations"); OnPropertyChanged("ChooseFirstN"); } }
        private bool m_bChooseFirstN { get; set; } // FALSE by default
        /// <summary>
        /// Setting any member of the group to false turns no other member on, so all three can end
        /// up false.
        /// </summary>
        public bool ChooseFirstN { get { return m_bChooseFirstN; } set { if (value == true) { ChooseObservations = false; SortDistances = false; } m_bChooseFirstN = value; OnPropertyChanged("ChooseFirstN"); OnPropertyChanged("ChooseObservations"); OnPropertyChanged("SortDistances"); } }

        private bool m_bBatchProcessingAndPrinting;
        public bool BatchProcessingAndPrinting { get { return m_bBatchProcessingAndPrinting; } set { m_bBatchProcessingAndPrinting = value; OnPropertyChanged("BatchProcessingAndPrinting"); } }
        #endregion
    }
    #endregion
}
