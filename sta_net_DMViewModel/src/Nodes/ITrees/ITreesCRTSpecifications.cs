/*
 * Holds the stopping, cross-validation, goodness-of-fit and surrogate settings for a tree node,
 * exposed as properties that raise change notifications for data binding. Several setters notify
 * names other than their own, because other displayed values depend on them. The minimum child
 * node size is worked out lazily from the input case count the first time it is read. The three
 * goodness-of-fit flags share one enum field and act as a single choice, and ShouldSerialize
 * methods make the XML hold only the selected one. The surrogate limit is derived from the counts
 * of selected variables and clamps NumberOfSurrogates when it is read.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
    [ComVisible(false)]
    public class ItreesCRTSpecifications: TreeSpecifications
    {
       /// <summary>
       /// Reads and writes m_dMinimumCases, which starts at 3 in the field list at the end of the
       /// class.
       /// </summary>
       public double MinimumNToStop
        {
            get { return m_dMinimumCases; }
            set { m_dMinimumCases = value; OnPropertyChanged("MinimumNToStop"); }
        }

       public enum StoppingRules{

        PruneMisclassificationError =0,
        PruneDeviance = 1,
        FactDirectStopping = 2,
        PruneOnVariance = 4
    }

       /// <summary>
       /// Int32.MinValue marks "not yet set". On the first read with a model attached, the value
       /// becomes max(5, cases / 40) and is kept: 1000 cases give 25, and 100 cases give 2, so 5 is
       /// used. With no model, the sentinel itself is returned. Assigning Int32.MinValue brings the
       /// lazy computation back.
       /// </summary>
       public int MinimumChildNodeSizeToStop
        {
            get {
                if (m_iMinimumInChildNode == Int32.MinValue &&ModelInterface != null)
                {
                    m_iMinimumInChildNode = Math.Max(5,(int) (ModelInterface.NumberOfCasesInInput/40));
                }
                return m_iMinimumInChildNode;
                }
            set { m_iMinimumInChildNode = value; OnPropertyChanged("MinimumChildNodeSizeToStop"); }
        }

       public int MaximumNumberOfLevelsInTree
        {
            get { return m_iMaximumLevels; }
            set { m_iMaximumLevels = value; OnPropertyChanged("MaximumNumberOfLevelsInTree"); }
        }

       public int MaximumNumberOfNodes
        {
            get { return m_iMaximumNodes; }
            set { m_iMaximumNodes = value; OnPropertyChanged("MaximumNumberOfNodes"); }
        }
       public double FractionOfObjectToStop
        {
            get { return m_ifractionOfObject; }
            set { m_ifractionOfObject = value; OnPropertyChanged("FractionOfObjectToStop"); }
        }

       public int SeedForVFoldCrossValidation
        {
            get { return m_iSeed; }
            set { m_iSeed = value; OnPropertyChanged("SeedForVFoldCrossValidation"); }
        }
        bool m_bVFoldCrossValidation;
       /// <summary>
       /// Turning cross-validation off also clears CrossValidateTreeSequence, whose setter notifies
       /// this property again. Turning it on leaves the tree-sequence flag unchanged.
       /// </summary>
       public bool UseVFoldCrossValidation
        {
            get { return m_bVFoldCrossValidation; }
            set { 
                m_bVFoldCrossValidation = value;
                OnPropertyChanged("UseVFoldCrossValidation");
                if(!value) //use V-Fold cross validation could not be false because of tree sequence
                {
                    CrossValidateTreeSequence = false;
                }
            }
        }

       public int VValueForVFoldCrossValidation
        {
            get { return m_iVvalue; }
            set { m_iVvalue = value; OnPropertyChanged("VValueForVFoldCrossValidation"); }
        }

        bool m_bCrossValidateTreeSequence;
       /// <summary>
       /// Besides its own name, this notifies four dependent names, so bindings on the
       /// tree-sequence controls and the V-fold checkbox re-read their state. It does not change
       /// UseVFoldCrossValidation.
       /// </summary>
       public bool CrossValidateTreeSequence
       {
           get { return m_bCrossValidateTreeSequence; }
           set
           {
               m_bCrossValidateTreeSequence = value;
               OnPropertyChanged("CrossValidateTreeSequence");
               OnPropertyChanged("IsCrossValidationTreeSequenceChecked");
               OnPropertyChanged("TreeSequence");
               OnPropertyChanged("UseVFoldCrossValidation");
               OnPropertyChanged("EnableTreeSequence");
           }
       }

       public int StandardErrorRule
        {
            get { return m_iStanderedErrorRule; }
            set { m_iStanderedErrorRule = value;OnPropertyChanged("StandardErrorRule"); }
        }

       private enum GoodnessofFitMeasure
       {
           Gini = 0,
           ChiSquare = 1,
           GSquare = 2
       }

       /// <summary>
       /// Its default value, 0, is Gini, so a new object reports UseGiniMeasure as true. The three
       /// Use...Measure properties read this field as a single choice.
       /// </summary>
       GoodnessofFitMeasure m_GoodnessofFitFlag;
        /// <summary>
        /// Assigning true selects Gini. Assigning false changes nothing and only raises the
        /// notification, so a measure is cleared only by selecting another one.
        /// </summary>
        public bool UseGiniMeasure
        {
            get
            {
                return m_GoodnessofFitFlag == GoodnessofFitMeasure.Gini; 
            }
            set
            {
                if(value)
                {
                    m_GoodnessofFitFlag = GoodnessofFitMeasure.Gini; 
                }
                OnPropertyChanged("UseGiniMeasure");
            }
        }
        /// <summary>
        /// XmlSerializer calls this to decide whether to write the property. Only the selected
        /// measure is written, and on load, setting it true restores the choice. When no measure
        /// element is present, the default Gini stays selected.
        /// </summary>
        public bool ShouldSerializeUseGiniMeasure()
        {
            return UseGiniMeasure;
        }

        public bool UseChiSquareMeasure
        {
            get
            {
                return m_GoodnessofFitFlag == GoodnessofFitMeasure.ChiSquare; 
            }
            set
            {
                if (value)
                {
                    m_GoodnessofFitFlag = GoodnessofFitMeasure.ChiSquare; 
                }
                OnPropertyChanged("UseChiSquareMeasure");
            }
        }
        public bool ShouldSerializeUseChiSquareMeasure()
        {
            return UseChiSquareMeasure;
        }

        public bool UseGSquareMeasure
        {
            get
            {
                return m_GoodnessofFitFlag == GoodnessofFitMeasure.GSquare;
            }
            set
            {
                if (value)
                {
                    m_GoodnessofFitFlag = GoodnessofFitMeasure.GSquare;
                }
                OnPropertyChanged("UseGSquareMeasure");
            }
        }

        public bool ShouldSerializeUseGSquareMeasure()
        {
            return UseGSquareMeasure;
        }

        int m_iNumberSurrogates;
        public int NumberOfSurrogates
        {
            get { return m_iNumberSurrogates; }
            set { m_iNumberSurrogates = value; OnPropertyChanged("NumberOfSurrogates"); }
        }

        /// <summary>
        /// Changing the variable selection can change which predictors are chosen and how many
        /// surrogates are allowed, so both dependent names are notified.
        /// </summary>
        public override bool UsePreviousVariableSelection
        {
            get
            {
                return base.UsePreviousVariableSelection;
            }
            set
            {
                base.UsePreviousVariableSelection = value;
                OnPropertyChanged("IsPredictorSelected");
                OnPropertyChanged("MaxNumberForSurrogate");
            }
        }

        [XmlIgnore]
        public override string SecondVariableString
        {
            get
            {
                return base.SecondVariableString;
            }
            set
            {
                base.SecondVariableString = value;
                OnPropertyChanged("IsPredictorSelected");
                OnPropertyChanged("MaxNumberForSurrogate");
            }
        }

        [XmlIgnore]
        public override string ThirdVariableString
        {
            get
            {
                return base.ThirdVariableString;
            }
            set
            {
                base.ThirdVariableString = value;
                OnPropertyChanged("IsPredictorSelected");
                OnPropertyChanged("MaxNumberForSurrogate");
            }
        }

        /// <summary>
        /// The limit is one less than the total number of selected variables, and stays 0 when
        /// there are none. For example, 3 + 2 variables give 4, and a NumberOfSurrogates of 6 is
        /// lowered to 4 by this getter, which raises that property's notification. The setter
        /// ignores its value and only notifies.
        /// </summary>
        [XmlIgnore]
        public int MaxNumberForSurrogate
        {
            get
            {
                int maxCount = SecondVariablesCount + ThirdVariablesCount;
                if (maxCount > 0) maxCount--;
                if (NumberOfSurrogates > maxCount)
                {
                    NumberOfSurrogates = maxCount;
                }
                return maxCount;
            }
            set
            {
                OnPropertyChanged("MaxNumberForSurrogate");
            }
        }

        /// <summary>
        /// Always false in this class. It is virtual so subclasses can enable tree sequences, and
        /// NotifyEnableTreeSequence lets outside code ask bindings to re-read it.
        /// </summary>
        [XmlIgnore]
        public virtual bool EnableTreeSequence { 
            get { 
                return false;
            } 
        }

        public void NotifyEnableTreeSequence()
        {
            OnPropertyChanged("EnableTreeSequence");
        }

        double m_dMinimumCases = 3;
        /// <summary>
        /// Int32.MinValue is the sentinel that MinimumChildNodeSizeToStop replaces with a value
        /// derived from the case count.
        /// </summary>
        int m_iMinimumInChildNode = Int32.MinValue;
        int m_iMaximumLevels = 10;
        int m_iMaximumNodes = 1000;
        /// <summary>
        /// Despite the m_i prefix, this is a double holding the fraction 0.05.
        /// </summary>
        double m_ifractionOfObject = 0.05;
        int m_iSeed = 1;
        int m_iVvalue = 10;
        int m_iStanderedErrorRule = 1;
    }
}
