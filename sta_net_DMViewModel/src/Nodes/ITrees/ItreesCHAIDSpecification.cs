/*
 * Holds the CHAID tree settings as observable properties for binding and XML storage. Each
 * property keeps its value in a private field and raises a change notification under its own name,
 * with no range checks, so any int, double or bool is accepted as given. The ShouldSerialize
 * overrides keep the inherited prior settings out of this tree's XML.
 */
using System;
using System.CodeDom.Compiler;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
    public class ItreesCHAIDSpecification : TreeSpecifications
    {
        #region  MemberData

        [XmlIgnore]
        public RelayCommand GetPredictorInterval { get; private set; }

        /// <summary>
        /// Stored as a double, so MinimumNToStop takes and
        /// returns fractional values.
        /// </summary>
        private double m_dMinimumCases = 5;    // For minimum number of data points in a node
        /// <summary>
        /// These field defaults are what a new object holds until a setter changes them.
        /// </summary>
        private int m_iMiniumInChildNode = 5;    // For minimum number of data points in child node
        private int m_iMaximumLevels = 10;    // For maximum number of levels in the tree
        private int m_iMaximumNodes = 1000; // For maximum number of nodes in the tree
        private double m_dProbforSpiltting = 0.05; // Probabilty level for splitting a node
        private double m_dProbformerging = 0.05; // Probabilty level for merging categories
        private bool m_bVFoldCrossValidation = false; // Boolean for v-fold cross validation
        private bool m_bSplittingmergedcategories = false; // Boolean for splitting the merged levels
        private int m_iSeed = 1;    // Value for seed to generate random number
        private int m_iVvalue = 10;   // Value for number of sub sets 
        private bool m_bBonferroniadjustment = true;   // Boolean for Bonferroni adjustment
        private bool m_bAutomaticContPredictorSelection = true;   // Boolean for automatic selection of interval for continuous predictors
        private bool m_bAlwaysSelectSplitBasedOnMinimumP = false;

        #endregion  MemberData

        #region Properties

        /// <summary>
        /// The seed and the v value are stored independently of UseVFoldCrossValidation, so they
        /// keep their values while it is false.
        /// </summary>
        public int SeedForVFoldCrossValidation
        {
            get
            {
                return m_iSeed;
            }
            set
            {
                // Notification is raised on every set, even when the new value equals the old one;
                // the other setters behave the same way.
                m_iSeed = value;
                OnPropertyChanged( "SeedForVFoldCrossValidation" );
            }
        }

        public bool UseVFoldCrossValidation
        {
            get
            {
                return m_bVFoldCrossValidation;
            }
            set
            {
                m_bVFoldCrossValidation = value;
                OnPropertyChanged( "UseVFoldCrossValidation" );
            }
        }

        /// <summary>
        /// No check ties this to the number of cases; a value of 0 or 1 is stored like any other.
        /// </summary>
        public int VValueForVFoldCrossValidation

        {
            get
            {
                return m_iVvalue;
            }
            set
            {
                m_iVvalue = value;
                OnPropertyChanged( "VValueForVFoldCrossValidation" );
            }
        }

        public double MinimumNToStop
        {
            get
            {
                return m_dMinimumCases;
            }
            set
            {
                m_dMinimumCases = value;
                OnPropertyChanged( "MinimumNToStop" );
            }
        }

        /// <summary>
        /// Not compared with MinimumNToStop, so a child minimum larger than the node minimum is
        /// stored unchanged.
        /// </summary>
        public int MinimumChildNodeSizeToStop
        {
            get
            {
                return m_iMiniumInChildNode;
            }
            set
            {
                m_iMiniumInChildNode = value;
                OnPropertyChanged( "MinimumChildNodeSizeToStop" );
            }
        }

        /// <summary>
        /// Levels and node count are separate limits with defaults of 10 and 1000; reaching one
        /// does not change the other.
        /// </summary>
        public int MaximumNumberOfLevelsInTree
        {
            get
            {
                return m_iMaximumLevels;
            }
            set
            {
                m_iMaximumLevels = value;
                OnPropertyChanged( "MaximumNumberOfLevelsInTree" );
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
                OnPropertyChanged( "MaximumNumberOfNodes" );
            }
        }

        /// <summary>
        /// Both probabilities default to 0.05 and are not clamped to the 0 to 1 range here.
        /// </summary>
        public double ProbabilityForSplitting
        {
            get
            {
                return m_dProbforSpiltting;
            }
            set
            {
                m_dProbforSpiltting = value;
                OnPropertyChanged( "ProbabilityForSplitting" );
            }
        }

        public double ProbabilityForMerging
        {
            get
            {
                return m_dProbformerging;
            }
            set
            {
                m_dProbformerging = value;
                OnPropertyChanged( "ProbabilityForMerging" );
            }
        }

        public bool SplittingMergedCategories
        {
            get
            {
                return m_bSplittingmergedcategories;
            }
            set
            {
                m_bSplittingmergedcategories = value;
                OnPropertyChanged( "SplittingMergedCategories" );
            }
        }

        public bool BonferroniAdjustment
        {
            get
            {
                return m_bBonferroniadjustment;
            }
            set
            {
                m_bBonferroniadjustment = value;
                OnPropertyChanged( "BonferroniAdjustment" );
            }
        }

        public bool AutomaticIntervalsForContinuousPredictorsInEachNode
        {
            get
            {
                return m_bAutomaticContPredictorSelection;
            }
            set
            {
                m_bAutomaticContPredictorSelection = value;
                OnPropertyChanged( "AutomaticIntervalsForContinuousPredictorsInEachNode" );
            }
        }

        /// <summary>
        /// Written on one line but follows the same store-then-notify pattern as the setters above
        /// it.
        /// </summary>
        public bool AlwaysSelectSplitBasedOnMinimumP
        {
            get { return m_bAlwaysSelectSplitBasedOnMinimumP; }
            set { m_bAlwaysSelectSplitBasedOnMinimumP = value; OnPropertyChanged( "AlwaysSelectSplitBasedOnMinimumP" ); }
        }

        /// <summary>
        /// Returning false makes the XML serializer omit UseEqualPriors; the next three overrides
        /// do the same for UseUserSpecifiedPriors, UseEstimatedPriors and UserSpecifiedPriors, so
        /// none of them are written for this tree.
        /// </summary>
        public override bool ShouldSerializeUseEqualPriors()
        {
            return false;
        }
        public override bool ShouldSerializeUseUserSpecifiedPriors()
        {
            return false;
        }
        public override bool ShouldSerializeUseEstimatedPriors()
        {
            return false;
        }
        public override bool ShouldSerializeUserSpecifiedPriors()
        {
            return false;
        }

        /// <summary>
        /// The macro text for user-specified priors is left out in the same way.
        /// </summary>
        public override bool ShouldSerializeUserSpecifiedPriorsMacroText()
        {
            return false;
        }


        #endregion Properties
    }
}
