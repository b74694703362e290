using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using STACluster;

namespace AlreRen.DataMinerNodes.ViewModel.JTC
{
    public class JoiningTreeClusteringSpecs : Specifications
    {
        #region Members
        private Boolean m_bMDDeletionCaseWise = true;
        private Boolean m_bMDDeletionMeanSubsitution;

        private Boolean m_bInputFileFlag;
        private Int32 m_bInputFileCount;
        private CluInputFile m_InputFile;

        private Int32 m_ipNumUpDown = 2;
        private Int32 m_irNumUpDown = 2;

        private Boolean m_bBatchProcessingAndReporting;

        private CluCaseOrVariable m_ClusterCaseOrVariable;
        private CluLinkageRule m_AmalgamationRule;
        private CluDistanceMeasure m_DistanceMeasure = CluDistanceMeasure.cDM_SquaredEuclidean;
        #endregion

        #region Macro Sensitive Variables Value
        protected override string VariablesInternalUse 
        { 
            get
            {
                // When a macro is being recorded, the variables are written as the quoted display
                // text.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                return m_VariablesStringForMacro;
            }
        }
        #endregion

        /// suppress the Input File Flag from the macro recording while keeping the same functionality
        /// "MainViewModelMacro"
        public Boolean ShouldSerializeInputFileFlag() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

        public Boolean InputFileFlag
        {
            get
            {
                return this.m_bInputFileFlag;
            }
            set
            {
                this.m_bInputFileFlag = value;
                OnPropertyChanged("InputFileFlag");
            }
        }

        public Boolean ShouldSerializeInputFileCount() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

        public Int32 InputFileCount
        {
            get
            {
                return this.m_bInputFileCount;
            }
            set
            {
                this.m_bInputFileCount = value;
                OnPropertyChanged("InputFileCount");
            }
        }

        public CluInputFile InputFile
        {
            get
            {
                return this.m_InputFile;
            }
            set
            {
                this.m_InputFile = value;
                OnPropertyChanged("InputFile");
                // A distance matrix as input resets the distance measure to Euclidean (index 0).
                if (m_InputFile == CluInputFile.cInputFile_DistanceMatrix)
                    DistanceMeasureIndex = 0;
            }
        }

        [XmlIgnore]
        public IJoiningTreeClusteringModel JTCMModelInterface
        {
            get
            {
                if (ModelInterface != null && ModelInterface is IJoiningTreeClusteringModel)
                {
                    return ModelInterface as IJoiningTreeClusteringModel;
                }
                return null;
            }
        }

        [XmlIgnore]
        public Int32 InputFileIndex
        {
            get
            {
                // While the flag is off and a model is attached, the getter asks the model for the
                // input type and writes it back into InputFile. After the count passes 2, the flag
                // is set and this stops. So reading the property has side effects.
                if (this.InputFileFlag == false && ModelInterface != null)
                {
                    Int32 InputFileIndex = 0;
                    if (this.JTCMModelInterface != null)
                    {
                        this.JTCMModelInterface.SetInputFileIndex(ref InputFileIndex);
                        if (this.InputFileCount > 2) this.InputFileFlag = true;
                        this.InputFileCount = this.InputFileCount + 1;
                    }

                    switch (InputFileIndex)
                    {
                        case 0: InputFile = CluInputFile.cInputFile_RawData; break;
                        case 1: InputFile = CluInputFile.cInputFile_DistanceMatrix; break;
                        // The model may return only 0 (raw data) or 1 (distance matrix); any other
                        // value throws.
                        default: throw new System.Exception();
                    }
                    return InputFileIndex;
                }
                else
                {
                    switch (InputFile)
                    {
                        case CluInputFile.cInputFile_RawData: return 0;
                        case CluInputFile.cInputFile_DistanceMatrix: return 1;
                        default: throw new System.Exception();
                    }
                }

            }
            set
            {
                switch (value)
                {
                    case 0: InputFile = CluInputFile.cInputFile_RawData; break;
                    case 1: InputFile = CluInputFile.cInputFile_DistanceMatrix; break;
                    default: throw new System.Exception();
                }
                OnPropertyChanged("InputFileIndex");
                OnPropertyChanged("RawDataEnabled");
                OnPropertyChanged("MDDeletionEnabled");
            }
        }

