/*
 * Holds the result-display options for the feature selection analysis, as properties that raise
 * change notifications for bound controls. Summary, PredictorImportance and BestKPredictors are
 * independent switches. The three "display best predictors" flags act as one radio group: setting
 * one of them to true clears the other two, and every set re-announces all three. The group also
 * has three numeric values: a count (10), a p threshold (0.01) and a sorted-by count (10). The
 * ShouldSerialize overrides keep the inherited decision-tree, residual and code-export options out
 * of this node's XML. InputDescriptor and MacroValue support macro recording.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection
{
    public class FeatureSelectionResultsSpec : DataMiningAnalysis.Results
    {


        /// <summary>
        /// These back the radio group. Only m_bDisplayBestPredictors starts true, so a new object
        /// begins with exactly one option selected.
        /// </summary>
        private bool m_bDisplayBestPredictorWithP;
        private bool m_bDisplayBestPredictorsSortedBy;
        private bool m_bSummary = true;
        private bool m_bPredictorImportance = true;
        private bool m_bBestKPredictors = true;
        private bool m_bDisplayBestPredictors = true;
        private int m_iDisplayBestPredictorsValue = 10;
        private double m_dDisplayBestPredictorWithPValue = 0.01;
        private int m_iDisplayBestPredictorsSortedByValue = 10;

        #region Results Display Options For Machine Learning Analysis

        #region Result Display Options( parent node)

        
        public bool Summary
        {
            get
            {
                return m_bSummary;
            }

            set
            {
                m_bSummary = value;
                OnPropertyChanged("Summary");
            }
        }
        
        #endregion

        public bool PredictorImportance
        {
            get
            {
                return m_bPredictorImportance;
            }

            set
            {
                m_bPredictorImportance = value;
                OnPropertyChanged("PredictorImportance");
            }
        }


        public bool BestKPredictors
        {
            get
            {
                return m_bBestKPredictors;
            }

            set
            {
                m_bBestKPredictors = value;
                OnPropertyChanged("BestKPredictors");
            }
        }

        /// <summary>
        /// Raises change events for all three group members. The setters write the other members'
        /// backing fields directly, so bound radio buttons would not refresh without this.
        /// </summary>
        private void NotifySelectingPredictorsGroup()
        {
            OnPropertyChanged("DisplayBestPredictors");
            OnPropertyChanged("DisplayBestPredictorWithP");
            OnPropertyChanged("DisplayBestPredictorsSortedBy");
        }

        #region Selecting Predictors Radio Button Group
        public bool DisplayBestPredictors
        {
            get
            {
                return m_bDisplayBestPredictors;
            }

            // Setting true clears the other two fields. Setting false changes nothing else, so all
            // three can end up false.
            set
            {
                m_bDisplayBestPredictors = value;
                if (m_bDisplayBestPredictors == true)
                {
                    m_bDisplayBestPredictorsSortedBy = false;
                    m_bDisplayBestPredictorWithP = false;
                }
                NotifySelectingPredictorsGroup();
            }
        }

        public bool DisplayBestPredictorWithP
        {
            get
            {
                return m_bDisplayBestPredictorWithP;
            }

            // Unlike the other two members, this setter clears its partners through their public
            // setters. Each of those calls raises the group notification again, so setting this to
            // true sends the three change events three times.
            set
            {
                m_bDisplayBestPredictorWithP = value;
                if (m_bDisplayBestPredictorWithP == true)
                {
                    DisplayBestPredictors = false;
                    DisplayBestPredictorsSortedBy = false;
                }
                NotifySelectingPredictorsGroup();
            }
        }

        public bool DisplayBestPredictorsSortedBy
        {
            get
            {
                return m_bDisplayBestPredictorsSortedBy;
            }

            // This mirrors DisplayBestPredictors. It clears the other two backing fields directly
            // and then announces the whole group.
            set
            {
                m_bDisplayBestPredictorsSortedBy = value;
                if (m_bDisplayBestPredictorsSortedBy == true)
                {
                    m_bDisplayBestPredictors = false;
                    m_bDisplayBestPredictorWithP = false;
                }
                NotifySelectingPredictorsGroup();
            }
        }

        public int DisplayBestPredictorsValue
        {
            get
            {
                return m_iDisplayBestPredictorsValue;
            }

            set
            {
                m_iDisplayBestPredictorsValue = value;
            }
        }

        public double DisplayBestPredictorWithPValue
        {
            get
            {
                return m_dDisplayBestPredictorWithPValue;
            }

            set
            {
                m_dDisplayBestPredictorWithPValue = value;
                OnPropertyChanged("DisplayBestPredictorWithPValue");
            }
        }


        public int DisplayBestPredictorsSortedByValue
        {
            get
            {
                return m_iDisplayBestPredictorsSortedByValue;
            }
            set
            {
                m_iDisplayBestPredictorsSortedByValue = value;
                OnPropertyChanged("DisplayBestPredictorsSortedByValue");
            }
        }

        #endregion

        #endregion

        #region Common results display options for all DataMining/ML analyses

        #region ShouldSerialize from DataMiningAnalysisResultsBase that do not apply to MLAnalysis results, therefore must be return false

        /// <summary>
        /// XmlSerializer calls each ShouldSerializeX method and omits property X from the XML when
        /// it returns false. Every override from here to ShouldSerializeUDF returns false, so none
        /// of those inherited options is written for this node.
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

        public override bool ShouldSerializeAllSamples()
        {
            return false;
        }

        public override bool ShouldSerializePredictedValues()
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

        public override bool ShouldSerializePredictedVsResidual()
        {
            return false;
        }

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

        #endregion

        #region Macro and input
       
        /// <summary>
        /// Returns the TextDisplay's DefaultText. A null display yields an empty string instead of
        /// throwing.
        /// </summary>
        protected string MacroValue(TextDisplay td)
        {
            if (td != null)
            {
                return td.DefaultText;
            }
            return "";
        }

        internal override InputDescriptorInfo InputDescriptor
        {
            // Asks the owning view model's ModelInterface for the input descriptor. The result is
            // null when there is no parameters object or no model interface. A ParametersObject
            // that is not a ViewModelMainBase makes the cast throw.
            get
            {
                InputDescriptorInfo rtn = null;

                if (ParametersObject!= null && ((ViewModelMainBase)ParametersObject).ModelInterface != null)
                {
                    rtn =
                        (InputDescriptorInfo)((ViewModelMainBase)ParametersObject).ModelInterface.GetInformation(
                            ModelInformationType.GetInputDescriptor, null);
                }

                return rtn;
            }
        }

        /// <summary>
        /// The inputs list is left out of the XML whenever the macro-recording serialization flag
        /// is set, and written in all other cases.
        /// </summary>
        public bool ShouldSerializeInputsList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }


        #endregion

        #endregion


    }

}
