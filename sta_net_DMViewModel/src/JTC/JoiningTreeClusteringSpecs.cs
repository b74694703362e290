/*
 * Holds the clustering settings a user edits: missing-data handling, raw data versus
 * distance-matrix input, whether cases or variables are clustered, the linkage rule, and the
 * distance measure. Each enum setting has a paired Int32 index property for list controls. Those
 * index properties map positions to enum members through fixed tables, throw for anything outside
 * the table, and are XmlIgnore, so only the enum form is saved. Setters raise change
 * notifications, and some also change related settings: choosing distance-matrix input resets the
 * distance measure, and each missing-data option switches the other off. The input type is read
 * from the model interface during the first few reads of InputFileIndex.
 */
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using STACluster;

namespace AlreRen.DataMinerNodes.ViewModel.JTC
{
    /// <summary>
    /// Derives from the shared Specifications base, which supplies ModelInterface, IsFlagSet,
    /// MacroValue, FirstVariableDisplay and the stored variables string used below.
    /// </summary>
    public class JoiningTreeClusteringSpecs : Specifications
    {
        #region Members
        /// <summary>
        /// Case-wise deletion starts on and mean substitution starts off. The two setters keep at
        /// most one of them true.
        /// </summary>
        private Boolean m_bMDDeletionCaseWise = true;
        private Boolean m_bMDDeletionMeanSubsitution;

        /// <summary>
        /// The flag and the count together limit how many InputFileIndex reads consult the model;
        /// see that getter.
        /// </summary>
        private Boolean m_bInputFileFlag;
        private Int32 m_iInputFileCount;
        private CluInputFile m_InputFile;

        /// <summary>
        /// Both numeric spinner values default to 2.
        /// </summary>
        private Int32 m_ipNumUpDown = 2;
        private Int32 m_irNumUpDown = 2;

        private Boolean m_bBatchProcessingAndReporting;

        private CluCaseOrVariable m_ClusterCaseOrVariable;
        private CluLinkageRule m_AmalgamationRule;
        /// <summary>
        /// Defaults to squared Euclidean, which DistanceMeasureIndex reports as 1.
        /// </summary>
        private CluDistanceMeasure m_DistanceMeasure = CluDistanceMeasure.scCluSquaredEuclidean;
        #endregion

        #region Macro Sensitive Variables Value
        /// <summary>
        /// While macro recording is flagged, the variables are written as the first-variable
        /// display's text in double quotes. Otherwise the base's stored variables string is
        /// returned.
        /// </summary>
        protected override string VariablesInternalUse 
        { 
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                return m_VariablesStringForMacro;
            }
        }
        #endregion

        /// suppress the Input File Flag from the macro recording while keeping the same functionality
        /// "MainViewModelMacro"
        public Boolean ShouldSerializeInputFileFlag() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

        /// <summary>
        /// Once this is true, InputFileIndex stops asking the model and answers from InputFile.
        /// </summary>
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

        /// <summary>
        /// Like the flag, the count is left out of macro XML but written in ordinary saves, so the
        /// number of model lookups already made survives a save and reload.
        /// </summary>
        public Boolean ShouldSerializeInputFileCount() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

        public Int32 InputFileCount
        {
            get
            {
                return this.m_iInputFileCount;
            }
            set
            {
                this.m_iInputFileCount = value;
                OnPropertyChanged("InputFileCount");
            }
        }

