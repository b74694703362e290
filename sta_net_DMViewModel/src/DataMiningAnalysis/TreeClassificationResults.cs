using System.Xml.Serialization;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis
{
    /// <summary>
    /// TreeClassification results are based on TreeClassification algorithms (C and R).
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class TreeClassificationResults : Results
    {
        #region Data members
        /// <summary>
        /// All four flags default to false.
        /// </summary>
        private bool m_PredictedVsObservedByClasses;
        private bool m_Priors;
        private bool m_AdjustedPriors;
        private bool m_MisclassificationCostMatrix;
        #endregion

        #region Properties 
        [XmlIgnore]
        /// <summary>
        /// Flag specifying if gain&amp;lift chart visible
        /// </summary>
        public virtual bool IsGainLiftChartVisible
        {
            // Always visible for this class; subclasses may override.
            get { return true; }
        }
        [XmlIgnore]
        public virtual bool IsTextAllSamples
        {
            get { return true; }
        }

        /// <summary>
        /// Flag specifying if predicted vs. observed (class frequency) by classes is requested.
        /// <br />Default Value = false
        /// <br />
        /// Valid Values = TRUE, FALSE
        /// </summary>
        public bool PredictedVsObservedByClasses
        {
            get
            {
                return m_PredictedVsObservedByClasses;
            }
            set
            {
                m_PredictedVsObservedByClasses = value;
                OnPropertyChanged("PredictedVsObservedByClasses");
            }
        }

        // used for template serialization, only true for treeclassification algortihms and ofcource the templates are saved after changing algorithms
        public virtual bool ShouldSerializePredictedVsObservedByClasses()
        {
            // These flags are written to templates only for classification analyses, so a template
            // saved after switching algorithms leaves them out.
            return IsClassificationAnalysis;
        }

        /// <summary>
        /// Flag specifying if estimated priors and sample proportions are requested.
        /// <br />Default Value = false
        /// <br />
        /// Valid Values = TRUE, FALSE
        /// </summary>
        public bool Priors
        {
            get
            {
                return m_Priors;
            }
            set
            {
                m_Priors = value;
                OnPropertyChanged("Priors");
            }
        }

        // used for template serialization, only true for treeclassification algortihms and ofcource the templates are saved after changing algorithms
        public virtual bool ShouldSerializePriors()
        {
            return IsClassificationAnalysis;
        }

        [XmlIgnore]
        public virtual Visibility PriorsIsVisible
        {
            get { return Visibility.Visible; }
            // Visibility is fixed here; the setter only raises change notification so bindings
            // refresh.
            set
            {
                OnPropertyChanged("PriorsIsVisible");
            }
        }

        /// <summary>
        /// Flag specifying if adjusted priors are requested.
        /// <br />Default Value = false
        /// <br />
        /// Valid Values = TRUE, FALSE
        /// </summary>
        public bool AdjustedPriors
        {
            get
            {
                return m_AdjustedPriors;
            }
            set
            {
                m_AdjustedPriors = value;
                OnPropertyChanged("AdjustedPriors");
            }
        }

        // used for template serialization, only true for treeclassification algortihms and ofcource the templates are saved after changing algorithms
        public virtual bool ShouldSerializeAdjustedPriors()
        {
            return IsClassificationAnalysis;
        }

        [XmlIgnore]
        public virtual Visibility AdjustedPriorsIsVisible
        {
            get { return Visibility.Visible; }
            set
            {
                OnPropertyChanged("AdjustedPriorsIsVisible");
            }
        }

        /// <summary>
        /// Flag specifying if misclassification cost matrix is requested.
        /// <br />Default Value = false
        /// <br />
        /// Valid Values = TRUE, FALSE
        /// </summary>
        public bool MisclassificationCostMatrix
        {
            get
            {
                return m_MisclassificationCostMatrix;
            }
            set
            {
                m_MisclassificationCostMatrix = value;
                OnPropertyChanged("MisclassificationCostMatrix");
            }
        }

        // used for template serialization, only true for treeclassification algortihms and ofcource the templates are saved after changing algorithms
        public virtual bool ShouldSerializeMisclassificationCostMatrix()
        {
            return IsClassificationAnalysis;
        }

        [XmlIgnore]
        public virtual Visibility MisclassificationCostMatrixIsVisible
        {
            get { return Visibility.Visible; }
            set
            {
                OnPropertyChanged("MisclassificationCostMatrixIsVisible");
            }
        }

        // used for template serialization
        public override bool ShouldSerializeRules()
        {
            // Rules, Java MapReduce and PMML 4.2 are always serialized and shown for this class.
            return true;
        }

        [XmlIgnore]
        public override Visibility RulesIsVisible
        {
            get { return Visibility.Visible; }
            set
            {
                OnPropertyChanged("RulesIsVisible");
            }
        }

        // Overridden for TreeClassification classes
        public override bool ShouldSerializeJavaMapReduce()
        {
            return true;
        }

        [XmlIgnore]
        public override Visibility JavaMapReduceIsVisible
        {
            get { return Visibility.Visible; }
            set
            {
                OnPropertyChanged("JavaMapReduceIsVisible");
            }
        }

        // Overridden for TreeClassification classes
        public override bool ShouldSerializePMML4_2()
        {
            return true;
        }

        [XmlIgnore]
        public override Visibility PMML4_2IsVisible
        {
            get { return Visibility.Visible; }
            set
            {
                OnPropertyChanged("PMML4_2IsVisible");
            }
        }

        #endregion
    }
}
