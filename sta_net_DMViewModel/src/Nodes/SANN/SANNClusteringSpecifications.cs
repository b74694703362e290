/*
 * Holds the training settings of the clustering neural network analysis as bindable properties,
 * with each setter storing its value and raising a change notification. Target selection is
 * switched off: the enable flags always read false and the target lists always read null. The
 * randomization settings share two value properties between a normal and a uniform mode, and the
 * mode flags choose which pair of fields these properties read and write. Topology, training,
 * neighborhood, learning rate and randomization values are written to XML on every save, while
 * stopping conditions and display flags are written only when enabled.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    #region MLPViewModelSpecifications
    /// <summary>
    /// A new clustering node starts with a 2 by 2 topology, 1000 training cycles, a neighborhood
    /// going from 3 to 0 and a learning rate going from 0.1 to 0.02.
    /// </summary>
    public class SANNClusteringSpecifications : SANNGeneralSpecifications
    {
        #region Target
        /// <summary>
        /// Always false whatever is assigned; the setter forces the base field to false and raises
        /// the notification so a bound control stays disabled. The categorical flag below works the
        /// same way.
        /// </summary>
        [XmlIgnore]
        public override bool AreContinuousTargetsEnabled
        {
            get
            {
                return false;
            }
            set
            {
                m_bAreContinuousTargetsEnabled = false;
                OnPropertyChanged("AreContinuousTargetsEnabled");
            }
        }
        [XmlIgnore]
        public override bool AreCategoricalTargetsEnabled
        {
            get
            {
                return false;
            }
            set
            {
                m_bAreCategoricalTargetsEnabled = false;
                OnPropertyChanged("AreCategoricalTargetsEnabled");
            }
        }
        /// <summary>
        /// Target lists always read as null and assigned lists are discarded, so no target can be
        /// set for clustering.
        /// </summary>
        public override String[] ContinuousTargetsList
        {
            get
            {
                return null;
            }
            set
            {
                OnPropertyChanged("ContinuousTargetsList");
            }
        }
        public override String[] CategoricalTargetsList
        {
            get
            {
                return null;
            }
            set
            {
                OnPropertyChanged("CategoricalTargetsList");
            }
        }
        /// <summary>
        /// Targets are left out of XML while macro recording is flagged and written otherwise.
        /// </summary>
        public override bool ShouldSerializeContinuousTargets()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        public override bool ShouldSerializeCategoricalTargets()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion
        #region Topology
        /// <summary>
        /// Grid height and width of the topology. Both default to 2, are stored as given and are
        /// written on every save.
        /// </summary>
        private int m_iTopologicalHeight = 2;
        private int m_iTopologicalWidth = 2;
        public int TopologicalHeight
        {
            get { return m_iTopologicalHeight; }
            set
            {
                m_iTopologicalHeight = value;
                OnPropertyChanged("TopologicalHeight");
            }
        }
        public int TopologicalWidth
        {
            get { return m_iTopologicalWidth; }
            set
            {
                m_iTopologicalWidth = value;
                OnPropertyChanged("TopologicalWidth");
            }
        }
        public virtual bool ShouldSerializeTopologicalWidth()
        {
            return true;
        }
        public virtual bool ShouldSerializeTopologicalHeight()
        {
            return true;
        }
        #endregion
        #region Training
        /// <summary>
        /// Defaults to 1000 and is written on every save.
        /// </summary>
        private int m_iTrainingCycles = 1000;
        public int TrainingCycles
        {
            get { return m_iTrainingCycles; }
            set
            {
                m_iTrainingCycles = value;
                OnPropertyChanged("TrainingCycles");
            }
        }
        public virtual bool ShouldSerializeTrainingCycles()
        {
            return true;
        }
        #endregion
        #region Neighborhood
        /// <summary>
        /// Neighborhood size at the start and end of training, 3 and 0 by default; both are stored
        /// as given and written on every save.
        /// </summary>
        private int m_iNeighborhoodStart = 3;
        private int m_iNeighborhoodEnd = 0;
        public int NeighborhoodStart
        {
            get { return m_iNeighborhoodStart; }
            set
            {
                m_iNeighborhoodStart = value;
                OnPropertyChanged("NeighborhoodStart");
            }
        }
        public int NeighborhoodEnd
        {
            get { return m_iNeighborhoodEnd; }
            set
            {
                m_iNeighborhoodEnd = value;
                OnPropertyChanged("NeighborhoodEnd");
            }
        }
        public virtual bool ShouldSerializeNeighborhoodStart()
        {
            return true;
        }
        public virtual bool ShouldSerializeNeighborhoodEnd()
        {
            return true;
        }
        #endregion
        #region Learning Rate
        /// <summary>
        /// Learning rate at the start and end of training, 0.1 and 0.02 by default, written on
        /// every save.
        /// </summary>
        private double m_dLearningRateStart = 0.1;
        private double m_dLearningRateEnd = 0.02;
        public double LearningRateStart
        {
            get { return m_dLearningRateStart; }
            set
            {
                m_dLearningRateStart = value;
                OnPropertyChanged("LearningRateStart");
            }
        }
        public double LearningRateEnd
        {
            get { return m_dLearningRateEnd; }
            set
            {
                m_dLearningRateEnd = value;
                OnPropertyChanged("LearningRateEnd");
            }
        }
        public virtual bool ShouldSerializeLearningRateStart()
        {
            return true;
        }
        public virtual bool ShouldSerializeLearningRateEnd()
        {
            return true;
        }
        #endregion
        #region Stopping Conditions
        /// <summary>
        /// Stopping conditions are off by default. The error-change threshold (0.0000001) and the
        /// window (20) are kept, but they are written only while the feature is enabled, so a
        /// reload with it off restores these defaults.
        /// </summary>
        private bool m_bEnableStoppingConditions = false;
        private double m_dStoppingConditionChangeInError = 0.0000001;
        private int m_iStoppingConditionWindow = 20;
        public bool EnableStoppingConditions
        {
            get { return m_bEnableStoppingConditions; }
            set
            {
                m_bEnableStoppingConditions = value;
                OnPropertyChanged("EnableStoppingConditions");
            }
        }
        public double StoppingConditionChangeInError
        {
            get { return m_dStoppingConditionChangeInError; }
            set
            {
                m_dStoppingConditionChangeInError = value;
                OnPropertyChanged("StoppingConditionChangeInError");
            }
        }
        public int StoppingConditionWindow
        {
            get { return m_iStoppingConditionWindow; }
            set
            {
                m_iStoppingConditionWindow = value;
                OnPropertyChanged("StoppingConditionWindow");
            }
        }
        public virtual bool ShouldSerializeEnableStoppingConditions()
        {
            return EnableStoppingConditions;
        }
        public virtual bool ShouldSerializeStoppingConditionChangeInError()
        {
            return EnableStoppingConditions;
        }
        public virtual bool ShouldSerializeStoppingConditionWindow()
        {
            return EnableStoppingConditions;
        }
        #endregion
        #region Randomization
        /// <summary>
        /// m_dMean has no initializer and so starts at 0. Normal mode therefore begins with mean 0
        /// and variance 0.1, and uniform mode with the range -0.1 to 0.1.
        /// </summary>
        private bool m_bUseNormalRandomization = true;
        private bool m_bUseUniformRandomization = false;
        private double m_dMean;
        private double m_dMin = -0.1;
        private double m_dVariance = 0.1;
        private double m_dMax = 0.1;
        /// <summary>
        /// Choosing normal mode turns uniform mode off, and the nested setter receives false, so it
        /// does not set this property again. Turning normal off leaves uniform unchanged, so both
        /// can be off. The shared value properties are also announced because the fields they read
        /// change with the mode.
        /// </summary>
        public bool UseNormalRandomization
        {
            get { return m_bUseNormalRandomization; }
            set
            {
                m_bUseNormalRandomization = value;
                if (value)
                {
                    UseUniformRandomization = false;
                }
                OnPropertyChanged("UseNormalRandomization");
                OnPropertyChanged("RandomizationMeanOrMin");
                OnPropertyChanged("RandomizationVarianceOrMax");
            }
        }
        /// <summary>
        /// Turning uniform on turns normal off, the same way UseNormalRandomization does in the
        /// other direction.
        /// </summary>
        public bool UseUniformRandomization
        {
            get { return m_bUseUniformRandomization; }
            set
            {
                m_bUseUniformRandomization = value;
                if (value)
                {
                    UseNormalRandomization = false;
                }
                OnPropertyChanged("UseUniformRandomization");
                OnPropertyChanged("RandomizationMeanOrMin");
                OnPropertyChanged("RandomizationVarianceOrMax");
            }
        }
        /// <summary>
        /// Reads and writes the mean in normal mode and the minimum otherwise, which includes the
        /// case where both mode flags are off. The field of the unused mode keeps its value, so
        /// with the defaults it reads 0 in normal mode and -0.1 after switching to uniform. The
        /// field written depends on the mode at the moment of assignment, so the mode flags need to
        /// be set before this value.
        /// </summary>
        public double RandomizationMeanOrMin
        {
            get
            {
                if (UseNormalRandomization)
                {
                    return m_dMean;
                }
                else
                {
                    return m_dMin;
                }
            }
            set
            {
                if (UseNormalRandomization)
                {
                    m_dMean = value;
                }
                else
                {
                    m_dMin = value;
                }
                OnPropertyChanged("RandomizationMeanOrMin");
            }
        }
        /// <summary>
        /// Uses the same scheme for the variance in normal mode and the maximum otherwise; both
        /// default to 0.1.
        /// </summary>
        public double RandomizationVarianceOrMax
        {
            get
            {
                if (UseNormalRandomization)
                {
                    return m_dVariance;
                }
                else
                {
                    return m_dMax;
                }
            }
            set
            {
                if (UseNormalRandomization)
                {
                    m_dVariance = value;
                }
                else
                {
                    m_dMax = value;
                }
                OnPropertyChanged("RandomizationVarianceOrMax");
            }
        }
        /// <summary>
        /// Each mode flag is written only when true. A false normal flag is not written; on reload,
        /// the uniform flag is written as true and turns normal off through its setter.
        /// </summary>
        public virtual bool ShouldSerializeUseNormalRandomization()
        {
            return UseNormalRandomization;
        }
        public virtual bool ShouldSerializeUseUniformRandomization()
        {
            return UseUniformRandomization;
        }
        /// <summary>
        /// Only the value of the mode in effect is written, because these properties read through
        /// the current mode; the other mode's field falls back to its default on reload.
        /// </summary>
        public virtual bool ShouldSerializeRandomizationMeanOrMin()
        {
            return true;
        }
        public virtual bool ShouldSerializeRandomizationVarianceOrMax()
        {
            return true;
        }
        #endregion
        #region Network Initialization
        /// <summary>
        /// A fixed seed is off by default, with 1000 as the preset seed value.
        /// </summary>
        private bool m_bUseFixedSeedForNetworkInitialization = false;
        private int m_iNetworkInitializationFixedSeedValue = 1000;
        public bool UseFixedSeedForNetworkInitialization
        {
            get { return m_bUseFixedSeedForNetworkInitialization; }
            set
            {
                m_bUseFixedSeedForNetworkInitialization = value;
                OnPropertyChanged("UseFixedSeedForNetworkInitialization");
            }
        }
        public int NetworkInitializationFixedSeedValue
        {
            get { return m_iNetworkInitializationFixedSeedValue; }
            set
            {
                m_iNetworkInitializationFixedSeedValue = value;
                OnPropertyChanged("NetworkInitializationFixedSeedValue");
            }
        }
        public virtual bool ShouldSerializeANSUseFixedSeedForNetworkInitialization()
        {
            return UseFixedSeedForNetworkInitialization;
        }
        public virtual bool ShouldSerializeANSNetworkInitializationFixedSeedValue()
        {
            return UseFixedSeedForNetworkInitialization;
        }
        #endregion
        #region Performance
        /// <summary>
        /// Display flags for the real-time training graph and the train and test errors. The
        /// clustering results specifications read and write them through TrainingErrorGraph,
        /// TrainError and TestError, and each flag is written only when true.
        /// </summary>
        private bool m_bDisplayRealTimeTrainingGraph = false;
        public bool DisplayRealTimeTrainingGraph
        {
            get { return m_bDisplayRealTimeTrainingGraph; }
            set
            {
                m_bDisplayRealTimeTrainingGraph = value;
                OnPropertyChanged("DisplayRealTimeTrainingGraph");
            }
        }
        private bool m_bDisplayTrainError = false;
        public bool DisplayTrainError
        {
            get { return m_bDisplayTrainError; }
            set
            {
                m_bDisplayTrainError = value;
                OnPropertyChanged("DisplayTrainError");
            }
        }
        private bool m_bDisplayTestError = false;
        public bool DisplayTestError
        {
            get { return m_bDisplayTestError; }
            set
            {
                m_bDisplayTestError = value;
                OnPropertyChanged("DisplayTestError");
            }
        }
        public virtual bool ShouldSerializeDisplayRealTimeTrainingGraph()
        {
            return DisplayRealTimeTrainingGraph;
        }
        public virtual bool ShouldSerializeDisplayTrainError()
        {
            return DisplayTrainError;
        }
        public virtual bool ShouldSerializeDisplayTestError()
        {
            return DisplayTestError;
        }
        #endregion
    }
    #endregion
}