        /// <summary>
        /// Choosing a distance matrix forces DistanceMeasureIndex to 0 (Euclidean), which also
        /// notifies DistanceMeasureIndex and prEnabled. Choosing raw data leaves the distance
        /// measure as it is.
        /// </summary>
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
                if (m_InputFile == CluInputFile.scCluDistanceMatrix)
                    DistanceMeasureIndex = 0;
            }
        }

        /// <summary>
        /// Null unless the base ModelInterface implements IJoiningTreeClusteringModel.
        /// </summary>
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

        /// <summary>
        /// The getter has side effects. While InputFileFlag is false and any model interface
        /// exists, each read asks the clustering model for the index and writes it back through
        /// InputFile: 0 means raw data, 1 means distance matrix, and anything else throws. If the
        /// model interface is not the clustering one, the index stays 0 and InputFile is reset to
        /// raw data on every read.
        /// </summary>
        [XmlIgnore]
        public Int32 InputFileIndex
        {
            get
            {
                if (this.InputFileFlag == false && ModelInterface != null)
                {
                    Int32 InputFileIndex = 0;
                    if (this.JTCMModelInterface != null)
                    {
                        this.JTCMModelInterface.SetInputFileIndex(ref InputFileIndex);
                        // The check runs before the increment. Starting from 0, reads one to three
                        // raise the count to 3; the fourth read sets the flag and makes the count
                        // 4, and from then on reads only map the stored InputFile.
                        if (this.InputFileCount > 2) this.InputFileFlag = true;
                        this.InputFileCount = this.InputFileCount + 1;
                    }

                    switch (InputFileIndex)
                    {
                        case 0: InputFile = CluInputFile.scCluRawData; break;
                        case 1: InputFile = CluInputFile.scCluDistanceMatrix; break;
                        default: throw new System.Exception();
                    }
                    return InputFileIndex;
                }
                else
                {
                    // Once the flag is set, or when there is no model interface, the stored enum
                    // is mapped to its index. Any member other than the two known ones throws.
                    switch (InputFile)
                    {
                        case CluInputFile.scCluRawData: return 0;
                        case CluInputFile.scCluDistanceMatrix: return 1;
                        default: throw new System.Exception();
                    }
                }

            }
            // Setting the index changes InputFile, including its distance-measure reset for 1, and
            // then notifies the two properties derived from it.
            set
            {
                switch (value)
                {
                    case 0: InputFile = CluInputFile.scCluRawData; break;
                    case 1: InputFile = CluInputFile.scCluDistanceMatrix; break;
                    default: throw new System.Exception();
                }
                OnPropertyChanged("InputFileIndex");
                OnPropertyChanged("RawDataEnabled");
                OnPropertyChanged("MDDeletionEnabled");
            }
        }

        /// <summary>
        /// Derived only. Reading it goes through InputFileIndex, so it can trigger that getter's
        /// model lookup. The setter ignores its value and only notifies.
        /// </summary>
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

        /// <summary>
        /// True only for index 4, the Power measure. DistanceMeasureIndex's setter notifies this
        /// property.
        /// </summary>
        [XmlIgnore]
        public Boolean prEnabled
        {
            get
            {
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
            // Turning this on first switches mean substitution off through its setter. That nested
            // call passes false, so it never calls back here. Turning this off leaves the other
            // option alone, so both can be false.
            set
            {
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
            // Mirror of MDDeletionCaseWise: setting this true clears case-wise deletion.
            set
            {
                if (value)
                    MDDeletionCaseWise = false;

                this.m_bMDDeletionMeanSubsitution = value;
                OnPropertyChanged("MDDeletionMeanSubsitution");
                OnPropertyChanged("MDDeletionCaseWise");
            }
        }

        /// <summary>
        /// False only when InputFileIndex is 1. As with RawDataEnabled, reading it can consult the
        /// model.
        /// </summary>
        [XmlIgnore]
        public Boolean MDDeletionEnabled
        {
            get
            {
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

        /// <summary>
        /// 0 means cases and 1 means variables; any other enum value or index throws.
        /// InputsToClusterEnabled in the results class reads this getter.
        /// </summary>
        [XmlIgnore]
        public Int32 ClusterIndex
        {
            get
            {
                switch (ClusterCaseOrVariable)
                {
                    case CluCaseOrVariable.scCluCases: return 0;
                    case CluCaseOrVariable.scCluVariables: return 1;
                    default: throw new System.Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: ClusterCaseOrVariable = CluCaseOrVariable.scCluCases; break;
                    case 1: ClusterCaseOrVariable = CluCaseOrVariable.scCluVariables; break;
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

        /// <summary>
        /// Positions 0 to 6 run from single linkage to Ward. The getter and setter tables must stay
        /// mirror images of each other, or a round trip through the index changes the rule.
        /// </summary>
        [XmlIgnore]
        public Int32 AmalgamationRuleIndex
        {
            get
            {
                switch (AmalgamationRule)
                {
                    case CluLinkageRule.scCluSingle: 
                        return 0;
                    case CluLinkageRule.scCluComplete:
                        return 1;
                    case CluLinkageRule.scCluUnweightedPairGroupAverage:
                        return 2;
                    case CluLinkageRule.scCluWeightedPairGroupAverage:
                        return 3;
                    case CluLinkageRule.scCluUnweightedPairGroupCentroid:
                        return 4;
                    case CluLinkageRule.scCluWeightedPairGroupCentroid:
                        return 5;
                    case CluLinkageRule.scCluWard:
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
                        AmalgamationRule = CluLinkageRule.scCluSingle;
                        break;
                    case 1:
                        AmalgamationRule = CluLinkageRule.scCluComplete;
                        break;
                    case 2:
                        AmalgamationRule = CluLinkageRule.scCluUnweightedPairGroupAverage;
                        break;
                    case 3:
                        AmalgamationRule = CluLinkageRule.scCluWeightedPairGroupAverage;
                        break;
                    case 4:
                        AmalgamationRule = CluLinkageRule.scCluUnweightedPairGroupCentroid;
                        break;
                    case 5:
                        AmalgamationRule = CluLinkageRule.scCluWeightedPairGroupCentroid;
                        break;
                    case 6:
                        AmalgamationRule = CluLinkageRule.scCluWard;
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

        /// <summary>
        /// The same mirrored table for distance measures, from 0 Euclidean to 6 percent
        /// disagreement. For example, the default squared Euclidean reads as 1, and writing 4
        /// selects Power and makes prEnabled true.
        /// </summary>
        [XmlIgnore]
        public Int32 DistanceMeasureIndex
        {
            get
            {
                switch (DistanceMeasure)
                {
                    case CluDistanceMeasure.scCluEuclidean: 
                        return 0;
                    case CluDistanceMeasure.scCluSquaredEuclidean: 
                        return 1;
                    case CluDistanceMeasure.scCluChebychev: 
                        return 2;
                    case CluDistanceMeasure.scCluCityBlock: 
                        return 3;
                    case CluDistanceMeasure.scCluPower: 
                        return 4;
                    case CluDistanceMeasure.scCluPearson: 
                        return 5;
                    case CluDistanceMeasure.scCluPercentDisagreement: 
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
                        DistanceMeasure = CluDistanceMeasure.scCluEuclidean;
                        break;
                    case 1:
                        DistanceMeasure = CluDistanceMeasure.scCluSquaredEuclidean;
                        break;
                    case 2:
                        DistanceMeasure = CluDistanceMeasure.scCluChebychev;
                        break;
                    case 3:
                        DistanceMeasure =  CluDistanceMeasure.scCluCityBlock;
                        break;
                    case 4:
                        DistanceMeasure = CluDistanceMeasure.scCluPower;
                        break;
                    case 5:
                        DistanceMeasure = CluDistanceMeasure.scCluPearson;
                        break;
                    case 6:
                        DistanceMeasure = CluDistanceMeasure.scCluPercentDisagreement;
                        break;
                    default:
                        throw new System.Exception();
                }
                OnPropertyChanged("DistanceMeasureIndex");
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