        [XmlIgnore]
        public Boolean RawDataEnabled
        {
            get
            {
                if (InputFileIndex == 0)
                    return true;
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("RawDataEnabled");
            }
        }

        [XmlIgnore]
        public Boolean prEnabled
        {
            get
            {
                // Index 4 is Minkowski, the only measure that uses p and r.
                if (DistanceMeasureIndex == 4)
                    return true;
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("prEnabled");
            }
        }

        public Boolean MDDeletionCaseWise
        {
            get
            {
                return this.m_bMDDeletionCaseWise;
            }
            set
            {
                // The two missing-data options rule each other out. Turning one on turns the other
                // off, and both can be off at the same time.
                if (value)
                    MDDeletionMeanSubsitution = false;
                this.m_bMDDeletionCaseWise = value;
                OnPropertyChanged("MDDeletionCaseWise");
                OnPropertyChanged("MDDeletionMeanSubsitution");
            }
        }

        public Boolean MDDeletionMeanSubsitution
        {
            get
            {
                return this.m_bMDDeletionMeanSubsitution;
            }
            set
            {
                if (value)
                    MDDeletionCaseWise = false;

                this.m_bMDDeletionMeanSubsitution = value;
                OnPropertyChanged("MDDeletionMeanSubsitution");
                OnPropertyChanged("MDDeletionCaseWise");
            }
        }

        [XmlIgnore]
        public Boolean MDDeletionEnabled
        {
            get
            {
                // Missing-data handling is off when the input is a distance matrix.
                if (InputFileIndex == 1)
                    return false;
                else
                    return true;
            }
            set
            {
                OnPropertyChanged("MDDeletionEnabled");
            }
        }

        public CluCaseOrVariable ClusterCaseOrVariable
        {
            get
            {
                return m_ClusterCaseOrVariable;
            }
            set
            {
                m_ClusterCaseOrVariable = value;
                OnPropertyChanged("ClusterCaseOrVariable");
            }
        }

        [XmlIgnore]
        public Int32 ClusterIndex
        {
            get
            {
                // UI index 0 clusters cases and 1 clusters variables; any other value throws.
                switch (ClusterCaseOrVariable)
                {
                    case CluCaseOrVariable.cvClusterCases: return 0;
                    case CluCaseOrVariable.cvClusterVariables: return 1;
                    default: throw new System.Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: ClusterCaseOrVariable = CluCaseOrVariable.cvClusterCases; break;
                    case 1: ClusterCaseOrVariable = CluCaseOrVariable.cvClusterVariables; break;
                    default: throw new System.Exception();
                }
                OnPropertyChanged("ClusterIndex");
            }
        }

        public CluLinkageRule AmalgamationRule
        {
            get
            {
                return this.m_AmalgamationRule;
            }
            set
            {
                this.m_AmalgamationRule = value;
                OnPropertyChanged("AmalgamationRule");
            }
        }

