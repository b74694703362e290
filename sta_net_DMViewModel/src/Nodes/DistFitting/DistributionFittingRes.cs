/*
 * A results view model for distribution fitting that holds the result-display options bound to the
 * dialog. Almost every inherited ShouldSerialize hook returns false, so those base members stay
 * out of this node's XML. WireCommands stores the parameters object. CrossOverSpecifications uses
 * it to reach the DistributionFitting settings, which NumUpDownLabel1 reads to pick its label. The
 * three Kolmogorov-Smirnov flags, the frequency/cumulative pair and the raw/relative pair act as
 * radio groups: setting one true clears the others in its group, and each setter raises change for
 * the whole group.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Xml.Serialization;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DistFitting
{
    public class DistributionFittingRes : Results
    {
        #region Fields       

        /// <summary>
        /// The display objects start as empty TextDisplay instances, so bindings never see null
        /// unless a setter assigns it.
        /// </summary>
        private TextDisplay m_FirstYDependentVariable = new TextDisplay();
        /// <summary>
        /// This has no initializer, so it stays null until a list is assigned.
        /// </summary>
        private string[] m_list_DependentSecondVariable;
        /// <summary>
        /// Defaults select the summary output, Kolmogorov-Smirnov "No", frequency distribution, raw
        /// frequencies, and combining categories for the chi-square test.
        /// </summary>
        private bool m_bSummaryDistribution = true;
        private bool m_bPlotDistribution = false;
        private TextDisplay m_ObservedMeanDisplay = new TextDisplay();
        private TextDisplay m_ObservedVarianceDisplay = new TextDisplay();
        private string m_sNumUpDownLabel1;
        private bool m_bKolmogorovSmirnovTestNo = true;
        private bool m_bKolmogorovSmirnovTestYesCategorized = false;
        private bool m_bKolmogorovSmirnovTestYesContinuous = false;
        private bool m_bFrequencyDistribution = true;
        private bool m_bCumulativeDistribution = false;
        private bool m_bRawFrequencies = true;
        private bool m_bRelativeFrequencies = false;
        private bool m_bChiSquareCombineCategories = true;
        #endregion Fields

        #region Methods       

        /// <summary>
        /// XmlSerializer calls ShouldSerialize followed by the member name before writing a member.
        /// Returning false leaves that inherited member out of the XML, and each override below
        /// does the same for one member.
        /// </summary>
        public override bool ShouldSerializeSummary()
        {
            return false;
        }
        public override bool ShouldSerializeRiskEstimate()
        {
            return false;
        }        
        public override bool ShouldSerializeBargraphOfPredictorImportance()
        {
            return false;
        }
        public override bool ShouldSerializePredictorImportance()
        {
            return false;
        }
        public override bool ShouldSerializeTreeGraphs()
        {
            return false;
        }
        public override bool ShouldSerializeTreeStructures()
        {
            return false;
        }
        public override bool ShouldSerializeStartTree()
        {
            return false;
        }
        public override bool ShouldSerializeEndTree()
        {
            return false;
        }
        public override bool ShouldSerializeAnalysisDataSet()
        {
            return false;
        }
        public override bool ShouldSerializeAllSamples()
        {
            return false;
        }
        public override bool ShouldSerializeTestDataSet()
        {
            return false;
        }
        public override bool ShouldSerializePredictionDataSet()
        {
            return false;
        }
        public override bool ShouldSerializePredictedValues()
        {
            return false;
        }
        public override bool ShouldSerializePredictedVsResidual()
        {
            return false;
        }
        public override bool ShouldSerializeObservedVsPredicted()
        {
            return false;
        }
        public override bool ShouldSerializeObservedVsResidual()
        {
            return false;
        }
        public override bool ShouldSerializeProbabilityPlotOfResiduals()
        {
            return false;
        }
        public override bool ShouldSerializeHistogramOfResiduals()
        {
            return false;
        }
        /// <summary>
        /// The code and model export members (PMML through UDF) are also left out of this node's
        /// XML.
        /// </summary>
        public override bool ShouldSerializePMML()
        {
            return false;
        }
        public override bool ShouldSerializeSVB()
        {
            return false;
        }
        public override bool ShouldSerializeCPP()
        {
            return false;
        }
        public override bool ShouldSerializeCSharp()
        {
            return false;
        }
        public override bool ShouldSerializeJava()
        {
            return false;
        }
        public override bool ShouldSerializeSAS()
        {
            return false;
        }
        public override bool ShouldSerializeSQLCSharp()
        {
            return false;
        }
        public override bool ShouldSerializeTeraData()
        {
            return false;
        }
        public override bool ShouldSerializeUDF()
        {
            return false;
        }
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            // ParametersObject is set after the base call. Until then, CrossOverSpecifications
            // returns null and NumUpDownLabel1 returns its last stored string.
            this.ParametersObject = pMainParametersObject;
        }

        #endregion Methods

        #region Properties

        [XmlIgnore]
        public DistributionFittingSpecs CrossOverSpecifications
        {
            get
            {
                // This returns the settings only when the parameters object is a
                // DistributionFitting, and null in every other case.
                if (this.ParametersObject != null && this.ParametersObject is DistributionFitting)
                {
                    return (ParametersObject as DistributionFitting)?.Specifications;
                }

                return null;
            }
        }
        /// <summary>
        /// The display properties are XmlIgnore, so they are not saved and start as empty displays
        /// after loading.
        /// </summary>
        [XmlIgnore]
        public TextDisplay FirstYDependentVariableDisplay
        {
            get
            {
                return m_FirstYDependentVariable;
            }

            set
            {
                m_FirstYDependentVariable = value;
                this.OnPropertyChanged("FirstYDependentVariableDisplay");
            }
        }
        /// <summary>
        /// The setter raises change for names that are not declared in this class, so bindings to
        /// those members elsewhere re-read. It does not raise change for
        /// DependentSecondVariableList itself.
        /// </summary>
        public string[] DependentSecondVariableList
        {
            get
            {
                return m_list_DependentSecondVariable;
            }
            set
            {
                m_list_DependentSecondVariable = value;
                OnPropertyChanged("EnableDependentCodeSelectionButton");
                OnPropertyChanged("EnableTargetDependent");
                OnPropertyChanged("DependentTargetList");
                OnPropertyChanged("IsDependentCodeSelected");
                OnPropertyChanged("DependentProfilerItemSource");
                OnPropertyChanged("OneDependentSelected");
                OnPropertyChanged("EffectInBetweenDesign");
                OnPropertyChanged("CategoricalPredictorItemSource");
                OnPropertyChanged("EnableContrastDependentvariable");
                OnPropertyChanged("EnableBoundariesCodes");
            }
        }
        public bool SummaryDistribution
        {
            get
            {
                return m_bSummaryDistribution;
            }
            set
            {
                m_bSummaryDistribution = value;
                this.OnPropertyChanged("SummaryDistribution");
            }
        }
        public bool PlotDistribution
        {
            get
            {
                return m_bPlotDistribution;
            }
            set
            {
                m_bPlotDistribution = value;
                this.OnPropertyChanged("PlotDistribution");
            }
        }
        [XmlIgnore]
        public TextDisplay ObservedMeanDisplay
        {
            get
            {
                return m_ObservedMeanDisplay;
            }

            set
            {
                m_ObservedMeanDisplay = value;
                this.OnPropertyChanged("ObservedMeanDisplay");
            }
        }
        [XmlIgnore]
        public TextDisplay ObservedVarianceDisplay
        {
            get
            {
                return m_ObservedVarianceDisplay;
            }

            set
            {
                m_ObservedVarianceDisplay = value;
                this.OnPropertyChanged("ObservedVarianceDisplay");
            }
        }

        /// <summary>
        /// The label is recomputed from the current continuous distribution index on every read.
        /// Any value the setter stored is overwritten whenever the settings are reachable.
        /// </summary>
        [XmlIgnore]
        public string NumUpDownLabel1
        {
            get
            {
                if(CrossOverSpecifications != null)
                {
                    // Indexes 0, 2, 3 and 6 give an empty label, and 4, 5 and 7 give the shape
                    // label. Any other index goes to the else branch: for example, index 1 or 8
                    // gives ID_GRAPHS_FITTYPE_LABEL_SHAPE1. Only the continuous index is read,
                    // whichever family is selected.
                    if(CrossOverSpecifications.ContinuousDistributionsIndex == 0 || CrossOverSpecifications.ContinuousDistributionsIndex == 2 ||
                        CrossOverSpecifications.ContinuousDistributionsIndex == 3 || CrossOverSpecifications.ContinuousDistributionsIndex == 6)
                    {
                        m_sNumUpDownLabel1 = "";
                    }
                    else if(CrossOverSpecifications.ContinuousDistributionsIndex == 4 || CrossOverSpecifications.ContinuousDistributionsIndex == 5 || CrossOverSpecifications.ContinuousDistributionsIndex == 7)
                    {
                        m_sNumUpDownLabel1 = Resource.ID_DISTRIBUTIONFITTING_SHAPE;
                    }
                    else
                    {
                        m_sNumUpDownLabel1 = Resource.ID_GRAPHS_FITTYPE_LABEL_SHAPE1;
                    }
                }
                return this.m_sNumUpDownLabel1;
            }

            set
            {
                m_sNumUpDownLabel1 = value;
                this.OnPropertyChanged("NumUpDownLabel1");
            }
        }
        public bool ChiSquareCombineCategories
        {
            get
            {
                return m_bChiSquareCombineCategories;
            }

            set
            {
                m_bChiSquareCombineCategories = value;
                this.OnPropertyChanged("ChiSquareCombineCategories");
            }
        }

        /// <summary>
        /// Setting true clears both Yes flags before storing. Setting false clears only this flag,
        /// so all three can end up false.
        /// </summary>
        public bool KolmogorovSmirnovTestNo
        {
            get
            {
                return m_bKolmogorovSmirnovTestNo;
            }
            set
            {
                // The nested setters receive false, so they skip their own clearing branch and the
                // calls do not loop back here.
                if (value)
                {
                    this.KolmogorovSmirnovTestYesCategorized = false;
                    this.KolmogorovSmirnovTestYesContinuous = false;
                }

                // The field is stored after the nested calls, and all three names are raised again
                // so every bound radio button reads the final state.
                m_bKolmogorovSmirnovTestNo = value;
                this.OnPropertyChanged("KolmogorovSmirnovTestNo");
                this.OnPropertyChanged("KolmogorovSmirnovTestYesCategorized");
                this.OnPropertyChanged("KolmogorovSmirnovTestYesContinuous");
            }
        }

        /// <summary>
        /// This uses the same exclusive pattern. For example, setting Categorized to true sets No
        /// and Continuous to false first, then stores true.
        /// </summary>
        public bool KolmogorovSmirnovTestYesCategorized
        {
            get
            {
                return m_bKolmogorovSmirnovTestYesCategorized;
            }
            set
            {
                if (value)
                {
                    this.KolmogorovSmirnovTestNo = false;
                    this.KolmogorovSmirnovTestYesContinuous = false;
                }

                m_bKolmogorovSmirnovTestYesCategorized = value;
                this.OnPropertyChanged("KolmogorovSmirnovTestYesCategorized");
                this.OnPropertyChanged("KolmogorovSmirnovTestNo");
                this.OnPropertyChanged("KolmogorovSmirnovTestYesContinuous");
            }
        }

        /// <summary>
        /// The third member of the Kolmogorov-Smirnov group follows the same clear-then-store
        /// order.
        /// </summary>
        public bool KolmogorovSmirnovTestYesContinuous
        {
            get
            {
                return m_bKolmogorovSmirnovTestYesContinuous;
            }

            set
            {
                if (value)
                {
                    this.KolmogorovSmirnovTestNo = false;
                    this.KolmogorovSmirnovTestYesCategorized = false;
                }

                m_bKolmogorovSmirnovTestYesContinuous = value;
                this.OnPropertyChanged("KolmogorovSmirnovTestYesContinuous");
                this.OnPropertyChanged("KolmogorovSmirnovTestYesCategorized");
                this.OnPropertyChanged("KolmogorovSmirnovTestNo");
            }
        }
       
        /// <summary>
        /// Frequency and cumulative distribution form a pair. For example, setting Cumulative to
        /// true calls this setter with false, which stores false without touching Cumulative. The
        /// Cumulative setter then stores true.
        /// </summary>
        public bool FrequencyDistribution
        {
            get
            {
                return m_bFrequencyDistribution;
            }

            set
            {
                if (value)
                {
                    this.CumulativeDistribution = false;
                }

                m_bFrequencyDistribution = value;
                this.OnPropertyChanged("FrequencyDistribution");
                this.OnPropertyChanged("CumulativeDistribution");
            }
        }

        /// <summary>
        /// Setting false here does not turn FrequencyDistribution back on, so both flags can be
        /// false.
        /// </summary>
        public bool CumulativeDistribution
        {
            get
            {
                return m_bCumulativeDistribution;
            }

            set
            {
                if (value)
                {
                    this.FrequencyDistribution = false;
                }

                m_bCumulativeDistribution = value;
                this.OnPropertyChanged("CumulativeDistribution");
                this.OnPropertyChanged("FrequencyDistribution");
            }
        }
        /// <summary>
        /// Raw and relative frequencies form a second exclusive pair, using the same
        /// clear-then-store order as the frequency and cumulative pair.
        /// </summary>
        public bool RawFrequencies
        {
            get
            {
                return m_bRawFrequencies;
            }

            set
            {
                if (value)
                {
                    this.RelativeFrequencies = false;
                }

                m_bRawFrequencies = value;
                this.OnPropertyChanged("RawFrequencies");
                this.OnPropertyChanged("RelativeFrequencies");
            }
        }

        /// <summary>
        /// Setting false here does not set RawFrequencies back to true.
        /// </summary>
        public bool RelativeFrequencies
        {
            get
            {
                return m_bRelativeFrequencies;
            }

            set
            {
                if (value)
                {
                    this.RawFrequencies = false;
                }

                m_bRelativeFrequencies = value;
                this.OnPropertyChanged("RelativeFrequencies");
                this.OnPropertyChanged("RawFrequencies");
            }
        }
        #endregion Properties
    }
}
