using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The ElasticSearch results items.
    /// </summary>
    public class ElasticSearchResultsSpecs : DataMiningAnalysis.Results
    {
        /// <summary>
        /// Member holding the status if the FSM is computed as keywords appear in documents.
        /// </summary>
        private bool m_bRaw = true;

        /// <summary>
        /// Member holding the status if the FSM is computed inversely.
        /// </summary>
        private bool m_bInverse;

        /// <summary>
        /// Gets or sets whether the FSM is computed as keywords appear in documents.
        /// </summary>
        public bool Inverse
        {
            get { return m_bInverse; }
            set
            {
                // Raw and Inverse act as a pair of radio options. Setting one to true clears the
                // other, but setting one to false leaves the other unchanged, so both can end up
                // false.
                if (value)
                    this.m_bRaw = false;
                m_bInverse = value;
                OnPropertyChanged("Inverse");
                // Both notifications are raised because either setter can change the other flag.
                OnPropertyChanged("Raw");
            }
        }

        /// <summary>
        /// Checks if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public bool ShouldSerializeInverse()
        {
            // Only a true value is written out. A false value is left out and falls back to the
            // field default when read back in.
            return Inverse;
        }

        /// <summary>
        /// Gets or sets whether the FSM is computed as keywords appear in documents.
        /// </summary>
        public bool Raw
        {
            get { return m_bRaw; }
            set
            {
                // This mirrors the Inverse setter: setting Raw to true clears Inverse.
                if (value)
                    this.m_bInverse = false;
                m_bRaw = value;
                OnPropertyChanged("Inverse");
                OnPropertyChanged("Raw");
            }
        }

        /// <summary>
        /// Checks if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public bool ShouldSerializeRaw()
        {
            // Raw defaults to true, so a false value is left out of the output. When read back in,
            // it is restored as true unless Inverse is set to true, which clears it.
            return Raw;
        }

        /// <summary>
        /// Member holding the minimum percentage a word should occur in documents.
        /// </summary>
        private double m_dMinPercentage = 1d;

        /// <summary>
        /// Gets or sets the minimum percentage a word should may occur in a certain amount of documents.
        /// </summary>
        public double MinimumPercentofFilesWordOccurs
        {
            // The value is stored as given with no range check. The default of 1 means one percent
            // of documents.
            get { return m_dMinPercentage; }
            set 
            {
                m_dMinPercentage = value;
                OnPropertyChanged("MinimumPercentofFilesWordOccurs");
            }
        }

        /// <summary>
        /// Member holding the maximum amount of indexed words.
        /// </summary>
        private int m_iMaxNumberOfWordsSelected = 1000;

        /// <summary>
        /// Gets or sets the maximum amount of words allowed to be chosen in the Word Selection panel.
        /// </summary>
        public int MaximumNumberOfIndexedWords
        {
            // The value is not checked against a range here. Zero or a negative value is stored
            // unchanged.
            get { return m_iMaxNumberOfWordsSelected; }
            set 
            {
                m_iMaxNumberOfWordsSelected = value;
                OnPropertyChanged("MaximumNumberOfIndexedWords");
            }
        }

        /// <summary>
        /// Member holding if the FSM should be outputted.
        /// </summary>
        private bool m_bFrequencyMatrix = true;

        /// <summary>
        /// Gets or sets if the FSM should be outputted.
        /// </summary>
        public bool FrequencyMatrix
        {
            get { return m_bFrequencyMatrix; }
            set 
            {
                m_bFrequencyMatrix = value;
                OnPropertyChanged("FrequencyMatrix");
            }
        }

        /// <summary>
        /// Member holding if the selected words should be outputted.
        /// </summary>
        private bool m_bSelectedWords = true;

        /// <summary>
        /// Gets or sets if the selected words should be outputted in the Words.
        /// </summary>
        public bool SelectedWords
        {
            get { return m_bSelectedWords; }
            set 
            {
                m_bSelectedWords = value;
                OnPropertyChanged("SelectedWords");
            }
        }

        /// <summary>
        /// Gets the Visibility of the concept tooltip.
        /// </summary>
        public Visibility ConceptToolTipVisibility
        {
            get
            {
                // The tooltip is shown only while concepts are disabled, presumably to explain why
                // the concept outputs are unavailable.
                if (!EnableConcepts)
                    return Visibility.Visible;
                else
                    return Visibility.Hidden;
            }
        }

        /// <summary>
        /// Member holding if Concepts should be outputted.
        /// </summary>
        private bool m_bEnableConcepts = true;

        /// <summary>
        /// Gets or sets if Concepts should be outputted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool EnableConcepts
        {
            get { return m_bEnableConcepts; }
            set 
            {
                // ConceptToolTipVisibility depends on this flag, so its change is raised too so
                // that bindings refresh.
                m_bEnableConcepts = value;
                OnPropertyChanged("EnableConcepts");
                OnPropertyChanged("ConceptToolTipVisibility");
            }
        }

        /// <summary>
        /// Member holding status if the results should be decomposed in SVD.
        /// </summary>
        private bool m_bPerformDecomposition = true;

        /// <summary>
        /// Gets or sets if the results should be decomposed in SVD.
        /// </summary>
        public bool PerformDecomposition
        {
            // This flag controls whether the six decomposition outputs below are serialized.
            get { return m_bPerformDecomposition; }
            set 
            {
                m_bPerformDecomposition = value;
                OnPropertyChanged("PerformDecomposition");
            }
        }

        /// <summary>
        /// Member holding if the ScreePlot should be outputted.
        /// </summary>
        private bool m_bScreePlot;

        /// <summary>
        /// Gets or sets if the ScreePlot should be outputted.
        /// </summary>
        public bool ScreePlot
        {
            get { return m_bScreePlot; }
            set 
            {
                m_bScreePlot = value;
                OnPropertyChanged("ScreePlot");
            }
        }

        /// <summary>
        /// Member holding if the Singular Values should be outputted.
        /// </summary>
        private bool m_bSingularValues;

        /// <summary>
        /// Gets or sets if the Singular Values should be outputted.
        /// </summary>
        public bool SingularValues
        {
            get { return m_bSingularValues; }
            set 
            {
                m_bSingularValues = value;
                OnPropertyChanged("SingularValues");
            }
        }

        /// <summary>
        /// Member holding if the Document Scores should be outputted.
        /// </summary>
        private bool m_bDocumentScore;

        /// <summary>
        /// Gets or sets if the Document Scores should be outputted.
        /// </summary>
        public bool DocumentScore
        {
            get { return m_bDocumentScore; }
            set 
            {
                m_bDocumentScore = value;
                OnPropertyChanged("DocumentScore");
            }
        }

        /// <summary>
        /// Member holding if the word coefficients should be outputted.
        /// </summary>
        private bool m_bCoefficient;

        /// <summary>
        /// Gets or sets if the word coefficents should be outputted.
        /// </summary>
        public bool Coefficient
        {
            get { return m_bCoefficient; }
            set 
            {
                m_bCoefficient = value;
                OnPropertyChanged("Coefficient");
            }
        }

        /// <summary>
        /// Member holding if the word importance should be outputted.
        /// </summary>
        private bool m_bImportance;

        /// <summary>
        /// Gets or sets if the word importance should be outputted.
        /// </summary>
        public bool Importance
        {
            get { return m_bImportance; }
            set 
            {
                m_bImportance = value;
                OnPropertyChanged("Importance");
            }
        }

        /// <summary>
        /// Member holding if the residuals should be outputted.
        /// </summary>
        private bool m_bResiduals;

        /// <summary>
        /// Gets or sets if the residuals should be outputted.
        /// </summary>
        public bool Residuals
        {
            get { return m_bResiduals; }
            set 
            {
                m_bResiduals = value;
                OnPropertyChanged("Residuals");
            }
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public bool ShouldSerializeScreePlot()
        {
            // The six decomposition outputs are written only when PerformDecomposition is true.
            // When it is false, their values are dropped and return to their defaults of false
            // when loaded.
            return PerformDecomposition;
        }
        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public bool ShouldSerializeSingularValues()
        {
            return PerformDecomposition;
        }
        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public bool ShouldSerializeDocumentScore()
        {
            return PerformDecomposition;
        }
        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public bool ShouldSerializeCoefficient()
        {
            return PerformDecomposition;
        }
        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public bool ShouldSerializeImportance()
        {
            return PerformDecomposition;
        }
        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public bool ShouldSerializeResiduals()
        {
            return PerformDecomposition;
        }


        #region Disable Serializing some Items

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeSummary()
        {
            // The inherited outputs in this region do not apply to this node, so they are never
            // serialized, whatever their values are.
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeRiskEstimate()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeBargraphOfPredictorImportance()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeTreeGraphs()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeTreeStructures()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeStartTree()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeEndTree()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeAnalysisDataSet()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeAllSamples()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeTestDataSet()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializePredictionDataSet()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializePredictedValues()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializePredictedVsResidual()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeObservedVsPredicted()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeObservedVsResidual()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeProbabilityPlotOfResiduals()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeHistogramOfResiduals()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeCPP()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeSVB()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeCSharp()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeJava()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeSAS()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeSQLCSharp()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeTeraData()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializeUDF()
        {
            return false;
        }

        /// <summary>
        /// Check if we're should serialize this property, and if so return as per its current value
        /// </summary>
        /// <returns>if should we serialize this property, and if so return as per its current value</returns>
        public override bool ShouldSerializePredictorImportance()
        {
            return false;
        }

        #endregion
    }
}
