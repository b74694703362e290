/*
 * Holds the feature selection node's specification settings and its variable-selection commands.
 * FeatureSelectionSetDefaults reads an application option to choose between Cramér's V and
 * chi-square for categorical dependents. Those two flags are kept as complements by their setters.
 * The number of cuts for continuous variables is clamped to 1–20. WireCommands stores the
 * parameters object and creates the RelayCommands. These commands forward to the model only when
 * the model implements IFeatureSelectionModel.
 */
using System;
using System.Windows;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection
{
    public class FeatureSelectionSpecifications : DataMiningAnalysis.Specifications
    {
        private int m_iNumberofCutsContinuousPredictor = 10;
        private int m_iNumberofCutsContinuousDependent = 10;
        private bool m_bTreatContinuousasCategorical;
        private bool m_bCaseWiseDeletionMissingData;
        private bool m_bCategoricalDependentCramerV;
        private bool m_bCategoricalDependentChiSquare;

        /// <summary>
        /// Gets the running application through EnterpriseSupport and reads a numeric option from
        /// it. This sets the fields directly, so no change notification is raised.
        /// </summary>
        public void FeatureSelectionSetDefaults()
        {
            object CoreInterface = null;
            Support.EnterpriseSupport.GetApplicationForDotNet(ref CoreInterface);
            // The option's text is parsed with int.Parse, which throws if the text is not an
            // integer. A value of 0 selects Cramér's V, and any other value, for example 1,
            // selects chi-square.
            int cramerV = int.Parse(((object)((global::STATISTICA._Application)CoreInterface).Option[56236u]).ToString());
            if (cramerV == 0)
            {
                m_bCategoricalDependentCramerV = true;
                m_bCategoricalDependentChiSquare = false;
            }
            else
            {
                m_bCategoricalDependentCramerV = false;
                m_bCategoricalDependentChiSquare = true;
            }

        }



        public bool CategoricalDependentCramerV
        {
            get
            {
                return m_bCategoricalDependentCramerV;
            }

            // Sets the chi-square flag to the opposite value, so the pair is always complementary.
            // Only the partner property is announced, which updates the other radio button.
            set
            {
                m_bCategoricalDependentCramerV = value;
                m_bCategoricalDependentChiSquare = !value;

                OnPropertyChanged("CategoricalDependentChiSquare");
            }
        }
        public bool CategoricalDependentChiSquare
        {
            get
            {
                return m_bCategoricalDependentChiSquare;
            }

            // This mirrors CategoricalDependentCramerV. Setting chi-square to false turns Cramér's
            // V on.
            set
            {
                m_bCategoricalDependentChiSquare = value;
                m_bCategoricalDependentCramerV = !value;
                OnPropertyChanged("CategoricalDependentCramerV");
            }
        }
        public int NumberofCutsContinuousPredictor
        {
            get
            {
                return m_iNumberofCutsContinuousPredictor;
            }

            set
            {
                // Clamps the value into 1–20. For example, 0 becomes 1, 25 becomes 20 and 7 stays
                // 7. NumberofCutsContinuousDependent uses the same rule.
                m_iNumberofCutsContinuousPredictor = Math.Min(Math.Max(1, value), 20);
                OnPropertyChanged("NumberofCutsContinuousPredictor");
            }
        }

        public bool TreatContinuousasCategorical
        {
            get
            {
                return m_bTreatContinuousasCategorical;
            }

            set
            {
                m_bTreatContinuousasCategorical = value;
                OnPropertyChanged("TreatContinuousasCategorical");
            }
        }

        public bool CaseWiseDeletionMissingData
        {
            get
            {
                return m_bCaseWiseDeletionMissingData;
            }

            set
            {
                m_bCaseWiseDeletionMissingData = value;
                OnPropertyChanged("CaseWiseDeletionMissingData");
            }
        }

        public int NumberofCutsContinuousDependent
        {
            get
            {
                return m_iNumberofCutsContinuousDependent;
            }

            set
            {
                m_iNumberofCutsContinuousDependent = Math.Min(Math.Max(1, value), 20); 
                OnPropertyChanged("NumberofCutsContinuousDependent");
            }
        }
        #region Command
        /// <summary>
        /// Runs the base wiring first, then records the parameters object. The command handlers
        /// wrap that object in ViewModelEventArgs, so the commands are only useful after this call.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;
            SelectVariablesCommand = new RelayCommand(SelectVariablesCommandMethod);
            SelectCountVariableCommand = new RelayCommand(SelectCountVariableCommandMethod);
        }
        /// <summary>
        /// Exposes ModelInterface only when it implements IFeatureSelectionModel and returns null
        /// otherwise. XmlIgnore keeps it out of the saved XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IFeatureSelectionModel FeatureSelectionModelInterface
        {
            get
            {
                if (ModelInterface != null && ModelInterface is IFeatureSelectionModel)
                {
                    return ModelInterface as IFeatureSelectionModel;
                }
                return null;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; set; }

        /// <summary>
        /// Does nothing when the model is not a feature selection model. Otherwise it passes the
        /// command argument and the current parameters object to the model.
        /// SelectCountVariableCommandMethod works the same way.
        /// </summary>
        public void SelectVariablesCommandMethod(object val)
        {
            var fsModel = FeatureSelectionModelInterface;
            if (fsModel != null)
            {
                fsModel.SelectVariablesCommandMethod(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectCountVariableCommand { get; set; }

        public void SelectCountVariableCommandMethod(object val)
        {
            var fsModel = FeatureSelectionModelInterface;
            if (fsModel != null)
            {
                fsModel.SelectCountVariableCommandMethod(val, new ViewModelEventArgs(ParametersObject));
            }
        }
       
        #endregion
    }
}
