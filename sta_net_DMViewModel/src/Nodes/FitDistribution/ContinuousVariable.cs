/*
 * Holds one continuous variable's dialog settings for distribution fitting: an on/off flag for
 * each distribution, offsets for several of them, a mixture count and a Johnson fitting option.
 * Each distribution flag setter raises its own change notification and then rebuilds
 * ContDistributionList, which holds the display names of the enabled distributions in a fixed
 * order. The offset and mixture setters only raise notifications and leave the list alone. The
 * list is cleared and refilled in place, so the same collection instance stays bound until the
 * setter replaces it. The class is exposed to COM under a fixed GUID with no generated class
 * interface.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FitDistribution
{
    /// <summary>
    /// Per-variable choice of the distributions to fit, shown in the dialog. All distributions
    /// start enabled, and mixtures default to 2.
    /// </summary>
    [Guid("c9e2a378-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ContinuousVariable : ViewModelBase
    {

        #region Class Members

        private bool m_bIsNormalDistribution = true;
        private bool m_bIsLogNormalDistribution = true;
        private bool m_bIsFoldedNormalDistribution = true;
        private bool m_bIsHalfNormalDistribution = true;
        private bool m_bIsRayleighDistribution = true;
        private bool m_bIsWeibullDistribution = true;
        private bool m_bIsGaussianMixtureDistribution = true;
        private bool m_bIsJohnsonDistribution = true;
        /// <summary>
        /// Unlike the distribution flags, this fitting option starts off, so Johnson fits do not
        /// use percentiles by default.
        /// </summary>
        private bool m_bFitJohnsonByPercentile;
        private bool m_bIsGeneralizedExtremeValueDistribution = true;
        private bool m_bIsGeneralizedParetoDistribution = true;
        private bool m_bIsTriangularDistribution = true;

        /// <summary>
        /// All offsets start at 0.0. The setters store any double, and no list rebuild depends on
        /// them.
        /// </summary>
        private double m_dLogNormalOffset;
        private double m_dFoldedNormalOffset;
        private double m_dHalfNormalOffset;
        private double m_dRayleighOffset;
        private double m_dWeibullOffset;
        /// <summary>
        /// Two mixtures by default. The setter stores the value as given, with no clamping.
        /// </summary>
        private int m_iNumberOfMixtures = 2;
        private double m_dGeneralizedParetoOffset;

        /// <summary>
        /// Display names of the distributions currently enabled. It is rebuilt on every toggle and
        /// is not saved in XML.
        /// </summary>
        private ObservableCollection<string> m_sContDistributionList = new ObservableCollection<string>();

        #endregion

        #region Class Properties
        /// <summary>
        /// A plain auto-property: changing the variable name raises no change notification and does
        /// not touch the distribution list.
        /// </summary>
        public string Variable { get; set; }

        /// <summary>
        /// Each distribution setter follows the same order: store the flag, notify that property,
        /// then rebuild the list. The rebuild reads every flag through its getter, so the new value
        /// is already in place when the list is built.
        /// </summary>
        public bool IsNormalDistribution
        {
            get { return m_bIsNormalDistribution; }
            set { m_bIsNormalDistribution = value; OnPropertyChanged("IsNormalDistribution"); PopulateContDistributionList(); }
        }
        public bool IsLogNormalDistribution
        {
            get { return m_bIsLogNormalDistribution; }
            set { m_bIsLogNormalDistribution = value; OnPropertyChanged("IsLogNormalDistribution"); PopulateContDistributionList(); }
        }
        public bool IsFoldedNormalDistribution
        {
            get { return m_bIsFoldedNormalDistribution; }
            set { m_bIsFoldedNormalDistribution = value; OnPropertyChanged("IsFoldedNormalDistribution"); PopulateContDistributionList(); }
        }
        public bool IsHalfNormalDistribution
        {
            get { return m_bIsHalfNormalDistribution; }
            set { m_bIsHalfNormalDistribution = value; OnPropertyChanged("IsHalfNormalDistribution"); PopulateContDistributionList(); }
        }
        public bool IsRayleighDistribution
        {
            get { return m_bIsRayleighDistribution; }
            set { m_bIsRayleighDistribution = value; OnPropertyChanged("IsRayleighDistribution"); PopulateContDistributionList(); }
        }
        public bool IsWeibullDistribution
        {
            get { return m_bIsWeibullDistribution; }
            set { m_bIsWeibullDistribution = value; OnPropertyChanged("IsWeibullDistribution"); PopulateContDistributionList(); }
        }
        public bool IsGaussianMixtureDistribution
        {
            get { return m_bIsGaussianMixtureDistribution; }
            set { m_bIsGaussianMixtureDistribution = value; OnPropertyChanged("IsGaussianMixtureDistribution"); PopulateContDistributionList(); }
        }
        public bool IsJohnsonDistribution
        {
            get { return m_bIsJohnsonDistribution; }
            set { m_bIsJohnsonDistribution = value; OnPropertyChanged("IsJohnsonDistribution"); PopulateContDistributionList(); }
        }
        public bool FitJohnsonByPercentile
        {
            get { return m_bFitJohnsonByPercentile; }
            // This toggles a fitting option rather than a distribution, yet it still rebuilds the
            // list. The rebuilt list is the same.
            set { m_bFitJohnsonByPercentile = value; OnPropertyChanged("FitJohnsonByPercentile"); PopulateContDistributionList(); }
        }
        public bool IsGeneralizedExtremeValueDistribution
        {
            get { return m_bIsGeneralizedExtremeValueDistribution; }
            set { m_bIsGeneralizedExtremeValueDistribution = value; OnPropertyChanged("IsGeneralizedExtremeValueDistribution"); PopulateContDistributionList(); }
        }
        public bool IsGeneralizedParetoDistribution
        {
            get { return m_bIsGeneralizedParetoDistribution; }
            set { m_bIsGeneralizedParetoDistribution = value; OnPropertyChanged("IsGeneralizedParetoDistribution"); PopulateContDistributionList(); }
        }
        public bool IsTriangularDistribution
        {
            get { return m_bIsTriangularDistribution; }
            set { m_bIsTriangularDistribution = value; OnPropertyChanged("IsTriangularDistribution"); PopulateContDistributionList(); }
        }

        /// <summary>
        /// The offset setters notify only their own property. The enabled-distribution list does
        /// not depend on any offset.
        /// </summary>
        public double LogNormalOffset
        {
            get { return m_dLogNormalOffset; }
            set { m_dLogNormalOffset = value; OnPropertyChanged("LogNormalOffset"); }
        }

        public double FoldedNormalOffset
        {
            get { return m_dFoldedNormalOffset; }
            set { m_dFoldedNormalOffset = value; OnPropertyChanged("FoldedNormalOffset"); }
        }

        public double HalfNormalOffset
        {
            get { return m_dHalfNormalOffset; }
            set { m_dHalfNormalOffset = value; OnPropertyChanged("HalfNormalOffset"); }
        }

        public double RayleighOffset
        {
            get { return m_dRayleighOffset; }
            set { m_dRayleighOffset = value; OnPropertyChanged("RayleighOffset"); }
        }

        public double WeibullOffset
        {
            get { return m_dWeibullOffset; }
            set { m_dWeibullOffset = value; OnPropertyChanged("WeibullOffset"); }
        }

        public int NumberOfMixtures
        {
            get { return m_iNumberOfMixtures; }
            set { m_iNumberOfMixtures = value; OnPropertyChanged("NumberOfMixtures"); }
        }

        public double GeneralizedParetoOffset
        {
            get { return m_dGeneralizedParetoOffset; }
            set { m_dGeneralizedParetoOffset = value; OnPropertyChanged("GeneralizedParetoOffset"); }
        }

        /// <summary>
        /// Kept out of XML because the getter can rebuild it from the saved flags.
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<string> ContDistributionList
        {
            // An empty list triggers a rebuild, so it is filled on first read. If every
            // distribution is off, it is rebuilt again on each read and stays empty.
            get
            {
                if (m_sContDistributionList.Count == 0)
                {
                    PopulateContDistributionList();
                }
                return m_sContDistributionList;
            }
            // Replaces the collection without raising a change notification. Later rebuilds clear
            // and refill whichever instance was set here.
            set
            {
                m_sContDistributionList = value;
            }
        }
        #endregion

        #region Class Methods
        /// <summary>
        /// Builds the list in a fixed order, which is the order used for display.
        /// </summary>
        private void PopulateContDistributionList()
        {
            // The names are collected into a temporary list first. The bound collection is only
            // changed after every flag has been read.
            ObservableCollection<string> distList = new ObservableCollection<string>();
            if (IsNormalDistribution)
            {
                distList.Add(Support.Resource.ID_FD_NORMAL_DIST);
            }
            if (IsLogNormalDistribution)
            {
                distList.Add(Support.Resource.ID_FD_LOGNORMAL_DIST);
            }
            if (IsFoldedNormalDistribution)
            {
                distList.Add(Support.Resource.ID_FD_FOLDEDNORMAL_DIST);
            }
            if (IsHalfNormalDistribution)
            {
                distList.Add(Support.Resource.ID_FD_HALFNORMAL_DIST);
            }
            if (IsRayleighDistribution)
            {
                distList.Add(Support.Resource.ID_FD_RAYLEIGH_DIST);
            }
            if (IsWeibullDistribution)
            {
                distList.Add(Support.Resource.ID_FD_WEIBULL_DIST);
            }
            if (IsGaussianMixtureDistribution)
            {
                distList.Add(Support.Resource.ID_FD_GAUSSIANMIXTURE_DIST);
            }
            if (IsJohnsonDistribution)
            {
                distList.Add(Support.Resource.ID_FD_JOHNSON_DIST);
            }
            if (IsGeneralizedExtremeValueDistribution)
            {
                distList.Add(Support.Resource.ID_FD_GENERALIZEDEEXTREMEVALUE_DIST);
            }
            if (IsGeneralizedParetoDistribution)
            {
                distList.Add(Support.Resource.ID_FD_GENERALIZEDPARETO_DIST);
            }
            if (IsTriangularDistribution)
            {
                distList.Add(Support.Resource.ID_FD_TRIANGULAR_DIST);
            }
            // Clears the existing collection and then refills it in place, so anyone bound to it
            // sees the new list.
            m_sContDistributionList.Clear();
            // Each Add raises its own collection-changed event on the bound collection. A full
            // rebuild after the clear therefore sends one reset and then one add for each enabled
            // distribution, eleven at most.
            foreach (string sDist in distList)
            {
                m_sContDistributionList.Add(sDist);
            }
            distList = null;
        }
        #endregion

    }

}
