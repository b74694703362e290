using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using System.Collections.ObjectModel;

using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FitDistribution
{
    /// <summary>
    /// This class is a XML object for the "DiscreteVariable" type parameter array
    /// </summary>
    [ComVisible(true)]
    [Guid("C9E2A376-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DiscreteVariable : AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase
    {
        /// <summary>
        /// Every distribution flag starts true, so a new variable lists all five discrete fits
        /// until the user clears some.
        /// </summary>
        private bool m_bIsBinomialDistribution = true;
        private bool m_bIsPoissonDistribution = true;
        private bool m_bIsGeometricDistribution = true;
        private bool m_bIsBernoulliDistribution = true;
        private bool m_bIsDiscreteDistribution = true;
        /// <summary>
        /// Only stored and announced; unlike the distribution flags it does not rebuild the
        /// distribution list.
        /// </summary>
        private bool m_bIsNumberOfTrials = false;

        /// <summary>
        /// Defaults to 2 here, while DiscreteVariableSubset leaves its count at 0 until it is set.
        /// </summary>
        private int m_iNumberOfTrials = 2;

        /// <summary>
        /// Gets or sets the variable name.
        /// </summary>
        public string Variable
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether or not to display the Binomial Distribution.
        /// </summary>
        public bool IsBinomialDistribution
        {
            get { return m_bIsBinomialDistribution; }
            // Each flag setter rebuilds the distribution list, so the list shown always follows
            // the current flags.
            set
            {
                m_bIsBinomialDistribution = value;
                OnPropertyChanged("IsBinomialDistribution");
                PopulateDiscDistributionList();
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the Poisson Distribution.
        /// </summary>
        public bool IsPoissonDistribution
        {
            get { return m_bIsPoissonDistribution; }
            set
            {
                m_bIsPoissonDistribution = value;
                OnPropertyChanged("IsPoissonDistribution");
                PopulateDiscDistributionList();
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the Geometric Distribution.
        /// </summary>
        public bool IsGeometricDistribution
        {
            get { return m_bIsGeometricDistribution; }
            set
            {
                m_bIsGeometricDistribution = value;
                OnPropertyChanged("IsGeometricDistribution");
                PopulateDiscDistributionList();
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the Bernoulli Distribution.
        /// </summary>
        public bool IsBernoulliDistribution
        {
            get { return m_bIsBernoulliDistribution; }
            set
            {
                m_bIsBernoulliDistribution = value;
                OnPropertyChanged("IsBernoulliDistribution");
                PopulateDiscDistributionList();
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the Discrete (histogram) Distribution.
        /// </summary>
        public bool IsDiscreteDistribution
        {
            get { return m_bIsDiscreteDistribution; }
            set
            {
                m_bIsDiscreteDistribution = value;
                OnPropertyChanged("IsDiscreteDistribution");
                PopulateDiscDistributionList();
            }
        }

        /// <summary>
        /// Gets or sets whether or not the distribution is for number of trials.
        /// </summary>
        public bool IsNumberOfTrials
        {
            get { return m_bIsNumberOfTrials; }
            set
            {
                m_bIsNumberOfTrials = value;
                OnPropertyChanged("IsNumberOfTrials");
            }
        }

        /// <summary>
        /// Gets or sets the number of trials used for the Bernoulli/Binomial Distributions.
        /// </summary>
        public int NumberOfTrials
        {
            get { return m_iNumberOfTrials; }
            set
            {
                m_iNumberOfTrials = value;
                OnPropertyChanged("NumberOfTrials");
            }
        }

        #region Non-serialized Properties
        /// <summary>
        /// Gets or sets the list of distributions for the QuickStart Tab Results.
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<string> DiscreteDistributionList
        {
            // When every flag is false the list stays empty, so each read of this getter rebuilds
            // it again.
            get
            {
                if (m_sDiscDistributionList.Count == 0)
                {
                    // If the user deselects the variable and re-selects it, then
                    // we need to re-populate the list.
                    PopulateDiscDistributionList();
                }
                return m_sDiscDistributionList;
            }

            // The setter replaces the backing collection directly; the next change to a flag
            // refills it.
            set { m_sDiscDistributionList = value; }
        }
        #endregion

        private ObservableCollection<string> m_sDiscDistributionList = new ObservableCollection<string>();

        /// <summary>
        /// Builds the names of the enabled distributions in a fixed order: Binomial, Poisson,
        /// Geometric, Bernoulli, Histogram. Results index into this list by position
        /// (QuickTabDistribution), so changing the order changes which fit each index selects. For
        /// example, with Poisson and Bernoulli off, the list is Binomial, Geometric, Histogram, and
        /// index 1 means Geometric.
        /// </summary>
        private void PopulateDiscDistributionList()
        {
            ObservableCollection<string> TempList = new ObservableCollection<string>();

            if (IsBinomialDistribution == true)
                TempList.Add(Resource.ID_FD_BINOMIAL_DIST);
            if (IsPoissonDistribution == true)
                TempList.Add(Resource.ID_FD_POISSON_DIST);
            if (IsGeometricDistribution == true)
                TempList.Add(Resource.ID_FD_GEOMETRIC_DIST);
            if (IsBernoulliDistribution == true)
                TempList.Add(Resource.ID_FD_BERNOULLI_DIST);
            if (IsDiscreteDistribution == true)
                TempList.Add(Resource.ID_FD_HISTOGRAM_DIST);

            // The existing collection is cleared and refilled in place, so anything holding it
            // is notified and sees the current list.
            m_sDiscDistributionList.Clear();
            foreach (string sName in TempList)
                m_sDiscDistributionList.Add(sName);

            TempList = null;
        }
    }

    /// <summary>
    /// This class contains variable specific properties for each selected variable from a <i>DiscreteVariableArray</i> array type.
    /// </summary>
    [ComVisible(true)]
    [Guid("C9E2A374-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DiscreteVariableSubset : ViewModelBase, IDiscreteVariableSubset
    {
        /// <summary>
        /// Must match CLASS_TYPE_VALUE2 in FitDistribution, which writes the same class name onto
        /// the recorded array node.
        /// </summary>
        internal const string TYPE_OF_CLASS = "DiscreteVariableSubset";

        private bool m_bIsBinomialDistribution = true;
        private bool m_bIsPoissonDistribution = true;
        private bool m_bIsGeometricDistribution = true;
        private bool m_bIsBernoulliDistribution = true;
        private bool m_bIsDiscreteDistribution = true;
        private bool m_bIsNumberOfTrials = false;

        private int m_iNumberOfTrials;

        private string m_sVariable;

        #region Properties

        /// <summary>
        /// Gets or sets the type of class.
        /// </summary>
        [XmlAttribute]
        public string typeofclass
        {
            get { return TYPE_OF_CLASS; }
            set { }
        }

        /// <summary>
        /// Always written as true; the empty setter only exists so the XML serializer accepts the
        /// property.
        /// </summary>
        [XmlAttribute]
        public bool createnewobject
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Gets or sets the variable name.
        /// </summary>
        public string Variable
        {
            // Always returns the name wrapped in exactly one pair of quotes. For example, abc
            // becomes "abc", and an already quoted "abc" becomes ""abc"" before the doubled quotes
            // collapse back to "abc". A null name formats as empty text, giving "" and then a
            // single quote character.
            get
            {
                string str = m_sVariable;
                str = string.Format("\"{0}\"", str);

                // Collapse doubled quotes
                return str.Replace("\"\"", "\"");
            }
            set
            {
                // Stored unquoted; quoting happens only on read.
                m_sVariable = value;
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the Binomial Distribution.
        /// </summary>
        public bool IsBinomialDistribution
        {
            get { return m_bIsBinomialDistribution; }
            // Unlike DiscreteVariable, these setters only notify and keep no distribution list.
            set
            {
                m_bIsBinomialDistribution = value;
                OnPropertyChanged("IsBinomialDistribution");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the Poisson Distribution.
        /// </summary>
        public bool IsPoissonDistribution
        {
            get { return m_bIsPoissonDistribution; }
            set
            {
                m_bIsPoissonDistribution = value;
                OnPropertyChanged("IsPoissonDistribution");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the Geometric Distribution.
        /// </summary>
        public bool IsGeometricDistribution
        {
            get { return m_bIsGeometricDistribution; }
            set
            {
                m_bIsGeometricDistribution = value;
                OnPropertyChanged("IsGeometricDistribution");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the Bernoulli Distribution.
        /// </summary>
        public bool IsBernoulliDistribution
        {
            get { return m_bIsBernoulliDistribution; }
            set
            {
                m_bIsBernoulliDistribution = value;
                OnPropertyChanged("IsBernoulliDistribution");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the Discrete (histogram) Distribution.
        /// </summary>
        public bool IsDiscreteDistribution
        {
            get { return m_bIsDiscreteDistribution; }
            set
            {
                m_bIsDiscreteDistribution = value;
                OnPropertyChanged("IsDiscreteDistribution");
            }
        }

        /// <summary>
        /// Gets or sets whether or not the distribution is for number of trials.
        /// </summary>
        public bool IsNumberOfTrials
        {
            get { return m_bIsNumberOfTrials; }
            set
            {
                m_bIsNumberOfTrials = value;
                OnPropertyChanged("IsNumberOfTrials");
            }
        }

        /// <summary>
        /// Gets or sets the number of trials used for the Bernoulli/Binomial Distributions.
        /// </summary>
        public int NumberOfTrials
        {
            get { return m_iNumberOfTrials; }
            set
            {
                m_iNumberOfTrials = value;
                OnPropertyChanged("NumberOfTrials");
            }
        }
        #endregion
    }
}
