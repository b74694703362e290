/*
 * Bindable set of parameter values for one distribution; DefineDistributionsDialog keeps one such
 * object per distribution name. Every setter stores the value and raises a change notification
 * under the property's exact name, even when the value is unchanged, so renaming a property means
 * updating its string too. Defaults come from the field initializers. The two custom collections
 * are created with the object and have no setters, so callers change their contents rather than
 * replace them.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation
{
    [Guid("9d927930-b4c5-4207-9ec4-bc41ab372440")]
    [ComVisible(true)]
    public class DistributionParameters : Specifications
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public DistributionParameters() { }

        #region Properties

        /// <summary>
        /// Offset and Location start at 0, while Scale and Shape start at 1.
        /// </summary>
        public double Offset
        {
            get { return m_dOffset; }
            set
            {
                m_dOffset = value;
                OnPropertyChanged("Offset");
            }
        }

        public double Location
        {
            get { return m_dLocation; }
            set
            {
                m_dLocation = value;
                OnPropertyChanged("Location");
            }
        }

        public double Scale
        {
            get { return m_dScale; }
            set
            {
                m_dScale = value;
                OnPropertyChanged("Scale");
            }
        }

        public double Shape
        {
            get { return m_dShape; }
            set
            {
                m_dShape = value;
                OnPropertyChanged("Shape");
            }
        }

        /// <summary>
        /// Starts at 2.
        /// </summary>
        public int NumOfMixtures
        {
            get { return m_iNumOfMixtures; }
            set
            {
                m_iNumOfMixtures = value;
                OnPropertyChanged("NumOfMixtures");
            }
        }

        /// <summary>
        /// No setter, and the backing field is assigned only at construction, so bindings and
        /// callers see one collection instance for the object's life.
        /// </summary>
        public ObservableCollection<CustomGMParameters> CustomGMParametersList
        {
            get { return _customGMParametersList; }
        }


        /// <summary>
        /// Held as a double and starts at 4.
        /// </summary>
        public double Type
        {
            get { return m_dType; }
            set
            {
                m_dType = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Gamma and Xi start at 0, while Delta and Lambda start at 1.
        /// </summary>
        public double Gamma
        {
            get { return m_dGamma; }
            set
            {
                m_dGamma = value;
                OnPropertyChanged("Gamma");
            }
        }

        public double Delta
        {
            get { return m_dDelta; }
            set
            {
                m_dDelta = value;
                OnPropertyChanged("Delta");
            }
        }

        public double Lambda
        {
            get { return m_dLambda; }
            set
            {
                m_dLambda = value;
                OnPropertyChanged("Lambda");
            }
        }

        public double Xi
        {
            get { return m_dXi; }
            set
            {
                m_dXi = value;
                OnPropertyChanged("Xi");
            }
        }

        /// <summary>
        /// Minimum 0, Maximum 1 and Mode 0.5 are the defaults, so Mode starts midway between them;
        /// the setters accept any value without comparing these three to each other.
        /// </summary>
        public double Minimum
        {
            get { return m_dMinimum; }
            set
            {
                m_dMinimum = value;
                OnPropertyChanged("Minimum");
            }
        }

        public double Maximum
        {
            get { return m_dMaximum; }
            set
            {
                m_dMaximum = value;
                OnPropertyChanged("Maximum");
            }
        }

        public double Mode
        {
            get { return m_dMode; }
            set
            {
                m_dMode = value;
                OnPropertyChanged("Mode");
            }
        }

        /// <summary>
        /// Starts at 0.5.
        /// </summary>
        public double Proportion
        {
            get { return m_dProportion; }
            set
            {
                m_dProportion = value;
                OnPropertyChanged("Proportion");
            }
        }

        /// <summary>
        /// An integer that starts at 100.
        /// </summary>
        public int N
        {
            get { return m_iN; }
            set
            {
                m_iN = value;
                OnPropertyChanged("N");
            }
        }

        /// <summary>
        /// Starts at 0.
        /// </summary>
        public double Mean
        {
            get { return m_dMean; }
            set
            {
                m_dMean = value;
                OnPropertyChanged("Mean");
            }
        }

        /// <summary>
        /// An integer that starts at 2.
        /// </summary>
        public int NumOfLevels
        {
            get { return m_iNumOfLevels; }
            set
            {
                m_iNumOfLevels = value;
                OnPropertyChanged("NumOfLevels");
            }
        }

        /// <summary>
        /// The truncation flags start false, and TruncateMin and TruncateMax start at 0 and 1; each
        /// bound is stored whether or not its flag is set.
        /// </summary>
        public bool IsTruncateMin
        {
            get { return m_bIsTruncateMin; }
            set
            {
                m_bIsTruncateMin = value;
                OnPropertyChanged("IsTruncateMin");
            }
        }

        public bool IsTruncateMax
        {
            get { return m_bIsTruncateMax; }
            set
            {
                m_bIsTruncateMax = value;
                OnPropertyChanged("IsTruncateMax");
            }
        }

        public double TruncateMin
        {
            get { return m_dTruncateMin; }
            set
            {
                m_dTruncateMin = value;
                OnPropertyChanged("TruncateMin");
            }
        }

        public double TruncateMax
        {
            get { return m_dTruncateMax; }
            set
            {
                m_dTruncateMax = value;
                OnPropertyChanged("TruncateMax");
            }
        }

        /// <summary>
        /// Like CustomGMParametersList, this has no setter and keeps one instance per object.
        /// </summary>
        public ObservableCollection<CustomHistogramParameters> CustomHistogramParametersList
        {
            get { return _customHistogramParametersList; }
        }

        #endregion

        #region Commands

        public RelayCommand CustomGaussianMixtureDistributionCmd { get; set; }
        
        /// <summary>
        /// Commands carry delegates, so this one is kept out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public RelayCommand CustomHistogramDistributionCmd { get; set; }

        #endregion

        #region Fields

        /// <summary>
        /// Fields without initializers start at the type default, which is 0 for doubles and false
        /// for flags.
        /// </summary>
        private double m_dOffset;
        private double m_dLocation;
        private double m_dGamma;
        private double m_dXi;
        private double m_dMinimum;
        private double m_dMean;
        private bool m_bIsTruncateMin;
        private bool m_bIsTruncateMax;
        private double m_dTruncateMin;

        /// <summary>
        /// Non-zero defaults for a new object; a deserialized object keeps these for any element
        /// that its XML omits.
        /// </summary>
        private double m_dScale = 1;
        private double m_dShape = 1;
        private int m_iNumOfMixtures = 2;
        private double m_dType = 4;
        private double m_dDelta = 1;
        private double m_dLambda = 1;
        private double m_dMaximum = 1;
        private double m_dMode = 0.5;
        private double m_dProportion = 0.5;
        private int m_iN = 100;
        private int m_iNumOfLevels = 2;
        private double m_dTruncateMax = 1;

        private ObservableCollection<CustomGMParameters> _customGMParametersList = new ObservableCollection<CustomGMParameters>();
        private ObservableCollection<CustomHistogramParameters> _customHistogramParametersList = new ObservableCollection<CustomHistogramParameters>();

        #endregion
    }
}
