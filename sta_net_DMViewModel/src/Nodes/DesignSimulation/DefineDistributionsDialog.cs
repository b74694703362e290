/*
 * Keeps one DistributionParameters object per distribution name and exposes the one that matches
 * the current selection index. The constructor walks the name list, which its field initializer
 * has already filled, and adds a fresh parameter object under each name. Setting DistributionIndex
 * notifies listeners about both the index and SelectedDistributionParameters. That property looks
 * up the name at the index and then the dictionary entry under that name, so a bound view re-reads
 * the matching parameters.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Support;

using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation
{
    [Guid("e465dce4-973f-4517-9a51-c6a491e2d26c")]
    [ComVisible(true)]
    public class DefineDistributionsDialog : Specifications
    {
        public DefineDistributionsDialog()
            : base()
        {
            foreach (string distribution in DistributionList)
            {
                DistributionParameters newDistribution = new DistributionParameters();

                // Dictionary.Add throws on a repeated key, so the names in the list must all be
                // distinct.
                DistributionParameterList.Add(distribution, newDistribution);
            }
        }
        #region Properties

        public ObservableCollection<string> DistributionList
        {
            get { return m_sDistributionList; }
            set { m_sDistributionList = value; }
        }

        public int DistributionIndex
        {
            get { return m_iDistributionIndex; }
            set
            {
                m_iDistributionIndex = value;
                // Raising SelectedDistributionParameters here is what makes views bound to it
                // refresh, because that property has no field or notification of its own.
                OnPropertyChanged("DistributionIndex");
                OnPropertyChanged("SelectedDistributionParameters");
            }
        }

        public Dictionary<string,DistributionParameters> DistributionParameterList
        {
            get { return _distributionParameterList; }
            set { _distributionParameterList = value; }
        }

        public DistributionParameters SelectedDistributionParameters
        {
            get
            {
                // An index outside 0 to Count minus 1 makes this indexer throw; the default index
                // 0 selects the first list entry.
                string distribution = DistributionList[DistributionIndex];

                return DistributionParameterList[distribution];
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Commands are left out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public RelayCommand CustomGaussianMixtureDistributionCmd { get; set; }
        [XmlIgnore]
        public RelayCommand CustomHistogramDistributionCmd { get; set; }
        [XmlIgnore]
        public RelayCommand OKCmd { get; set; }

        #endregion

        #region Fields

        private int m_iDistributionIndex;
        /// <summary>
        /// The order fixes each entry's index; Normal at 0 and Poisson at 12 match the values of
        /// the DesignSimulation.Distributions enum.
        /// </summary>
        private ObservableCollection<string> m_sDistributionList = new ObservableCollection<string>()
        {
            Resource.ID_FD_NORMAL_DIST, Resource.ID_FD_LOGNORMAL_DIST, Resource.ID_FD_FOLDEDNORMAL_DIST,
            Resource.ID_FD_HALFNORMAL_DIST, Resource.ID_FD_RAYLEIGH_DIST, Resource.ID_FD_WEIBULL_DIST,
            Resource.ID_FD_GAUSSIANMIXTURE_DIST, Resource.ID_FD_JOHNSON_DIST, Resource.ID_FD_GENERALIZEDEEXTREMEVALUE_DIST,
            Resource.ID_FD_GENERALIZEDPARETO_DIST, Resource.ID_FD_TRIANGULAR_DIST, Resource.ID_FD_BINOMIAL_DIST,
            Resource.ID_FD_POISSON_DIST, Resource.ID_FD_GEOMETRIC_DIST, Resource.ID_FD_BERNOULLI_DIST,
            Resource.ID_FD_HISTOGRAM_DIST
        };
        private Dictionary<string, DistributionParameters> _distributionParameterList = new Dictionary<string, DistributionParameters>();
        #endregion
    }
}
