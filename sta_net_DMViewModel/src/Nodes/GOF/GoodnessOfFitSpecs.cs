/*
 * Holds the goodness-of-fit options for a data-mining node: eight switches that turn fit
 * statistics on or off, each raising a change notice, and a private continuous-or-categorical
 * dependent type. That type is exposed only as two mutually exclusive booleans plus two derived
 * visibility values that the UI can bind to. When a macro is being recorded, the variable text is
 * built from the two variable displays instead of the stored string.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using STATISTICA;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GOF
{
    public class GoodnessOfFitSpecs : DataMiningAnalysis.Specifications
    {
        /// <summary>
        /// Private, so it is saved only through the CategoricalDependent and ContinuousDependent
        /// booleans.
        /// </summary>
        private enum VariableType
        {
            Continuous,
            Categorical
        }

        /// <summary>
        /// The first four statistics start on and the last four start off.
        /// </summary>
        private bool m_bLeastSquareDeviationLSD = true;
        private bool m_bAverageDeviation = true;
        private bool m_bChiSquare = true;
        private bool m_bGSquare = true;
        private bool m_bRelativeSquaredError = false;
        private bool m_bRelativeAbsoluteError = false;
        private bool m_bCorrelationCoefficient = false;
        private bool m_bPercentDisagreement = false;
        /// <summary>
        /// Defaults to Continuous, the first enum member, so ContinuousDependent starts true.
        /// </summary>
        private VariableType m_VarType;

        /// <summary>
        /// By the ShouldSerialize naming convention that XmlSerializer honours,
        /// UsePreviousVariableSelection is never written.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        protected override string VariablesInternalUse
        {
            get
            {
                // With macro recording, the two MacroValue results are joined by " | " inside
                // double quotes: values A and B give "A | B" with the quotes included.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return string.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
                else
                    return m_VariablesStringForMacro;
            }
        }

        public bool LeastSquareDeviationLSD
        {
            get { return m_bLeastSquareDeviationLSD; }
            set
            {
                m_bLeastSquareDeviationLSD = value;
                OnPropertyChanged("LeastSquareDeviationLSD");
            }
        }

        public bool AverageDeviation
        {
            get { return m_bAverageDeviation; }
            set
            {
                m_bAverageDeviation = value;
                OnPropertyChanged("AverageDeviation");
            }
        }

        public bool ChiSquare
        {
            get { return m_bChiSquare; }
            set
            {
                m_bChiSquare = value;
                OnPropertyChanged("ChiSquare");
            }
        }

        public bool GSquare
        {
            get { return m_bGSquare; }
            set
            {
                m_bGSquare = value;
                OnPropertyChanged("GSquare");
            }
        }

        public bool RelativeSquaredError 
        {
            get { return m_bRelativeSquaredError; }
            set
            {
                m_bRelativeSquaredError = value;
                OnPropertyChanged("RelativeSquaredError");
            }
        }

        public bool RelativeAbsoluteError 
        {
            get { return m_bRelativeAbsoluteError; }
            set
            {
                m_bRelativeAbsoluteError = value;
                OnPropertyChanged("RelativeAbsoluteError");
            }
        }

        public bool CorrelationCoefficient 
        {
            get { return m_bCorrelationCoefficient; }
            set
            {
                m_bCorrelationCoefficient = value;
                OnPropertyChanged("CorrelationCoefficient");
            }
        }

        public bool PercentDisagreement 
        {
            get { return m_bPercentDisagreement; }
            set
            {
                m_bPercentDisagreement = value;
                OnPropertyChanged("PercentDisagreement");
            }
        }

        /// <summary>
        /// Setting false does nothing; the flag is cleared only when ContinuousDependent is set
        /// true.
        /// </summary>
        public bool CategoricalDependent
        {
            get
            {
                return (m_VarType == VariableType.Categorical);
            }

            set
            {
                // On a switch, all four linked properties are announced so both radio states and
                // both visibilities refresh.
                if (value)
                {
                    m_VarType = VariableType.Categorical;
                    OnPropertyChanged("CategoricalDependent");
                    OnPropertyChanged("CategoricalPredictorVisibility");
                    OnPropertyChanged("ContinuousDependent");
                    OnPropertyChanged("ContinuousPredictorVisibility");
                }
            }
        }

        /// <summary>
        /// Mirror of CategoricalDependent; exactly one of the pair is true, so reloading both saved
        /// values restores m_VarType.
        /// </summary>
        public bool ContinuousDependent
        {
            get
            {
                return (m_VarType == VariableType.Continuous);
            }

            set
            {
                if (value)
                {
                    m_VarType = VariableType.Continuous;
                    OnPropertyChanged("ContinuousDependent");
                    OnPropertyChanged("ContinuousPredictorVisibility");
                    OnPropertyChanged("CategoricalDependent");
                    OnPropertyChanged("CategoricalPredictorVisibility");
                }
            }
        }

        [XmlIgnore]
        public Visibility CategoricalPredictorVisibility
        {
            get
            {
                // Hidden keeps the layout space reserved, unlike Collapsed.
                if (CategoricalDependent)
                    return Visibility.Visible;
                else
                    return Visibility.Hidden;
            }
            // The assigned value is ignored, because visibility follows only from the dependent
            // type; the setter just raises the notice.
            set
            {
                OnPropertyChanged("CategoricalPredictorVisibility");
            }
        }

        [XmlIgnore]
        public Visibility ContinuousPredictorVisibility
        {
            get
            {
                if (ContinuousDependent)
                    return Visibility.Visible;
                else
                    return Visibility.Hidden;
            }
            // Ignores the value and only re-announces, since ContinuousDependent decides the
            // result.
            set
            {
                OnPropertyChanged("ContinuousPredictorVisibility");
            }
        }
    }
}
