/*
 * Specification view model for support vector machine training, built on the shared SNN
 * specifications. It holds the training type, the kernel and its parameters, the cross-validation
 * search ranges, the optimization limits and the class penalties. Mutually exclusive options are
 * kept exclusive by setters that clear their siblings' fields and raise notifications, and
 * computed Enable properties tell the view which inputs apply. UsePreviousVariableSelection
 * switches itself on for a usable variable layout, refuses a layout with both categorical and
 * continuous dependents, and asks the model interface to reset and regenerate data-specific
 * variable state. Validate adds a test-sample check. VariablesInternalUse and PenaltyList produce
 * quoted text while a macro is being recorded.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a17f-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SNNSupportVectorMachineSpecs : SNNSpecifications, ISNNSupportVectorMachineSpecs
    {
        /// <summary>
        /// Backing for UncheckOnValidation; the UsePreviousVariableSelection setter sets it when it
        /// has to force the option off.
        /// </summary>
        private bool m_bUncheckOnValidation;

        /// <summary>
        /// Both flags are constant here; EnableTestOverall relies on IsSupportVectorMachine being
        /// true.
        /// </summary>
        public override Boolean IsSupportVectorMachine { get { return true; } }
        public override Boolean IsClassificationAnalysis { get { return true; } }

        public override bool UsePreviousVariableSelection
        {
            get
            {
                // Applies only while no value is stored in m_UsePreviousVariableSelection and an
                // input descriptor exists; otherwise the base value is returned as it is.
                if (m_UsePreviousVariableSelection == null && InputDescriptor != null)
                {
                    //candition "if" has no classification dependent variable and no regression dependent variable
                    Boolean conif1 = (InputDescriptor.ArrayCategoricalDependentVariables() == null || InputDescriptor.ArrayCategoricalDependentVariables().Length == 0) &&
                                          (InputDescriptor.ArrayContinuousDependent() == null || InputDescriptor.ArrayContinuousDependent().Length == 0);
                    //second condition "if" has a classification dependent variable and a regression dependent variable
                    Boolean conif2 = (InputDescriptor.ArrayCategoricalDependentVariables() != null && InputDescriptor.ArrayCategoricalDependentVariables().Length > 0) &&
                         (InputDescriptor.ArrayContinuousDependent() != null && InputDescriptor.ArrayContinuousDependent().Length > 0);
                    //candition "if" has no continuous independent variables no no categorical independent variables
                    Boolean conif3 = (InputDescriptor.ArrayContinuousPredictors() == null || InputDescriptor.ArrayContinuousPredictors().Length == 0) &&
                                           (InputDescriptor.ArrayCategoricalPredictors() == null || InputDescriptor.ArrayCategoricalPredictors().Length == 0);

                    // Switches on only with exactly one kind of dependent and at least one
                    // predictor. Example: one categorical dependent and two continuous predictors
                    // makes all three conditions false, so the option becomes true. Writing
                    // through base skips this class's setter, so no message is shown and no
                    // variables are regenerated here.
                    if (!conif1 && !conif2 && !conif3)
                    {
                        base.UsePreviousVariableSelection = true;
                    }
                }
                return base.UsePreviousVariableSelection;
            }
            set
            {
                // Without an input descriptor no check runs and UncheckOnValidation keeps its
                // previous value.
                if(InputDescriptor != null)
                {
                    //has a classification dependent variable and a regression dependent variable
                    if (value && InputDescriptor.ArrayCategoricalDependentVariables() != null && InputDescriptor.ArrayCategoricalDependentVariables().Length > 0 &&
                                   InputDescriptor.ArrayContinuousDependent() != null && InputDescriptor.ArrayContinuousDependent().Length > 0)
                    {
                        // The message is shown only when the parameters object is an
                        // SNNSupportVectorMachine and a model interface exists; the value is
                        // forced off either way.
                        if (this.ParametersObject != null && this.ParametersObject is SNNSupportVectorMachine && this.ModelInterface != null)
                        {
                            (this.ModelInterface as ISNNSupportVectorMachineModel).ShowUsePreviousVariableSelectionValidationMessage();
                        }
                        value = false;
                        UncheckOnValidation = true;
                    }
                    else
                    {
                        UncheckOnValidation = false;
                    }
                }
                // The value, possibly forced to false above, is stored before the data-specific
                // variable state is rebuilt, so the rebuild sees the new setting.
                base.UsePreviousVariableSelection = value;
                if (ParametersObject != null && ModelInterface != null)
                {
                    SNNSupportVectorMachine parameters = ParametersObject as SNNSupportVectorMachine;
                    SNNSupportVectorMachineSpecs specs = parameters.Specs;
                    SNNSupportVectorMachineResults results = parameters.Results;
                    ISNNSupportVectorMachineModel modelinterface = this.ModelInterface as ISNNSupportVectorMachineModel;
                    // Reset runs before Generate, and only when the specs, the results and the
                    // typed model interface are all present.
                    if (specs != null && results != null && modelinterface != null)
                    {
                        modelinterface.ResetDataSpecificOnVars(specs, results);
                        modelinterface.GenerateDataSpecificOnVars(specs, results);
                    }
                }
            }
        }

        /// <summary>
        /// Not serialized; it raises a notification so a bound view can react when the option was
        /// turned off by validation.
        /// </summary>
        [XmlIgnore()]
        public Boolean UncheckOnValidation
        {
            get
            {
                return m_bUncheckOnValidation;
            }
            set
            {
                m_bUncheckOnValidation = value;
                OnPropertyChanged("UncheckOnValidation");
            }
        }

        public override void WireCommands(Object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            // The penalty command is created only here, so SetClassPenaltyCmd stays null until
            // WireCommands has run.
            SetClassPenaltyCmd = new RelayCommand(SetClassPenaltyButton);
        }

        public override bool Validate()
        {
            // The extra check runs only when the base validation passed and a subset variable is
            // used with the test sample on.
            bool bret = base.Validate();
            if (bret)
            {
                // SVM the testsample subset sampling variable cannot be a varible in dependent variable nor in predictors
                // so these varables cannot be calculated round the svm's grid
                if (this.UseSubsetVariable && TestSample.StatusOn == true)
                {
                    List<string> checkvars = new List<string>();
                    ViewModelMainBase _visualElementHolder = this.ParametersObject as ViewModelMainBase;
                    // The descriptor comes from the parameters object's model interface; without
                    // it no names are gathered, checkvars stays empty and the check below is
                    // skipped.
                    InputDescriptorInfo _iDesc = _visualElementHolder != null && _visualElementHolder.ModelInterface != null ? _visualElementHolder.ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null) as InputDescriptorInfo : null;
                    // get the independent & dependent variables
                    if(this.FifthVariableString!=null && _iDesc!=null)
                        checkvars = checkvars.Concat(_iDesc.VariablesStringToArray(this.FifthVariableString)).ToList<string>();
                    // Names from the fifth, first, second and third variable strings are appended
                    // in that order; duplicates are kept.
                    if(this.FirstVariableString!=null && _iDesc!=null)
                        checkvars = checkvars.Concat(_iDesc.VariablesStringToArray(this.FirstVariableString).ToList<string>()).ToList<string>();
                    if(this.SecondVariableString!=null && _iDesc!=null)
                        checkvars = checkvars.Concat(_iDesc.VariablesStringToArray(this.SecondVariableString).ToList<string>()).ToList<string>();
                    if (this.ThirdVariableString != null && _iDesc != null)
                        checkvars = checkvars.Concat(_iDesc.VariablesStringToArray(this.ThirdVariableString).ToList<string>()).ToList<string>();

                    // check if subset sampling variable is one of these
                    if (_visualElementHolder != null && _visualElementHolder.ModelInterface != null && checkvars.Count > 0)
                    {
                        InputDescriptorInfo iDesc = (_visualElementHolder.ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null) as InputDescriptorInfo);
                        // The loop below reads one index per collected name from this array.
                        int[] checkvaridxs = iDesc.GetVariableIndexesFromVariableNames(checkvars.ToArray<string>()); // indexes of vars selected in Dependent & indep

                        // get test sample variable index
                        int testsampleIndex = 0;
                        if (this.TestSample.VariableForAnalysisString != null && this.TestSample.VariableForAnalysisString.Length > 0)
                        {
                            // Only the first index returned for the test-sample variable is used.
                            // When the test-sample string is empty the index stays 0, so selected
                            // variables are compared with index 0.
                            testsampleIndex = iDesc.GetVariableIndexesFromVariableNames(this.TestSample.VariableForAnalysisString)[0]; // index of test sample var
                        }

                        for (int kk = 0; kk < checkvars.Count; kk++) // loop through selected variable indexes
                        {
                            // Example: selected indexes [2, 5] with test-sample index 5 throws on
                            // the second entry. Failure is reported by this exception, not by
                            // returning false.
                            if (checkvaridxs[kk] == testsampleIndex) // test the index of each selected variable to entered subset sample var
                                throw new ValidateOnOKException(Resource.ERR_SVM_SUBSETSAMPLING_INVALIDSAMPLINGVAR);
                        }
                    }
                }
                bret = true;
            }
            return bret;
        }

        /// <summary>
        /// Reorders a four-part, pipe-separated list and leaves any other count unchanged. For
        /// example, "a|b|c|d" becomes "b | d | c | | a". Split does not trim, so any spaces around
        /// the parts are kept.
        /// </summary>
        protected string VariableMacroStringFormat(string varss)
        {
            string vss = varss;
            string[] vars = varss.Split(new char[] { '|' });
            if (vars.Length == 4)
            {
                vss = string.Format("{0} | {1} | {2} | | {3}", vars[1], vars[3], vars[2], vars[0]);
            }
            return vss;
        }

        protected override String VariablesInternalUse
        {
            get
            {
                string resstr = null;
                // While a macro is recorded the list is built fresh from the display values in the
                // order fifth, first, third, second, in quotes; otherwise the stored string is
                // returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    resstr = string.Format("\"{0} | {1} | {2} | {3}\"", MacroValue(FifthVariableDisplay), MacroValue(FirstVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(SecondVariableDisplay));
                }
                else
                {
                    resstr = m_VariablesStringForMacro;
                }
                return resstr;
            }
            set
            {
                // Text in the getter's order "Fifth|First|Third|Second" comes out as "First |
                // Second | Third | | Fifth". Every cached variable string, list and selection
                // field is then set to null, so nothing from the previous selection remains.
                m_VariablesStringForMacro = VariableMacroStringFormat(value);
                m_string_FirstVariable = null;
                m_string_SecondVariable = null;
                m_string_ThirdVariable = null;
                m_string_FifthVariable = null;
                m_list_DependentVariable = null;
                m_list_CategoricalPredictor = null;
                m_list_ContinuousPredictor = null;
                m_list_FifthVariable = null;
                m_DependentVariable = null;
                m_CategoricalPredictor = null;
                m_ContinuousPredictor = null;
                m_FifthVariable = null;
            }
        }

        /// <summary>
        /// Defaults: C 10, epsilon 0.1, nu 0.5.
        /// </summary>
        private Double m_dCParameter = 10;
        private Double m_dEpsilonParameter = 0.1;
        private Double m_dNuParameter = 0.5;
        /// <summary>
        /// All four training-type flags start false, so EnableCapacity, EnableEpsilon and EnableNu
        /// are all false until a type is chosen.
        /// </summary>
        private Boolean m_bClassType1 = false;
        private Boolean m_bClassType2 = false;
        private Boolean m_bRegressionType1 = false;
        private Boolean m_bRegressionType2 = false;
        private Boolean m_bLinearKernel = false;
        private Boolean m_bPolyKernel = false;
        /// <summary>
        /// The RBF kernel is the one selected by default, so only EnableGamma is true at start.
        /// </summary>
        private Boolean m_bRBFKernel = true;
        private Boolean m_bSigmoidKernel = false;
        private int m_iDegree = 3;
        /// <summary>
        /// -1 is a sentinel that makes Gam compute its value from the predictor count on first
        /// read.
        /// </summary>
        private double m_dGam = -1;
        private int m_iCoefficient = 0;
        /// <summary>
        /// Cross-validation starts off, with 10 folds and seed 1000; the search ranges are C 1 to
        /// 10 in steps of 1, and epsilon and nu each 0.1 to 0.5 in steps of 0.1.
        /// </summary>
        private Boolean m_bApplyCrossV = false;
        private int m_iVValue = 10;
        private int m_iCrossVSeed = 1000;
        private int m_iMinimumC = 1;
        private int m_iMaximumC = 10;
        private int m_iDeltaC = 1;
        private double m_dMinimumEpsilon = 0.1;
        private double m_dMaximumEpsilon = 0.5;
        private double m_dDeltaEpsilon = 0.1;
        private double m_dMinimumNu = 0.1;
        private double m_dMaximumNu = 0.5;
        private double m_dDeltaNu = 0.1;
        /// <summary>
        /// Limits: 1000 iterations, stopping accuracy 0.001, cache size 40; data shrinking is on,
        /// input and output scaling are off, and penalties are off with no list.
        /// </summary>
        private int m_iMaxNoOfIterations = 1000;
        private double m_dStoppingAccuracy = 0.001;
        private int m_iCacheSize = 40;
        private Boolean m_bScaleInputs = false;
        private Boolean m_bScaleOutputs = false;
        private Boolean m_bShrinkData = true;
        private Boolean m_bUsePenalty = false;
        private string m_sPenaltyList = null;

        // Training Constants
        private void EnableTrainingConstants()
        {
            OnPropertyChanged("EnableCapacity");
            OnPropertyChanged("EnableEpsilon");
            OnPropertyChanged("EnableNu");
        }

        public Boolean ClassType1
        {
            get
            {
                return m_bClassType1;
            }
            set
            {
                m_bClassType1 = value;
                OnPropertyChanged("ClassType1");
                // Setting true clears the other classification type, but setting false does not
                // select it, so both may be false. The sibling field is written directly, so its
                // setter's side effects do not run. The classification and regression pairs are
                // independent of each other.
                if (value == true) { m_bClassType2 = false; OnPropertyChanged("ClassType2"); }
                EnableTrainingConstants();
            }
        }
        public Boolean ClassType2
        {
            get
            {
                return m_bClassType2;
            }
            set
            {
                m_bClassType2 = value;
                OnPropertyChanged("ClassType2");
                if (value == true) { m_bClassType1 = false; OnPropertyChanged("ClassType1"); }
                EnableTrainingConstants();
            }
        }
        public Boolean RegressionType1
        {
            get
            {
                return m_bRegressionType1;
            }
            set
            {
                m_bRegressionType1 = value;
                OnPropertyChanged("RegressionType1");
                // Works like the classification pair: true clears RegressionType2, while false
                // leaves both possibly false.
                if (value == true) { m_bRegressionType2 = false; OnPropertyChanged("RegressionType2"); }
                EnableTrainingConstants();
            }
        }
        public Boolean RegressionType2
        {
            get
            {
                return m_bRegressionType2;
            }
            set
            {
                m_bRegressionType2 = value;
                OnPropertyChanged("RegressionType2");
                if (value == true) { m_bRegressionType1 = false; OnPropertyChanged("RegressionType1"); }
                EnableTrainingConstants();
            }
        }
        public Double CParameter
        {
            get
            {
                return m_dCParameter;
            }
            set
            {
                m_dCParameter = value;
                OnPropertyChanged("CParameter");
            }
        }
        public Double EpsilonParameter
        {
            get
            {
                return m_dEpsilonParameter;
            }
            set
            {
                m_dEpsilonParameter = value;
                OnPropertyChanged("EpsilonParameter");
            }
        }
        public Double NuParameter
        {
            get
            {
                return m_dNuParameter;
            }
            set
            {
                m_dNuParameter = value;
                OnPropertyChanged("NuParameter");
            }
        }
        [XmlIgnore]
        public Boolean EnableCapacity
        {
            get
            {
                Boolean retVal = false;
                // Capacity applies to ClassType1 and to both regression types, but not to
                // ClassType2 alone.
                if (ClassType1 || RegressionType1 || RegressionType2)
                {
                    retVal = true;
                }
                return retVal;
            }
        }
        [XmlIgnore]
        public Boolean EnableEpsilon
        {
            get
            {
                Boolean retVal = false;
                // Epsilon applies only to RegressionType1. Example: RegressionType2 alone gives
                // capacity true, epsilon false and nu true.
                if (RegressionType1)
                {
                    retVal = true;
                }
                return retVal;
            }
        }
        [XmlIgnore]
        public Boolean EnableNu
        {
            get
            {
                Boolean retVal = false;
                if (ClassType2 || RegressionType2)
                {
                    retVal = true;
                }
                return retVal;
            }
        }

        // Kernel
        private void NotifyKernelType()
        {
            OnPropertyChanged("LinearKernel");
            OnPropertyChanged("PolyKernel");
            OnPropertyChanged("RBFKernel");
            OnPropertyChanged("SigmoidKernel");
        }
        private void EnableKernelParameters()
        {
            OnPropertyChanged("EnableDegree");
            OnPropertyChanged("EnableGamma");
            OnPropertyChanged("EnableCoefficient");
        }
        public Boolean LinearKernel
        {
            get
            {
                return m_bLinearKernel;
            }
            set
            {
                m_bLinearKernel = value;
                // Setting true clears the other three kernels; setting false selects none, so no
                // kernel may be chosen and every kernel parameter is disabled.
                if (value == true) { m_bPolyKernel = false; m_bRBFKernel = false; m_bSigmoidKernel = false; }
                NotifyKernelType();
                EnableKernelParameters();
            }
        }
        public Boolean PolyKernel
        {
            get
            {
                return m_bPolyKernel;
            }
            set
            {
                m_bPolyKernel = value;
                if (value == true) { m_bLinearKernel = false; m_bRBFKernel = false; m_bSigmoidKernel = false; }
                NotifyKernelType();
                EnableKernelParameters();
            }
        }
        public Boolean RBFKernel
        {
            get
            {
                return m_bRBFKernel;
            }
            set
            {
                m_bRBFKernel = value;
                if (value == true) { m_bLinearKernel = false; m_bPolyKernel = false; m_bSigmoidKernel = false; }
                NotifyKernelType();
                EnableKernelParameters();
            }
        }
        public Boolean SigmoidKernel
        {
            get
            {
                return m_bSigmoidKernel;
            }
            set
            {
                m_bSigmoidKernel = value;
                if (value == true) { m_bLinearKernel = false; m_bRBFKernel = false; m_bPolyKernel = false; }
                NotifyKernelType();
                EnableKernelParameters();
            }
        }
        public int Degree
        {
            get
            {
                return m_iDegree;
            }
            set
            {
                m_iDegree = value;
                OnPropertyChanged("Degree");
            }
        }
        //ALLOWS THE GAM PROPERTY TO BE "DYNAMIC" WITH RESPECT TO THE NUMBER OF
        //INDEPENDENT VARIABLES ("PREDICTORS")
        private double GetGamma()
        {
            double _gam = 0;
            double _counter = 0;

            if (this.UsePreviousVariableSelection)
            {
                InputDescriptorInfo Idesc = null;
                if (this.ParametersObject != null && (ParametersObject as ViewModelMainBase).ModelInterface != null)
                {
                    Idesc = (this.ParametersObject as ViewModelMainBase).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null) as InputDescriptorInfo;
                }
                if (Idesc != null)
                {
                    // Predictors are counted from the model interface's descriptor, with a null
                    // array counting as zero; without a descriptor the result stays 0.
                    if (Idesc.ArrayContinuousPredictorVariables() != null)
                    {
                        if (Idesc.ArrayCategoricalPredictorVariables() != null)
                        {
                            _counter = Idesc.ArrayCategoricalPredictorVariables().Length + Idesc.ArrayContinuousPredictorVariables().Length;
                        }
                        else
                        {
                            _counter = Idesc.ArrayContinuousPredictorVariables().Length;
                        }
                    }
                    else if (Idesc.ArrayCategoricalPredictorVariables() != null)
                    {
                        _counter = Idesc.ArrayCategoricalPredictorVariables().Length;
                    }
                    if (_counter > 0)
                    {
                        // _counter is a double, so this is floating-point division; integer
                        // operands would give 0 for any count above 1.
                        _gam = 1 / (_counter);
                    }
                    else
                    {
                        _gam = 0;
                    }
                }
            }
            else
            {
                // Without the previous selection, the count is the sum of the second and third
                // variable counts.
                _counter = this.SecondVariablesCount + this.ThirdVariablesCount;
                if (_counter > 0)
                {
                    _gam = 1 / (_counter);
                }
                else
                {
                    _gam = 0;
                }
            }

            return _gam;
        }
        public double Gam
        {
            get
            {
                // Gamma is computed once and cached. Later predictor changes do not affect it
                // unless Gam is set back to -1, and a computed 0 is cached like any other value.
                if (m_dGam == -1) //-1 is our "default" value
                {
                    m_dGam = GetGamma();
                }

                // Rounding is written back to the field and applies to user-set values too.
                // Example: 3 predictors gives 1/3, stored as 0.33333333333333.
                m_dGam = Math.Round(m_dGam, 14);
                
                return m_dGam;
            }
            set
            {
                m_dGam = value;
                OnPropertyChanged("Gam");
            }
        }
        public int Coefficient
        {
            get
            {
                return m_iCoefficient;
            }
            set
            {
                m_iCoefficient = value;
                OnPropertyChanged("Coefficient");
            }
        }
        [XmlIgnore]
        public Boolean EnableDegree
        {
            get
            {
                Boolean retVal = false;
                // Degree applies only to the polynomial kernel; the linear kernel enables none of
                // the three kernel parameters.
                if (PolyKernel)
                {
                    retVal = true;
                }
                return retVal;
            }
        }
        [XmlIgnore]
        public Boolean EnableGamma
        {
            get
            {
                Boolean retVal = false;
                // Gamma applies to every kernel except linear.
                if (PolyKernel || RBFKernel || SigmoidKernel)
                {
                    retVal = true;
                }
                return retVal;
            }
        }

        [XmlIgnore]
        public Boolean EnableCoefficient
        {
            get
            {
                Boolean retVal = false;
                // The coefficient applies to the polynomial and sigmoid kernels.
                if (PolyKernel || SigmoidKernel)
                {
                    retVal = true;
                }
                return retVal;
            }
        }

        // Cross-Validation
        public Boolean ApplyCrossV
        {
            get
            {
                return m_bApplyCrossV;
            }
            set
            {
                m_bApplyCrossV = value;
                OnPropertyChanged("ApplyCrossV");
            }
        }
        public int VValue
        {
            get
            {
                return m_iVValue;
            }
            set
            {
                m_iVValue = value;
                OnPropertyChanged("VValue");
            }
        }
        public int CrossVSeed
        {
            get
            {
                return m_iCrossVSeed;
            }
            set
            {
                m_iCrossVSeed = value;
                OnPropertyChanged("CrossVSeed");
            }
        }
        /// <summary>
        /// The grid bounds and steps are stored as given; they are not checked against each other
        /// here.
        /// </summary>
        public int MinimumC
        {
            get
            {
                return m_iMinimumC;
            }
            set
            {
                m_iMinimumC = value;
                OnPropertyChanged("MinimumC");
            }
        }
        public int MaximumC
        {
            get
            {
                return m_iMaximumC;
            }
            set
            {
                m_iMaximumC = value;
                OnPropertyChanged("MaximumC");
            }
        }
        public int DeltaC
        {
            get
            {
                return m_iDeltaC;
            }
            set
            {
                m_iDeltaC = value;
                OnPropertyChanged("DeltaC");
            }
        }
        public double MinimumEpsilon
        {
            get
            {
                return m_dMinimumEpsilon;
            }
            set
            {
                m_dMinimumEpsilon = value;
                OnPropertyChanged("MinimumEpsilon");
            }
        }
        public double MaximumEpsilon
        {
            get
            {
                return m_dMaximumEpsilon;
            }
            set
            {
                m_dMaximumEpsilon = value;
                OnPropertyChanged("MaximumEpsilon");
            }
        }
        public double DeltaEpsilon
        {
            get
            {
                return m_dDeltaEpsilon;
            }
            set
            {
                m_dDeltaEpsilon = value;
                OnPropertyChanged("DeltaEpsilon");
            }
        }
        public double MinimumNu
        {
            get
            {
                return m_dMinimumNu;
            }
            set
            {
                m_dMinimumNu = value;
                OnPropertyChanged("MinimumNu");
            }
        }
        public double MaximumNu
        {
            get
            {
                return m_dMaximumNu;
            }
            set
            {
                m_dMaximumNu = value;
                OnPropertyChanged("MaximumNu");
            }
        }
        public double DeltaNu
        {
            get
            {
                return m_dDeltaNu;
            }
            set
            {
                m_dDeltaNu = value;
                OnPropertyChanged("DeltaNu");
            }
        }

        // Optimization Criteria
        public int MaxNoOfIterations
        {
            get
            {
                return m_iMaxNoOfIterations;
            }
            set
            {
                m_iMaxNoOfIterations = value;
                OnPropertyChanged("MaxNoOfIterations");
            }
        }
        public double StoppingAccuracy
        {
            get
            {
                return m_dStoppingAccuracy;
            }
            set
            {
                m_dStoppingAccuracy = value;
                OnPropertyChanged("StoppingAccuracy");
            }
        }

        // Other Options
        public int CacheSize
        {
            get
            {
                return m_iCacheSize;
            }
            set
            {
                m_iCacheSize = value;
                OnPropertyChanged("CacheSize");
            }
        }
        public Boolean ScaleInputs
        {
            get
            {
                return m_bScaleInputs;
            }
            set
            {
                m_bScaleInputs = value;
                OnPropertyChanged("ScaleInputs");
            }
        }
        public Boolean ScaleOutputs
        {
            get
            {
                return m_bScaleOutputs;
            }
            set
            {
                m_bScaleOutputs = value;
                OnPropertyChanged("ScaleOutputs");
            }
        }
        public Boolean ShrinkData
        {
            get
            {
                return m_bShrinkData;
            }
            set
            {
                m_bShrinkData = value;
                OnPropertyChanged("ShrinkData");
            }
        }

        public Boolean UsePenalty
        {
            get
            {
                return m_bUsePenalty;
            }
            set
            {
                m_bUsePenalty = value;
                OnPropertyChanged("UsePenalty");
            }
        }

        public String PenaltyList
        {
            get
            {
                string resstr = m_sPenaltyList;
                // While a macro is recorded, a non-empty list is wrapped in double quotes, so
                // "1,2" is returned as "\"1,2\""; null or empty is returned unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !String.IsNullOrEmpty(resstr))
                {
                    resstr = string.Format("\"{0}\"", resstr);
                }
                return resstr;
            }
            set
            {
                m_sPenaltyList = value;
                OnPropertyChanged("PenaltyList");
                // EnableUsePenalty depends on the list, so it is raised as well.
                OnPropertyChanged("EnableUsePenalty");
            }
        }
        [XmlIgnore]
        public bool EnableUsePenalty
        {
            get
            {
                // True for any non-empty list; the quotes added during macro recording do not
                // change the result.
                return !String.IsNullOrEmpty(PenaltyList);
            }
        }
        [XmlIgnore]
        public RelayCommand SetClassPenaltyCmd { get; private set; }
        public void SetClassPenaltyButton(Object val)
        {
            // Forwards the command argument to the model interface, with the parameters object
            // wrapped in ViewModelEventArgs; without an SNNSupportVectorMachine parameters object
            // or a model interface it does nothing.
            if (this.ParametersObject != null && this.ParametersObject is SNNSupportVectorMachine && this.ModelInterface != null)
            {
                (this.ModelInterface as ISNNSupportVectorMachineModel)._Parameters_SetClassPenalty(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        [XmlIgnore]
        public override bool EnableTestOverall
        {
            get
            {
                bool bret = true;
                // IsSupportVectorMachine is always true here, so the result equals DivideData.
                if (this.IsSupportVectorMachine || this.IsNaiveBayesClassifiers)
                {
                    if (!this.DivideData)
                    {
                        bret = false;
                        if(ParametersObject != null)
                        {
                            SNNSupportVectorMachine svmparams = ParametersObject as SNNSupportVectorMachine;
                            if (svmparams != null)
                            {
                                SNNSupportVectorMachineResults svmresparams = svmparams.Results;
                                if(svmresparams != null)
                                {
                                    // Reading this property with undivided data also sets
                                    // TrainSubset on the results, so the getter has a side effect.
                                    svmresparams.TrainSubset = true;
                                }

                            }
                        }
                    }
                }
                return bret;
            }
        }

    }
}
