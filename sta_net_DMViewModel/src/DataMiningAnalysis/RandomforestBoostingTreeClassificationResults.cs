using System.Xml.Serialization;
using System.Windows;

using AlreRen.STATISTICA.NET.Include.Command;
namespace AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis
{
    /// <summary>
    /// RandomforestBoostingTreeClassification results class.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class RandomforestBoostingTreeClassificationResults : TreeClassificationResults
    {
        #region Data members
        /// <summary>
        /// The last three flags are only meant for two-class problems.
        /// </summary>
        private bool m_GainChart; // a.k.a. gains chart
        private bool m_LiftChartResponse; // applicable only  when CHITCLAS=2  (2-class problem).
        private bool m_LiftChartLiftValue; // applicable only  when CHITCLAS=2  (2-class problem).
        private bool m_CumulativeLiftChart;// applicable only  when CHITCLAS=2  (2-class problem).

        /// <summary>
        /// Gets or sets a value indicating whether predictions datasets is on.
        /// </summary>
        public override bool PredictionDataSet
        {
            get
            {
                return base.PredictionDataSet;
            }

            set
            {
                // The base value is stored first; turning the predictions dataset on then clears
                // the gain, response-lift and lift-value charts.
                base.PredictionDataSet = value;
                if (value)
                {
                    // predictions dataset is disabling the gains chart
                    m_GainChart = false;
                }
                if (value)
                {
                    // predictions dataset is disabling the lift chart (response)
                    m_LiftChartResponse = false;
                }
                if (value)
                {
                    // predictions dataset is disabling the lift chart (lift value)
                    m_LiftChartLiftValue = false;
                }
                // CumulativeLiftChart is never cleared here, though its change is still raised.
                OnPropertyChanged("GainChart");
                OnPropertyChanged("LiftChartResponse");
                OnPropertyChanged("LiftChartLiftValue");
                OnPropertyChanged("CumulativeLiftChart");
            }
        }

        /// <summary>
        /// Flag specifying if gains chart (a.k.a. Cumulative response computes release version 10.0) is on or off.
        /// <br />Default Value = false
        /// <br />
        /// Valid Values = TRUE, FALSE
        /// </summary>
        public bool GainChart
        {
            get
            {
                return m_GainChart;
            }
            set
            {
                m_GainChart = value;
                OnPropertyChanged("GainChart");
            }
        }

        /// <summary>
        /// Flag specifying if lift chart* (a.k.a. Response percent) is on or off.  This should be specified only for 2-class classification problems. 
        /// * The Lift chart in Systems2000 is also known as the Response % - release version 10.0).  
        /// <br />Default Value = FALSE
        /// <br />
        /// Valid Values = TRUE, FALSE
        /// </summary>
        public bool LiftChartResponse
        {
            get
            {
                return m_LiftChartResponse;
            }
            set
            {
                m_LiftChartResponse = value; 
                OnPropertyChanged("LiftChartResponse");
            }
        }

        /// <summary>
        /// Flag specifying if lift chart (a.k.a. Response vs. Lift (%)  } (due to the version 10.0 name) is on or off.  This should be specified only for 2-class classification problems.
        /// <br />Default Value = FALSE
        /// <br />
        /// Valid Values = TRUE, FALSE
        /// </summary>
        /// The lift chart (Response vs. Lift %) represents the ratio of the number of positives classified when considering 
        /// only responses that pass the cutoff to the number of positives classified when no cutoff is applied. 
        /// The lift offers an assessment of the gain attainable using the model in contrast to selecting the entire sample 
        /// at random and hoping that it contains an acceptable number of positive observations.
        public bool LiftChartLiftValue
        {
            get
            {
                return m_LiftChartLiftValue;
            }
            set
            {
                m_LiftChartLiftValue = value;
                OnPropertyChanged("LiftChartLiftValue");
            }
        }

        /// <summary>
        /// Flag specifying if cumulative lift chart is on or off.  This should be specified only for 2-class classification problems.
        /// <br />Default Value = FALSE
        /// <br />
        /// Valid Values = TRUE, FALSE
        /// </summary>
        public bool CumulativeLiftChart
        {
            get
            {
                return m_CumulativeLiftChart;
            }
            set
            {
                m_CumulativeLiftChart = value; 
                OnPropertyChanged("CumulativeLiftChart");
            }
        }
        #endregion

        #region Virtual definitions
        // used for template serialization
        public override bool ShouldSerializeRules()
        {
            // Unlike the parent class, rules are neither serialized nor shown for random forest
            // and boosted trees.
            return false;
        }

        [XmlIgnore]
        public override Visibility RulesIsVisible
        {
            get { return Visibility.Collapsed; }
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
            // PMML 4.2 is neither serialized nor shown for this class, while Java MapReduce stays
            // as in the parent.
            return false;
        }

        [XmlIgnore]
        public override Visibility PMML4_2IsVisible
        {
            get { return Visibility.Collapsed; }
            set
            {
                OnPropertyChanged("PMML4_2IsVisible");
            }
        }

        [XmlIgnore]
        public override bool IsVariablesInOutputVisible
        {
            get { return true; }
        }

        #endregion
    }
}