        [XmlIgnore]
        public Int32 AmalgamationRuleIndex
        {
            get
            {
                // The index has to match the order of the items in the linkage-rule list of the
                // UI; any other value throws.
                switch (AmalgamationRule)
                {
                    case CluLinkageRule.lrSingleLink: 
                        return 0;
                    case CluLinkageRule.lrCompleteLink:
                        return 1;
                    case CluLinkageRule.lrUnweightedPairGroupMethod:
                        return 2;
                    case CluLinkageRule.lrWeightedPairGroupMethodAvg:
                        return 3;
                    case CluLinkageRule.lrUnweightedCentroid:
                        return 4;
                    case CluLinkageRule.lrWeightedCentroid:
                        return 5;
                    case CluLinkageRule.lrWardsMethod:
                        return 6;
                    default:
                        throw new System.Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        AmalgamationRule = CluLinkageRule.lrSingleLink;
                        break;
                    case 1:
                        AmalgamationRule = CluLinkageRule.lrCompleteLink;
                        break;
                    case 2:
                        AmalgamationRule = CluLinkageRule.lrUnweightedPairGroupMethod;
                        break;
                    case 3:
                        AmalgamationRule = CluLinkageRule.lrWeightedPairGroupMethodAvg;
                        break;
                    case 4:
                        AmalgamationRule = CluLinkageRule.lrUnweightedCentroid;
                        break;
                    case 5:
                        AmalgamationRule = CluLinkageRule.lrWeightedCentroid;
                        break;
                    case 6:
                        AmalgamationRule = CluLinkageRule.lrWardsMethod;
                        break;
                    default:
                        throw new System.Exception();
                }
                OnPropertyChanged("AmalgamationRuleIndex");
            }
        }

        public CluDistanceMeasure DistanceMeasure
        {
            get
            {
                return m_DistanceMeasure;
            }
            set
            {
                m_DistanceMeasure = value;
                OnPropertyChanged("DistanceMeasure");
            }
        }

        [XmlIgnore]
        public Int32 DistanceMeasureIndex
        {
            get
            {
                // The index has to match the order of the items in the distance-measure list of
                // the UI. The default is squared Euclidean, which is 1.
                switch (DistanceMeasure)
                {
                    case CluDistanceMeasure.cDM_Euclidean: 
                        return 0;
                    case CluDistanceMeasure.cDM_SquaredEuclidean: 
                        return 1;
                    case CluDistanceMeasure.cDM_Chebychev: 
                        return 2;
                    case CluDistanceMeasure.cDM_Manhattan: 
                        return 3;
                    case CluDistanceMeasure.cDM_Minkowski: 
                        return 4;
                    case CluDistanceMeasure.cDM_Percentage: 
                        return 5;
                    case CluDistanceMeasure.cDM_Percentage_of_Disagreement: 
                        return 6;
                    default: 
                        throw new System.Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        DistanceMeasure = CluDistanceMeasure.cDM_Euclidean;
                        break;
                    case 1:
                        DistanceMeasure = CluDistanceMeasure.cDM_SquaredEuclidean;
                        break;
                    case 2:
                        DistanceMeasure = CluDistanceMeasure.cDM_Chebychev;
                        break;
                    case 3:
                        DistanceMeasure =  CluDistanceMeasure.cDM_Manhattan;
                        break;
                    case 4:
                        DistanceMeasure = CluDistanceMeasure.cDM_Minkowski;
                        break;
                    case 5:
                        DistanceMeasure = CluDistanceMeasure.cDM_Percentage;
                        break;
                    case 6:
                        DistanceMeasure = CluDistanceMeasure.cDM_Percentage_of_Disagreement;
                        break;
                    default:
                        throw new System.Exception();
                }
                OnPropertyChanged("DistanceMeasureIndex");
                // Changing the measure switches the p and r inputs on or off.
                OnPropertyChanged("prEnabled");
            }
        }

        public Int32 pNumUpDown
        {
            get
            {
                return this.m_ipNumUpDown;
            }
            set
            {
                this.m_ipNumUpDown = value;
                OnPropertyChanged("pNumUpDown");
            }
        }

        public Int32 rNumUpDown
        {
            get
            {
                return this.m_irNumUpDown;
            }
            set
            {
                this.m_irNumUpDown = value;
                OnPropertyChanged("rNumUpDown");
            }
        }

        public Boolean BatchProcessingAndReporting
        {
            get
            {
                return this.m_bBatchProcessingAndReporting;
            }
            set
            {
                this.m_bBatchProcessingAndReporting = value;
                OnPropertyChanged("BatchProcessingAndReporting");
            }
        }

        public JoiningTreeClusteringSpecs() : base()
        {
        }
    }
}
