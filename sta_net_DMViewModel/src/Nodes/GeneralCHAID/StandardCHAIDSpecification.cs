/*
 * Holds the options for growing a CHAID tree: stopping limits, split and merge probabilities,
 * category handling and V-fold cross-validation. Each setter stores its value and then raises a
 * change notice under the property's own name, so a bound view refreshes; renaming a property
 * means changing that string too. Starting values come from the field initializers at the end of
 * the class, and no setter checks ranges or ties one option to another.
 */
using System.Xml.Serialization;

using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralCHAID
{
    /// <summary>
    /// Option holder for CHAID tree growing, splitting and merging, and cross-validation. Unlike
    /// the C&amp;RT options, the child-node minimum here is a fixed default of 5.
    /// </summary>
    public class StandardCHAIDSpecification : TreeSpecifications
    {
        /// <summary>
        /// Kept out of XML serialization, so it is not saved with the node; only this class can
        /// assign it.
        /// </summary>
        [XmlIgnore]
        public RelayCommand GetPredictorInterval { get; private set; }

        /// <summary>
        /// Starts at 1 from its field initializer and is stored as given.
        /// </summary>
        public int Seed
        {
            get { return m_iSeed; }
            set { m_iSeed = value; OnPropertyChanged("Seed"); }
        }
        /// <summary>
        /// Has no initializer, so V-fold cross-validation starts off for a fresh node.
        /// </summary>
        bool m_bVFoldCrossValidation;
        public bool UseVFoldCrossValidation
        {
            get { return m_bVFoldCrossValidation; }
            set { m_bVFoldCrossValidation = value; OnPropertyChanged("UseVFoldCrossValidation"); }
        }

        public int VValueForVFoldCrossValidation
        {
            get { return m_iVvalue; }
            set { m_iVvalue = value; OnPropertyChanged("VValueForVFoldCrossValidation"); }
        }

        /// <summary>
        /// Stored as a double although the child-node minimum is an int; both start at 5.
        /// </summary>
        public double MinimumNToStop
        {
            get { return m_dMinimumCases; }
            set { m_dMinimumCases = value; OnPropertyChanged("MinimumNToStop"); }
        }

        public int MinimumChildNodeSizeToStop
        {
            get { return m_iMiniumInChildNode; }
            set { m_iMiniumInChildNode = value; OnPropertyChanged("MinimumChildNodeSizeToStop"); }
        }

        public int MaximumNumberOfLevelsInTree
        {
            get { return m_iMaximumLevels; }
            set { m_iMaximumLevels = value; OnPropertyChanged("MaximumNumberOfLevelsInTree"); }
        }

        public int MaximumNumberOfNodes
        {
            get { return m_iMaximumNodes; }
            set { m_iMaximumNodes = value; OnPropertyChanged("MaximumNumberOfNodes"); }
        }

        /// <summary>
        /// Stored as given, with nothing here holding it between 0 and 1.
        /// </summary>
        public double ProbabilityForSplitting
        {
            get { return m_dProbforSpiltting; }
            set { m_dProbforSpiltting = value; OnPropertyChanged("ProbabilityForSplitting"); }
        }

        public double ProbabilityForMerging
        {
            get { return m_dProbformerging; }
            set { m_dProbformerging = value; OnPropertyChanged("ProbabilityForMerging"); }
        }

        /// <summary>
        /// Off by default; Bonferroni adjustment is on by default.
        /// </summary>
        bool m_bSplittingmergedcategories;
        public bool SplittingMergedCategories
        {
            get { return m_bSplittingmergedcategories; }
            set { m_bSplittingmergedcategories = value; OnPropertyChanged("SplittingMergedCategories"); }
        }

        bool m_bBonferroniadjustment = true;
        public bool BonferroniAdjustment
        {
            get { return m_bBonferroniadjustment; }
            set { m_bBonferroniadjustment = value; OnPropertyChanged("BonferroniAdjustment"); }
        }

        /// <summary>
        /// Starts false, since its field has no initializer.
        /// </summary>
        bool m_bIsCategoricalResponse;
        public bool IsCategoricalResponse
        {
            get { return m_bIsCategoricalResponse; }
            set { m_bIsCategoricalResponse = value; OnPropertyChanged("IsCategoricalResponse"); }
        }

        /// <summary>
        /// Defaults for a fresh node; both split and merge probabilities start at 0.05.
        /// </summary>
        double m_dMinimumCases = 5;
        int m_iMiniumInChildNode = 5;
        /// <summary>
        /// A fresh node caps the tree at 10 levels and 1000 nodes.
        /// </summary>
        int m_iMaximumLevels = 10;
        int m_iMaximumNodes = 1000;
        double m_dProbforSpiltting = 0.05;
        double m_dProbformerging = 0.05;
        int m_iSeed = 1;
        int m_iVvalue = 10;


    }
}
