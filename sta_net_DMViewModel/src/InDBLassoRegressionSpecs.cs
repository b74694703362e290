/*
 * Holds the lasso regression settings and variable roles for one node, switching between a linear
 * and a logistic algorithm. A switch clears the chosen variable lists through ResetSelection and
 * re-announces the algorithm flags, visibilities and name, because the dependent variable's
 * measurement type follows the algorithm. Penalties are kept both as a space-separated string for
 * XML and macros and as a double array. The getter rebuilds the string from the array, and the
 * setter parses the array from the string. Algorithm-specific options are serialized only for the
 * active algorithm, and the penalties command reaches the model only after WireCommands.
 */
using System;
using System.Windows;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows.Interop;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [
    ComVisible(true),
    Guid("c9e2a3a8-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class InDBLassoRegressionSpecs : Specifications, IInDBLassoRegressionSpecifications
    {
        /// <summary>
        /// In macro mode, the three variable lists are joined into one quoted string of the form
        /// "first | second | third", with each part passed through MacroValue. Otherwise, the base
        /// macro string is returned.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get 
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0} | {1} | {2}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay));
                    
                return m_VariablesStringForMacro; 
            }
        }
        /// <summary>
        /// Always false, so the previous-selection option never appears in this node's XML.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        { return false; }

        bool m_bLassoLinearRegression= true;
        private bool m_bResetVarSel;

        double m_dAlphaValue = 1.0;
        int m_iNumberOfLambdas = 100;
        double m_dLambdaRatio = 0.0001;
        double[ ] m_dUserDefinedPenaltyValues;
        string m_sUserDefinedPenalties;

        bool m_bCovarianceUpdateMethod = true;
        bool m_bNaiveMethod;
        bool m_bNewtonsMethod;
        bool m_bModifiedNewtonsMethod = true;
        bool m_bIncludeIntercept = true;
        int m_iNumberOfIterations = 10000;
        int m_iMaxNoOfVariablesInLargestModel = 20;
        int m_iConvergenceThreshold = 7;

        /// <summary>
        /// Clears all three variable strings when the first list has entries or m_bResetVarSel is
        /// already set. If the first list counts zero but its string is non-empty, nothing is
        /// cleared and the flag is set instead. So the first switch from that state keeps the
        /// selection, and the next one clears it. This class only ever sets the flag, so once set
        /// every later call clears.
        /// </summary>
        private void ResetSelection()
        {
            if (FirstVariablesCount > 0 || m_bResetVarSel)
            {
                if (!String.IsNullOrEmpty(FirstVariableString))
                    FirstVariableString = null;
                if (!String.IsNullOrEmpty(SecondVariableString))
                    SecondVariableString = null;
                if (!String.IsNullOrEmpty(ThirdVariableString))
                    ThirdVariableString = null;
            }
            else
                if (!String.IsNullOrEmpty(FirstVariableString))
                    m_bResetVarSel = true;
        }
        /// <summary>
        /// Raises notifications for both algorithm flags and the properties derived from them, so
        /// the view re-reads both radio states, both visibilities and the algorithm name.
        /// </summary>
        private void NotifyAlgorithmGroup()
        {            
            OnPropertyChanged("LassoLinearRegression");
            OnPropertyChanged("LassoLogisticRegression");
            OnPropertyChanged("LinearVisibility");
            OnPropertyChanged("LogisticVisibility");
            OnPropertyChanged("AlgoName");
        }
        public bool LassoLinearRegression { 
            get { return m_bLassoLinearRegression; } 
            // Setting true clears the logistic field directly, while setting false leaves both
            // flags false. Either way, the selection is reset and the group notified, even if the
            // value is unchanged.
            set { m_bLassoLinearRegression = value; if (value) m_bLassoLogisticRegression = false; ResetSelection(); NotifyAlgorithmGroup(); } 
        }
        /// <summary>
        /// Written only when true. On load, linear keeps its default of true unless a logistic
        /// element arrives and its setter clears linear.
        /// </summary>
        public bool ShouldSerializeLassoLinearRegression()
        { return LassoLinearRegression; }

        private bool m_bLassoLogisticRegression;
        public bool LassoLogisticRegression { 
            get { return m_bLassoLogisticRegression; } 
            set { m_bLassoLogisticRegression = value; if (value) m_bLassoLinearRegression = false; ResetSelection(); NotifyAlgorithmGroup(); }
        }
        public bool ShouldSerializeLassoLogisticRegression()
        { return LassoLogisticRegression; }

        public double AlphaValue { get { return m_dAlphaValue; } set { m_dAlphaValue = value; OnPropertyChanged("AlphaValue"); } }
        public int NumberOfLambdas { get { return m_iNumberOfLambdas; } set { m_iNumberOfLambdas = value; OnPropertyChanged("NumberOfLambdas"); } }
        public double LambdaRatio { get { return m_dLambdaRatio; } set { m_dLambdaRatio = value; OnPropertyChanged("LambdaRatio"); } }
        /// <summary>
        /// Returns null when neither algorithm is selected; the setter only raises a change
        /// notification.
        /// </summary>
        [XmlIgnore]
        public string AlgoName
        { get { if( LassoLinearRegression ) return "Linear Regression"; if ( LassoLogisticRegression ) return "Logistic Regression"; return null; }
            set { OnPropertyChanged("AlgoName"); } 
        }
        [XmlIgnore]
        public double[ ] UserDefinedPenaltyValues { get { return m_dUserDefinedPenaltyValues; } set { m_dUserDefinedPenaltyValues = value; OnPropertyChanged("UserDefinedPenaltyValues"); } }
        public string UserDefinedPenalties 
        { get 
        {
            // While a macro is being recorded, the stored string is returned in quotes, or the
            // quoted none resource when no penalties are set.
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (m_sUserDefinedPenalties != null)
                    return "\"" + m_sUserDefinedPenalties + "\"";

                return "\"" + Resource.RESOURCE_DISPLAY_NONE + "\"";
            }

            // The expected count is the sum of the third and second list sizes. The string is
            // rebuilt with current-culture formatting only when the array length matches and an
            // InputDescriptor exists, e.g. {0.5, 2} with two variables gives "0.5 2". Otherwise,
            // the stored string is left empty.
            int iNumVar = ThirdVariablesCount + SecondVariablesCount;
            m_sUserDefinedPenalties = "";
            if (m_dUserDefinedPenaltyValues != null && iNumVar > 0 && iNumVar == m_dUserDefinedPenaltyValues.Length)
            {
                if (InputDescriptor != null)
                {

                    InputDescriptor.VariablesStringToArray(ThirdVariableString).Concat(InputDescriptor.VariablesStringToArray(SecondVariableString));
                    int i = 0;
                    // Every value but the last is followed by a space, so the string has no
                    // trailing separator.
                    for (; i < iNumVar - 1; i++)
                        m_sUserDefinedPenalties += String.Format("{0} ", m_dUserDefinedPenaltyValues[i]);

                    m_sUserDefinedPenalties += String.Format("{0}", m_dUserDefinedPenaltyValues[i]);
                }
            }
            return m_sUserDefinedPenalties;
        }
        set { 
            // Passing the none resource text clears both the string and the array.
            if (Resource.RESOURCE_DISPLAY_NONE != value)
            {
                m_sUserDefinedPenalties = value;
                // A null or empty value is stored as is but leaves the previous array in place.
                if (m_sUserDefinedPenalties != null && m_sUserDefinedPenalties.Length > 0)
                {
                    String[] pensValue = m_sUserDefinedPenalties.Split(new String[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    m_dUserDefinedPenaltyValues = new double[pensValue.Length];
                    for (int i = 0; i < m_dUserDefinedPenaltyValues.Length; i++)
                    {
                        try
                        {
                            m_dUserDefinedPenaltyValues[i] = Convert.ToDouble(pensValue[i]);
                        }
                        catch
                        {
                            m_dUserDefinedPenaltyValues[i] = 1.0;
                        }
                    }
                }
            }
            else
            {
                m_sUserDefinedPenalties = null;
                m_dUserDefinedPenaltyValues = null;
            }
            OnPropertyChanged("UserDefinedPenalties");
        }
        }
        /// <summary>
        /// Depends on the stored string as left by the last get or set. A non-macro read whose
        /// array does not match the variable count leaves it empty, which suppresses it here.
        /// </summary>
        public bool ShouldSerializeUserDefinedPenalties()
        { return !(String.IsNullOrEmpty(m_sUserDefinedPenalties)); }
        /// <summary>
        /// Dependent Code dependent property bind with FirstVariableCode
        /// </summary>       
        public virtual string DependentCode
        {
            get  { return FirstVariableCode;  } 
            set  { FirstVariableCode = value; }
        }
        /// <summary>
        /// Written only for the logistic algorithm.
        /// </summary>
        public bool ShouldSerializeDependentCode()
        { return LassoLogisticRegression; }

        /// <summary>
        /// FirstVariableCode itself is omitted while recording a macro, so in that mode only
        /// DependentCode can carry the value.
        /// </summary>
        public override bool ShouldSerializeFirstVariableCode()
        { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

        /// <summary>
        /// Setting either of this pair true sets the other false through its property, which raises
        /// that notification too. Setting one false never turns the other on, so both can be false.
        /// The pair is written only for linear.
        /// </summary>
        public bool CovarianceUpdateMethod { get { return m_bCovarianceUpdateMethod; } 
            set { m_bCovarianceUpdateMethod = value; if( value ) NaiveMethod = false; OnPropertyChanged("CovarianceUpdateMethod"); } }
        public bool ShouldSerializeCovarianceUpdateMethod()
        { return LassoLinearRegression; }
        public bool NaiveMethod { get { return m_bNaiveMethod; } 
            set { m_bNaiveMethod = value; if (value) CovarianceUpdateMethod = false; OnPropertyChanged("NaiveMethod"); } }
        public bool ShouldSerializeNaiveMethod()
        { return LassoLinearRegression; }
        /// <summary>
        /// Follows the same exclusion rule as the pair above, but is written only for logistic.
        /// ModifiedNewtonsMethod starts true.
        /// </summary>
        public bool NewtonsMethod { get { return m_bNewtonsMethod; } 
            set { m_bNewtonsMethod = value; if (value) ModifiedNewtonsMethod = false; OnPropertyChanged("NewtonsMethod"); } }
        public bool ShouldSerializeNewtonsMethod()
        { return LassoLogisticRegression; }
        public bool ModifiedNewtonsMethod { get { return m_bModifiedNewtonsMethod; } 
            set { m_bModifiedNewtonsMethod = value; if (value) NewtonsMethod = false; OnPropertyChanged("ModifiedNewtonsMethod"); } }
        public bool ShouldSerializeModifiedNewtonsMethod()
        { return LassoLogisticRegression; }

        public bool IncludeIntercept { get { return m_bIncludeIntercept; } set { m_bIncludeIntercept = value; OnPropertyChanged("IncludeIntercept"); } }
        public int MaxNoOfVariablesInLargestModel
        { get { return m_iMaxNoOfVariablesInLargestModel; } set { m_iMaxNoOfVariablesInLargestModel = value; OnPropertyChanged("MaxNoOfVariablesInLargestModel"); } }
        public int NumberOfIterations
        { get { return m_iNumberOfIterations; } set { m_iNumberOfIterations = value; OnPropertyChanged("NumberOfIterations"); } }
        public int ConvergenceThreshold
        { get { return m_iConvergenceThreshold; } set { m_iConvergenceThreshold = value; OnPropertyChanged("ConvergenceThreshold"); } }
        /// <summary>
        /// Always false and getter-only, so XmlSerializer does not write it.
        /// </summary>
        public bool UseVFoldCrossValidation
        { get { return false; } }

        [XmlIgnore]
        public override TextDisplay FirstVariableCodeDisplay
        {
            // For logistic regression, every slot shows the generic selected text instead of the
            // code, while linear shows the code itself. With no code, an empty display is
            // returned.
            get
            {
                if (FirstVariableCode != null)
                {
                    if (LassoLogisticRegression)
                    {
                        string strTemp = Resource.ID_SELECTED;
                        return new TextDisplay(strTemp, strTemp, strTemp);
                    }
                    return new TextDisplay(FirstVariableCode, FirstVariableCode, FirstVariableCode);
                }

                return new TextDisplay();
            }
        }

        [XmlIgnore]
        public Visibility LinearVisibility
        { get { if (LassoLinearRegression) return Visibility.Visible; else return Visibility.Collapsed; } }
        [XmlIgnore]
        public Visibility LogisticVisibility
        { get { if (LassoLogisticRegression) return Visibility.Visible; else return Visibility.Collapsed; } }

        [XmlIgnore]
        public RelayCommand UserDefinePenaltiesCommand { get; private set; }

        /// <summary>
        /// Forwards to the model's penalties event only once both a model interface and
        /// ParametersObject exist; before wiring, the call does nothing.
        /// </summary>
        public void SetUserDefinePenalties(object val)
        {
            if (ModelInterface != null && ParametersObject != null)
            {
                (ModelInterface as ILassoRegressionModel).
                    event_SetUserDefinePenalties(val, new ViewModelEventArgs(this));
            }
        }

        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;
            // The command exists only after wiring, so bindings read null until then.
            UserDefinePenaltiesCommand = new RelayCommand(SetUserDefinePenalties);
        }

        /// <summary>
        /// The dependent variable's type follows the algorithm, and the setters of both algorithm
        /// flags reset the selection when it changes.
        /// </summary>
        public override MeasurementType getFirstVariableMeasureType()
        {
            if (LassoLogisticRegression)
                return MeasurementType.mtCategorical;
            else
                return MeasurementType.mtContinuous;
        }

        /// <summary>
        /// The second list is categorical whatever the algorithm; the third is always continuous.
        /// </summary>
        public override MeasurementType getSecondVariableMeasureType()
        { return MeasurementType.mtCategorical; }

        public override MeasurementType getThirdVariableMeasureType()
        { return MeasurementType.mtContinuous; }

        /// <summary>
        /// All defaults come from field initializers.
        /// </summary>
        public InDBLassoRegressionSpecs() 
        {
        }
    }
}
