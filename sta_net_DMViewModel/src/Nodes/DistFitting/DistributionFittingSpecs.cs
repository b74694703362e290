/*
 * A settings view model for distribution fitting: the continuous or discrete family, the selected
 * distribution index, the parameter values, and the observed mean and variance strings. Changing
 * the family or an index raises change for the parameter labels and the bottom control's
 * visibility, which their getters recompute from the current family and index. After WireCommands,
 * the two commands and variable selection call into ModelInterface with the DistributionFitting
 * parameters object. Validate throws ValidateOnOKException with ShowDialogAgain when the Bernoulli
 * flag is set or continuous index 6 is chosen.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Xml.Serialization;
using System;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DistFitting
{
    public class DistributionFittingSpecs : Specifications
    {
        #region Fields       

        /// <summary>
        /// The continuous family is selected by default. DICVisible starts at default(Visibility),
        /// which is Visible, and DIDVisible starts Hidden, matching that default.
        /// </summary>
        private bool m_bContinuousDistributions = true;
        private bool m_bDiscreteDistributions;
        /// <summary>
        /// Both indexes start at 0. Their getters raise any negative value to 0.
        /// </summary>
        private int m_iContinuousDistributionsIndex;
        private int m_iDiscreteDistributionsIndex;
        private System.Windows.Visibility m_vDICVisible;
        private System.Windows.Visibility m_vDIDVisible = Visibility.Hidden;
        private string m_sNumUpDownLabel1;
        private string m_sNumUpDownLabel2;
        private int m_iNumberOfCategoriesNumUpDown;
        private double m_dSecondNumUpDown;
        private double m_dThirdNumUpDown;
        private double m_dFourthNumUpDown;
        private double m_dFifthNumUpDown;
        private string m_sObsMean;
        private string m_sObsVar;
        private TextDisplay m_ObservedMeanDisplay = new TextDisplay();
        private TextDisplay m_ObservedVarianceDisplay = new TextDisplay();

        /// <summary>
        /// This public field is the storage behind BernoulliValidationOnOkCheck. Writing the field
        /// directly raises no change notification. The field is XmlIgnore, but the property is not,
        /// so the value is saved through the property.
        /// </summary>
        [XmlIgnore]
        public bool m_bBernoulliValidationOnOkCheck = false;

        #endregion Fields

        #region Methods        

        /// <summary>
        /// This keeps UsePreviousVariableSelection out of this node's XML.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            this.ParametersObject = pMainParametersObject;
            // Both commands stay null until WireCommands runs, so bindings to them have no command
            // before wiring.
            this.SetToDefaultCommand = new RelayCommand(SetToDefaultSelection);
            this.DistributionCommand = new RelayCommand(DistributionCommandSelection);
        }

        #endregion Methods

        #region Properties

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SetToDefaultCommand { get; private set; }

        public void SetToDefaultSelection(object val)
        {
            // The call is forwarded to the model only when the parameters object is a
            // DistributionFitting and a model is attached. Otherwise nothing happens.
            if (this.ParametersObject != null && this.ParametersObject is DistributionFitting && this.ModelInterface != null)
            {
                (this.ModelInterface as IDistributionFittingModel)._Parameters_SetToDefaultSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand DistributionCommand { get; private set; }

        public void DistributionCommandSelection(object val)
        {
            if (this.ParametersObject != null && this.ParametersObject is DistributionFitting && this.ModelInterface != null)
            {
                (this.ModelInterface as IDistributionFittingModel)._Parameters_DistributionCommandSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// This mirrors DistributionFittingRes.CrossOverSpecifications and returns null unless the
        /// parameters object is a DistributionFitting.
        /// </summary>
        [XmlIgnore]
        public DistributionFittingRes CrossOverResults
        {
            get
            {
                if (this.ParametersObject != null && this.ParametersObject is DistributionFitting)
                {
                    return (ParametersObject as DistributionFitting)?.Results;
                }
                return null;
            }
        }

        [XmlIgnore]
        public Visibility DICVisible
        {
            get
            {
                return m_vDICVisible;
            }

            set
            {
                m_vDICVisible = value;
                this.OnPropertyChanged("DICVisible");
            }
        }

        [XmlIgnore]
        public Visibility DIDVisible
        {
            get
            {
                return m_vDIDVisible;
            }

            set
            {
                m_vDIDVisible = value;
                this.OnPropertyChanged("DIDVisible");
            }
        }

        public bool ContinuousDistributions
        {
            get
            {
                return m_bContinuousDistributions;
            }

            set
            {
                // Setting true clears DiscreteDistributions and shows the continuous controls.
                // Setting false shows the discrete controls but does not set DiscreteDistributions
                // to true.
                if (value)
                {
                    this.DiscreteDistributions = false;
                    this.DICVisible = System.Windows.Visibility.Visible;
                    this.DIDVisible = System.Windows.Visibility.Hidden;
                }
                else
                {
                    this.DICVisible = System.Windows.Visibility.Hidden;
                    this.DIDVisible = System.Windows.Visibility.Visible;
                }

                // The nested DiscreteDistributions setter raises its notifications before this
                // field changes. The notifications below are raised again after the store, so
                // bindings read the final value.
                m_bContinuousDistributions = value;
                OnPropertyChanged("ContinuousDistributions");
                OnPropertyChanged("DiscreteDistributions");
                OnPropertyChanged("NumUpDownLabel1");
                OnPropertyChanged("NumUpDownLabel2");
                OnPropertyChanged("Distributions");
                OnPropertyChanged("BottomNumUpDownVisibility");
            }
        }

        public bool DiscreteDistributions
        {
            get
            {
                return m_bDiscreteDistributions;
            }

            set
            {
                if (value)
                {
                    // The nested call with false runs the else branch of ContinuousDistributions,
                    // which swaps the visibilities to the discrete controls.
                    this.ContinuousDistributions = false;
                }

                m_bDiscreteDistributions = value;
                OnPropertyChanged("DiscreteDistributions");
                OnPropertyChanged("ContinuousDistributions");
                OnPropertyChanged("NumUpDownLabel1");
                OnPropertyChanged("NumUpDownLabel2");
                OnPropertyChanged("Distributions");
                OnPropertyChanged("BottomNumUpDownVisibility");
            }
        }

        public int ContinuousDistributionsIndex
        {
            get
            {
                // A negative index, such as -1 from a selector with nothing chosen, is stored back
                // as 0 when read.
                if (m_iContinuousDistributionsIndex < 0)
                {
                    m_iContinuousDistributionsIndex = 0;
                }

                return m_iContinuousDistributionsIndex;
            }

            set
            {
                m_iContinuousDistributionsIndex = value;
                OnPropertyChanged("ContinuousDistributionsIndex");
                OnPropertyChanged("NumUpDownLabel1");
                OnPropertyChanged("NumUpDownLabel2");
                OnPropertyChanged("BottomNumUpDownVisibility");

                // Choosing index 6 asks the model to show its message after the notifications are
                // raised. This happens whatever family is selected, and only when ModelInterface
                // is an IDistributionFittingModel.
                if (value == 6 && this.ModelInterface != null)
                {
                    IDistributionFittingModel fittingModel = this.ModelInterface as IDistributionFittingModel;
                    if (fittingModel != null)
                    {
                        fittingModel.ContDistributionOthersMsg();
                    }

                }
            }
        }

        public int DiscreteDistributionsIndex
        {
            get
            {
                // As with the continuous index, a negative discrete index is raised to 0 on read.
                if (m_iDiscreteDistributionsIndex < 0)
                {
                    m_iDiscreteDistributionsIndex = 0;
                }

                return m_iDiscreteDistributionsIndex;
            }

            set
            {
                m_iDiscreteDistributionsIndex = value;
                OnPropertyChanged("DiscreteDistributionsIndex");
                OnPropertyChanged("NumUpDownLabel1");
                OnPropertyChanged("NumUpDownLabel2");
                OnPropertyChanged("BottomNumUpDownVisibility");
            }
        }

        [XmlIgnore]
        public string NumUpDownLabel1
        {
            get
            {
                // For continuous indexes 0 through 5, each case picks a label. Any other
                // continuous index, such as 6, leaves the previously stored label in place.
                if (ContinuousDistributions)
                {
                    switch (ContinuousDistributionsIndex)
                    {
                        case 0:m_sNumUpDownLabel1 = Resource.ID_DISTFITMEAN;
                            break;
                        case 1:m_sNumUpDownLabel1 = Resource.ID_DISTFITMIDRNGPARAM;
                            break;
                        case 2:m_sNumUpDownLabel1 = Resource.ID_DISTFITLAMBDA;
                            break;
                        case 3:m_sNumUpDownLabel1 = Resource.ID_DISTFITSCALEPARAM;
                            break;
                        case 4:m_sNumUpDownLabel1 = Resource.ID_GRAPHS_WHISKERBOX_STRING_MEAN;
                            break;
                        case 5:m_sNumUpDownLabel1 = Resource.ID_DISTFITDEGOFFREEDOM;
                            break;
                    }
                }
                else
                {
                    // When the continuous flag is false, the discrete index decides: 0 gives the
                    // trials label, 1 gives lambda, and any other index gives ID_DISTFITPARAMP.
                    // For example, index 2 gives ID_DISTFITPARAMP.
                    switch (DiscreteDistributionsIndex)
                    {
                        case 0:m_sNumUpDownLabel1 = Resource.ID_DISTFITNTRIALS;
                            break;
                        case 1:m_sNumUpDownLabel1 = Resource.ID_DISTFITLAMBDA;
                            break;
                        default:m_sNumUpDownLabel1 = Resource.ID_DISTFITPARAMP;
                            break;
                    }
                }

                return this.m_sNumUpDownLabel1;
            }

            set
            {
                m_sNumUpDownLabel1 = value;
                this.OnPropertyChanged("NumUpDownLabel1");
            }
        }

        [XmlIgnore]
        public string NumUpDownLabel2
        {
            get
            {
                if (ContinuousDistributions)
                {
                    switch (ContinuousDistributionsIndex)
                    {
                        // Index 0 appends a colon to the variance label, while index 4 uses the
                        // same label without one. Index 5 gives an empty label, and any discrete
                        // selection always does too.
                        case 0:m_sNumUpDownLabel2 = Resource.ID_DISTFITVARIANCE + ":";
                            break;
                        case 1:m_sNumUpDownLabel2 = Resource.ID_DISTFITMAXRNGPARAM;
                            break;
                        case 2:m_sNumUpDownLabel2 = Resource.ID_DISTFITLAMBDA;
                            break;
                        case 3:m_sNumUpDownLabel2 = Resource.ID_DISTFITSHAPE;
                            break;
                        case 4:m_sNumUpDownLabel2 = Resource.ID_DISTFITVARIANCE;
                            break;
                        case 5:m_sNumUpDownLabel2 = "";
                            break;
                    }
                }
                else
                {
                    m_sNumUpDownLabel2 = "";
                }

                return this.m_sNumUpDownLabel2;
            }

            set
            {
                m_sNumUpDownLabel2 = value;
                this.OnPropertyChanged("NumUpDownLabel2");
            }
        }

        [XmlIgnore]
        public Visibility BottomNumUpDownVisibility
        {
            get
            {
                // The bottom control is hidden for any discrete selection, or for continuous
                // indexes 2 and 5. For example, continuous index 3 shows it, and so does the case
                // where both family flags are false.
                if (DiscreteDistributions || (ContinuousDistributions && (ContinuousDistributionsIndex == 2 || ContinuousDistributionsIndex == 5)))
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Visible;
                }
            }

            // The assigned value is ignored; the setter only lets callers raise a refresh.
            set
            {
                this.OnPropertyChanged("BottomNumUpDownVisibility");
            }
        }

        [XmlIgnore]
        public bool EnableContrats
        {
            get
            {
                // This is true whenever the inherited FirstVariableString is non-null. The setter
                // ignores its value and only raises change.
                if(FirstVariableString != null)
                {
                    return true;
                }
                return false;
            }
            set
            {
                this.OnPropertyChanged("EnableContrats");
            }
        }
        /// <summary>
        /// The numeric parameters are stored exactly as given; no range checks are made here.
        /// </summary>
        public int NumberOfCategories
        {
            get
            {
                return m_iNumberOfCategoriesNumUpDown;
            }

            set
            {
                m_iNumberOfCategoriesNumUpDown = value;
                this.OnPropertyChanged("NumberOfCategories");
            }
        }

        public double LowerLimit
        {
            get
            {
                return m_dSecondNumUpDown;
            }

            set
            {
                m_dSecondNumUpDown = value;
                this.OnPropertyChanged("LowerLimit");
            }
        }

        public double UpperLimit
        {
            get
            {
                return m_dThirdNumUpDown;
            }

            set
            {
                m_dThirdNumUpDown = value;
                this.OnPropertyChanged("UpperLimit");
            }
        }

        public double Parameter1
        {
            get
            {
                return m_dFourthNumUpDown;
            }

            set
            {
                m_dFourthNumUpDown = value;
                this.OnPropertyChanged("Parameter1");
            }
        }

        public double Parameter2
        {
            get
            {
                return m_dFifthNumUpDown;
            }

            set
            {
                m_dFifthNumUpDown = value;
                this.OnPropertyChanged("Parameter2");
            }
        }

        public string ObsMean
        {
            get
            {
                // While the xmlrecordMacro flag is set, the getter returns null, so XmlSerializer
                // leaves the element out of the XML.
                if(IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return null;
                }
                return m_sObsMean;
            }

            set
            {
                m_sObsMean = value;
                // The value must not be null, because ToString is called on it here. The same text
                // fills all three parts of the display.
                this.ObservedMeanDisplay = new TextDisplay(value.ToString(),value.ToString(),value.ToString());
                this.OnPropertyChanged("ObsMean");
            }
        }

        public string ObsVar
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return null;
                }
                return m_sObsVar;
            }

            set
            {
                m_sObsVar = value;
                // The variance display is rebuilt the same way and has the same non-null
                // requirement.
                this.ObservedVarianceDisplay = new TextDisplay(value.ToString(), value.ToString(), value.ToString());
                this.OnPropertyChanged("ObsVar");
            }
        }

        [XmlIgnore]
        public TextDisplay ObservedMeanDisplay
        {
            get
            {
                return m_ObservedMeanDisplay;
            }

            set
            {
                m_ObservedMeanDisplay = value;
                this.OnPropertyChanged("ObservedMeanDisplay");
            }
        }

        [XmlIgnore]
        public TextDisplay ObservedVarianceDisplay
        {
            get
            {
                return m_ObservedVarianceDisplay;
            }

            set
            {
                m_ObservedVarianceDisplay = value;
                this.OnPropertyChanged("ObservedVarianceDisplay");
            }
        }
        /// <summary>
        /// This shares storage with the public field m_bBernoulliValidationOnOkCheck.
        /// </summary>
        public bool BernoulliValidationOnOkCheck
        {
            get { return m_bBernoulliValidationOnOkCheck; }
            set { m_bBernoulliValidationOnOkCheck = value; OnPropertyChanged("BernoulliValidationOnOkCheck");}
        }

        public override bool Validate()
        {
            // The Bernoulli check runs first, so its message is shown when both conditions hold.
            if (BernoulliValidationOnOkCheck)
            {
                var ex = new ValidateOnOKException(Resource.ERROR_DistributionFittin_Bernoulli);
                ex.Action = DialogAction.ShowDialogAgain;
                throw ex;                
            }
            // Index 6 blocks OK only when the continuous family is selected.
            if(this.ContinuousDistributions && this.ContinuousDistributionsIndex == 6)
            {
                var ex = new ValidateOnOKException(Resource.WARNING_DF_OTHERS);
                ex.Action = DialogAction.ShowDialogAgain;
                throw ex;
            }
            return true;
        }

        public override void SelectVariables(object val)
        {
            // The request is forwarded only when the parameters object is a
            // DataMiningViewModelMainBase and a model is attached. Otherwise nothing happens.
            DataMiningViewModelMainBase mainObject = this.ParametersObject as DataMiningViewModelMainBase;
            IModel model = this.ModelInterface;
            if (mainObject != null && model != null)
                model.event_SelectVariables(val, new ViewModelEventArgs(mainObject));
        }

        #endregion Properties
    }
}
