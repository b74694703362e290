/*
 * Holds the training and tree-size settings for a tree node as bindable properties. Each setter
 * stores its value and raises a change notification under the property's own name. A single
 * derived flag enables the random test-data proportion, based on the node that owns these
 * settings.
 */
using AlreRen.STATISTICA.NET.Include.Command;
using STAC = AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.BoostedTree
{
    /// <summary>
    /// Boosted Tree Specification View Model
    /// </summary>
    [ComVisible(false)]
    public class BoostedTreeSpecifications : TreeSpecifications
    {       
        /// <summary>
        /// Defaults: learning rate 0.1, 200 additive terms, test proportion 0.3, subsample 0.5,
        /// seed 1, at most 10 levels and 3 nodes, and at least 1 case in a child node.
        /// </summary>
        private double m_dLearningRate = 0.1;        
        private int m_iNumberofAdditiveTerms = 200;
        private double m_dRandomTestDataProportion = 0.3;
        private double m_dSubsampleProportion = 0.5;
        private int m_iSeed = 1;
        /// <summary>
        /// The field is a double, so the bound property
        /// MinimumNToStop is a double too.
        /// </summary>
        private double m_dMinimumCases = 5;
        private int m_iMiniumInChildNode = 1;
        private int m_iMaximumLevels = 10;
        private int m_iMaximumNodes=3;
        #region BindingProperties
        public double LearningRate
        {
            get
            {
                return m_dLearningRate;
            }
            set
            {
                m_dLearningRate = value;
                OnPropertyChanged("LearningRate");
            }
        }
        public int NumberofAdditiveTerms
        {
            get
            {
                return m_iNumberofAdditiveTerms;
            }
            set
            {
                m_iNumberofAdditiveTerms = value;
                OnPropertyChanged("NumberofAdditiveTerms");
            }
        }        
        /// <summary>
        /// Backed by m_dRandomTestDataProportion even though the property name differs, so both
        /// names refer to the same 0.3 default.
        /// </summary>
        public double AutomaticTestDataProportion
        {
            get
            {
                return m_dRandomTestDataProportion;
            }
            set
            {
                m_dRandomTestDataProportion = value;
                OnPropertyChanged("AutomaticTestDataProportion");
            }
        }
        public double SubsampleProportion
        {
            get
            {
                return m_dSubsampleProportion;
            }
            set
            {
                m_dSubsampleProportion = value;
                OnPropertyChanged("SubsampleProportion");
            }
        }
        public int Seed
        {
            get
            {
                return m_iSeed;
            }
            set
            {
                m_iSeed = value;
                OnPropertyChanged("Seed");
            }
        }
        /// <summary>
        /// Exposes the double field m_dMinimumCases, so a minimum of 5 is stored as 5.0.
        /// </summary>
        public double MinimumNToStop
        {
            get
            {
                return m_dMinimumCases;
            }
            set
            {
                m_dMinimumCases = value;
                OnPropertyChanged("MinimumNToStop");
            }
        }
        public int MinimumChildNodeSizeToStop
        {
            get
            {
                return m_iMiniumInChildNode;
            }
            set
            {
                m_iMiniumInChildNode = value;
                OnPropertyChanged("MinimumChildNodeSizeToStop");
            }
        }
        public int MaximumNumberOfLevelsInTree
        {
            get
            {
                return m_iMaximumLevels;
            }
            set
            {
                m_iMaximumLevels = value;
                OnPropertyChanged("MaximumNumberOfLevelsInTree");
            }
        }
        public int MaximumNumberOfNodes
        {
            get
            {
                return m_iMaximumNodes;
            }
            set
            {
                m_iMaximumNodes = value;
                OnPropertyChanged("MaximumNumberOfNodes");
            }
        }       
        [XmlIgnore]
        public bool EnableRandomTestDataProportion
        {
            get
            {
                // False when there is no owning node or it is not a BoostedTreeClassification;
                // otherwise it reports that node's StatusOff value, read through its
                // TestSampleSpecification type. The null check short-circuits before the casts.
                return ParametersObject != null && ParametersObject is BoostedTreeClassification && ((TestSampleSpecification)ParametersObject).StatusOff;
            }
            set
            {                
                // The assigned value is ignored; setting this only raises the notification so
                // bindings re-read the derived flag.
                OnPropertyChanged("EnableRandomTestDataProportion");
            }
        }        
        #endregion        
    }
}
