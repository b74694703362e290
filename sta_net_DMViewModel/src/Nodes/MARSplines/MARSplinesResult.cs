/*
 * Holds the result-output options of a MARSplines node: on/off flags for tables, graphs and
 * prediction columns, plus graph axis indices. Each option setter raises PropertyChanged under its
 * own name. The prediction-related setters also notify two computed enable flags that depend on
 * them. The specification is reached through ParametersObject when that object is a MARSplines,
 * and the display text and the descriptive flag read variable settings from it. A block of
 * ShouldSerialize overrides returning false keeps the inherited result options they name out of
 * the node's XML.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MARSplines
{
    public class MARSplinesResult : Results
    {
        /// <summary>
        /// Returns null when ParametersObject is unset or is not a MARSplines.
        /// DependentVariableIndexGraphDisplay and IsDescriptiveEnabled dereference this result
        /// without a check.
        /// </summary>
        [XmlIgnore]
        public MARSplinesSpec QuickSpecification
        {
            get
            {
                if (ParametersObject != null && ParametersObject is MARSplines)
                {
                    return ((MARSplines)ParametersObject).Specifications;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// XmlSerializer calls a ShouldSerialize method named after a property before writing that
        /// property. Each override in this block returns false, so none of those inherited options
        /// is written for this node.
        /// </summary>
        public override bool ShouldSerializeRiskEstimate()
        {
            return false;
        }

        public override bool ShouldSerializeBargraphOfPredictorImportance()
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
        /// Each option below stores its flag and raises PropertyChanged with its own name.
        /// </summary>
        bool m_bCoefficients;
        public bool Coefficients
        {
            get { return m_bCoefficients; }
            set
            {
                m_bCoefficients = value;
                OnPropertyChanged("Coefficients");
            }
        }

        bool m_bStatistics;
        public bool Statistics
        {
            get { return m_bStatistics; }
            set
            {
                m_bStatistics = value;
                OnPropertyChanged("Statistics");
            }
        }

        bool m_bDescriptiveStatistics;
        public bool DescriptiveStatistics
        {
            get { return m_bDescriptiveStatistics; }
            set
            {
                m_bDescriptiveStatistics = value;
                OnPropertyChanged("DescriptiveStatistics");
            }
        }

        /// <summary>
        /// Independent, Dependents, Residuals, Confidence and Predictions also notify
        /// IsPredictionHistogramEnable and IsDescriptiveEnabled, because both getters read these
        /// flags.
        /// </summary>
        bool m_bIndependent;
        public bool Independent
        {
            get { return m_bIndependent; }
            set
            {
                m_bIndependent = value;
                OnPropertyChanged("Independent");
                OnPropertyChanged("IsPredictionHistogramEnable");
                OnPropertyChanged("IsDescriptiveEnabled");
            }
        }

        bool m_bDependents;
        public bool Dependents
        {
            get { return m_bDependents; }
            set
            {
                m_bDependents = value;
                OnPropertyChanged("Dependents");
                OnPropertyChanged("IsPredictionHistogramEnable");
                OnPropertyChanged("IsDescriptiveEnabled");
            }
        }

        /// <summary>
        /// Residuals and Predictions start true, so IsPredictionHistogramEnable is true on a new
        /// object.
        /// </summary>
        bool m_bResiduals = true;
        public bool Residuals
        {
            get { return m_bResiduals; }
            set
            {
                m_bResiduals = value;
                OnPropertyChanged("Residuals");
                OnPropertyChanged("IsPredictionHistogramEnable");
                OnPropertyChanged("IsDescriptiveEnabled");
            }
        }

        bool m_bConfidence;
        public bool Confidence
        {
            get { return m_bConfidence; }
            set
            {
                m_bConfidence = value;
                OnPropertyChanged("Confidence");
                OnPropertyChanged("IsPredictionHistogramEnable");
                OnPropertyChanged("IsDescriptiveEnabled");
            }
        }

        bool m_bHistogram;
        public bool Histogram
        {
            get { return m_bHistogram; }
            set
            {
                m_bHistogram = value;
                OnPropertyChanged("Histogram");
            }
        }

        bool m_bPredictions = true;
        public bool Predictions
        {
            get { return m_bPredictions; }
            set
            {
                m_bPredictions = value;
                OnPropertyChanged("Predictions");
                OnPropertyChanged("IsPredictionHistogramEnable");
                OnPropertyChanged("IsDescriptiveEnabled");
            }
        }

        int m_iUserDefinedCases;
        public int UserDefinedCases
        {
            get { return m_iUserDefinedCases; }
            set
            {
                m_iUserDefinedCases = value;
                OnPropertyChanged("UserDefinedCases");
            }
        }

        bool m_bPredictionsSpreadsheet;
        public bool PredictionsSpreadsheet
        {
            get { return m_bPredictionsSpreadsheet; }
            set
            {
                m_bPredictionsSpreadsheet = value;
                OnPropertyChanged("PredictionsSpreadsheet");
            }
        }

        /// <summary>
        /// The X, Y and Z indices start at 0, 1 and 2, so all three start distinct.
        /// </summary>
        int m_iGraphXAxisIndex;
        public int GraphXAxisIndex
        {
            get { return m_iGraphXAxisIndex; }
            set
            {
                m_iGraphXAxisIndex = value;
                OnPropertyChanged("GraphXAxisIndex");
            }
        }

        int m_iGraphYAxisIndex = 1;
        public int GraphYAxisIndex
        {
            get { return m_iGraphYAxisIndex; }
            set
            {
                m_iGraphYAxisIndex = value;
                OnPropertyChanged("GraphYAxisIndex");
            }
        }

        int m_iGraphZAxisIndex = 2;
        public int GraphZAxisIndex
        {
            get { return m_iGraphZAxisIndex; }
            set
            {
                m_iGraphZAxisIndex = value;
                OnPropertyChanged("GraphZAxisIndex");
            }
        }

        TextDisplay m_DependentVariableIndexResidDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay DependentVariableIndexGraphDisplay
        {
            get
            {
                // The text is built lazily, only while the cached DefaultText is null and the
                // specification has a GraphDependentVariable list. Each name is followed by one
                // space, so {"A","B"} gives "A B ". The same string is passed as all three
                // TextDisplay arguments.
                if (m_DependentVariableIndexResidDisplay.DefaultText == null && QuickSpecification.GraphDependentVariable != null)
                {
                    string parametersString = "";
                    foreach (string param in QuickSpecification.GraphDependentVariable)
                    {
                        parametersString += param + " ";
                    }
                    m_DependentVariableIndexResidDisplay = new TextDisplay(parametersString, parametersString, parametersString);
                }

                return m_DependentVariableIndexResidDisplay;
            }
            set
            {
                // Assigning a display replaces the cached one. The lazy build then runs again only
                // if the new display's DefaultText is null.
                m_DependentVariableIndexResidDisplay = value;
                OnPropertyChanged("DependentVariableIndexGraphDisplay");
            }
        }

        bool m_bCaseName;
        public bool CaseName
        {
            get { return m_bCaseName; }
            set
            {
                m_bCaseName = value;
                OnPropertyChanged("CaseName");
            }
        }

        bool m_bHistogramX;
        public bool HistogramX
        {
            get { return m_bHistogramX; }
            set
            {
                m_bHistogramX = value;
                OnPropertyChanged("HistogramX");
            }
        }

        bool m_bGraphXY;
        public bool GraphXY
        {
            get { return m_bGraphXY; }
            set
            {
                m_bGraphXY = value;
                OnPropertyChanged("GraphXY");
            }
        }

        bool m_bGraphXYZ;
        public bool GraphXYZ
        {
            get { return m_bGraphXYZ; }
            set
            {
                m_bGraphXYZ = value;
                OnPropertyChanged("GraphXYZ");
            }
        }

        [XmlIgnore]
        public bool IsPredictionHistogramEnable
        {
            get
            {
                // True when any of the five prediction-related flags is on, Confidence included.
                // With only Histogram or table options on, it is false.
                if (Independent || Dependents || Residuals || Confidence || Predictions)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // The assigned value is discarded. Setting only raises a notification so bindings
                // re-read the getter.
                OnPropertyChanged("IsPredictionHistogramEnable");
            }
        }


        [XmlIgnore]
        public bool IsDescriptiveEnabled
        {
            get
            {
                // When the fourth variable is set and a third is also set, any of Independent,
                // Dependents, Residuals or Predictions enables the flag. When the third is missing
                // but a second is set, Independent no longer counts.
                if (QuickSpecification.FourthVariableString != null)
                {
                    if (QuickSpecification.ThirdVariableString != null)
                    {
                        if (Independent || Dependents || Residuals || Predictions)
                        {
                            return true;
                        }
                    }
                    else if (QuickSpecification.SecondVariableString != null)
                    {
                        if (Dependents || Residuals || Predictions)
                        {
                            return true;
                        }
                        return false;
                    }
                }
                else if (QuickSpecification.FirstVariableString != null)
                {
                    // Without a fourth variable, a first and a third variable give the same
                    // four-flag test. A first and second alone give false.
                    if (QuickSpecification.ThirdVariableString != null)
                    {
                        if (Independent || Dependents || Residuals || Predictions)
                        {
                            return true;
                        }
                    }
                    else if (QuickSpecification.SecondVariableString != null)
                    {
                        return false;
                    }
                }

                // This is also reached when neither the fourth nor the first variable is set.
                // Confidence is never read here: with the fourth and third variables set and only
                // Confidence on, the result is false.
                return false;
            }
            set
            {
                OnPropertyChanged("IsDescriptiveEnabled");
            }
        }
    }
}
