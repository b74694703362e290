/*
 * Holds the settings for a two-group nonparametric comparison: which tests run, the two group
 * codes, the p value, and optional box-whisker and categorized histogram plots with their
 * variables. Each plot variable is kept as a macro string, a variable array or a display text. The
 * getters convert lazily from string to array to display, and each setter clears the other forms.
 * When the xmlrecordMacro flag is set, string getters return quoted macro text instead of stored
 * values. WireCommands sets ParametersObject and creates the commands, and each command only
 * raises an event for the view to handle.
 */
using System;
using System.CodeDom;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoGroupComparisons
{
    /// <summary>
    /// Summary description for TwoGroupComparisonsSpecifications.
    /// </summary>
    public class TwoGroupComparisonsSpecifications : NonparametricsSpecifications
    {
        /// <summary>
        /// Raised by the matching command methods below, with the command parameter as sender; with
        /// no handler attached, the command does nothing.
        /// </summary>
        public event EventHandler event_PredictorCodesGroup1Selection;
        public event EventHandler event_PredictorCodesGroup2Selection;
        public event EventHandler event_Boxvariable;
        public event EventHandler event_histogramvariable;
        public event EventHandler event_SelectVariables;

        /// <summary>
        /// Holds a variable selection not yet turned into an array; it is cleared once the array is
        /// built.
        /// </summary>
        private string m_BoxWhiskerPlotVariableMacroString;
        private string[] m_BoxWhiskerPlotVariableList;
        private string m_CategorizedHistogramVariableMacroString;
        private string[] m_CategorizedHistogramVariableList;

        #region BoxWhiskerPlotVariableSetup

        /// <summary>
        /// In macro recording, the getter returns the display's macro value in double quotes.
        /// Otherwise it returns the pending macro string, which is null once
        /// BoxWhiskerPlotVariableList has converted it.
        /// </summary>
        public string BoxWhiskerPlotVariable
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", MacroValue(this.BoxWhiskerPlotVariableDisplay));

                return m_BoxWhiskerPlotVariableMacroString;
            }
            set
            {
                // A new string clears the array and the display so both are rebuilt from it on the
                // next read, and all three names are reported as changed.
                m_BoxWhiskerPlotVariableMacroString = value;
                m_BoxWhiskerPlotVariableList = null;
                m_BoxWhiskerPlotVariableDisplay = null;
                OnPropertyChanged("BoxWhiskerPlotVariable");
                OnPropertyChanged("BoxWhiskerPlotVariableList");
                OnPropertyChanged("BoxWhiskerPlotVariableDisplay");
            }
        }
        /// <summary>
        /// Under the XmlSerializer ShouldSerialize convention, the array is written only when not
        /// recording a macro; macro output uses the string form instead.
        /// </summary>
        public bool ShouldSerializeBoxWhiskerPlotVariableList() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }
        public string[] BoxWhiskerPlotVariableList
        {
            get
            {
                // Conversion needs an InputDescriptor; without one, the getter returns null and
                // the string stays pending for a later read.
                if (m_BoxWhiskerPlotVariableList == null && m_BoxWhiskerPlotVariableMacroString != null && this.InputDescriptor != null)
                {
                    m_BoxWhiskerPlotVariableList = InputDescriptor.VariablesStringToArray(m_BoxWhiskerPlotVariableMacroString);
                    // Clearing the string leaves the array as the only stored form.
                    m_BoxWhiskerPlotVariableMacroString = null;
                }

                return m_BoxWhiskerPlotVariableList;
            }
            set
            {
                // The display is cleared so it is rebuilt from the new array, and the macro string
                // is dropped because the array now holds the selection.
                m_BoxWhiskerPlotVariableDisplay = null;
                m_BoxWhiskerPlotVariableMacroString = null;
                m_BoxWhiskerPlotVariableList = value;
                OnPropertyChanged("BoxWhiskerPlotVariableList");
                OnPropertyChanged("BoxWhiskerPlotVariableDisplay");
            }
        }
        [XmlIgnore]
        public TextDisplay BoxWhiskerPlotVariableDisplay
        {
            get
            {
                // Built from the array only when the cached display is null, which happens only
                // after a setter has cleared it.
                if (m_BoxWhiskerPlotVariableDisplay == null && BoxWhiskerPlotVariableList != null)
                {
                    m_BoxWhiskerPlotVariableDisplay = InputDescriptor.TextDisplayForVariables(BoxWhiskerPlotVariableList);
                }
                return m_BoxWhiskerPlotVariableDisplay;
            }
        }

        #endregion //BoxWhiskerPlotVariableSetup

        #region CategorizedHistogramVariableSetup
        /// <summary>
        /// Uses the same three-form scheme as the box-whisker variable: a string comes in, the
        /// array is built on demand, and the display is built from the array.
        /// </summary>
        public string CategorizedHistogramVariable
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", MacroValue(this.CategorizedHistogramVariableDisplay));

                return m_CategorizedHistogramVariableMacroString;
            }
            set
            {
                m_CategorizedHistogramVariableMacroString = value;
                m_CategorizedHistogramVariableList = null;
                m_CategorizedHistogramVariableDisplay = null;
                OnPropertyChanged("CategorizedHistogramVariable");
                OnPropertyChanged("CategorizedHistogramVariableList");
                OnPropertyChanged("CategorizedHistogramVariableDisplay");
            }
        }
        public bool ShouldSerializeCategorizedHistogramVariableList() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }
        public string[] CategorizedHistogramVariableList
        {
            get
            {
                // Needs both a pending string and an InputDescriptor; the string is cleared after
                // conversion.
                if (m_CategorizedHistogramVariableList == null && m_CategorizedHistogramVariableMacroString != null && this.InputDescriptor != null)
                {
                    m_CategorizedHistogramVariableList = InputDescriptor.VariablesStringToArray(m_CategorizedHistogramVariableMacroString);
                    m_CategorizedHistogramVariableMacroString = null;
                }

                return m_CategorizedHistogramVariableList;
            }
            set
            {
                m_CategorizedHistogramVariableDisplay = null;
                m_CategorizedHistogramVariableMacroString = null;
                m_CategorizedHistogramVariableList = value;
                OnPropertyChanged("CategorizedHistogramVariableList");
                OnPropertyChanged("CategorizedHistogramVariableDisplay");
            }
        }
        [XmlIgnore]
        public TextDisplay CategorizedHistogramVariableDisplay
        {
            get
            {
                // Rebuilt only after a setter has set the cached display to null.
                if (m_CategorizedHistogramVariableDisplay == null && this.CategorizedHistogramVariableList != null)
                {
                    m_CategorizedHistogramVariableDisplay = InputDescriptor.TextDisplayForVariables(CategorizedHistogramVariableList);
                }
                return m_CategorizedHistogramVariableDisplay;
            }
        }
        #endregion

        #region edit controlssetups
        /// <summary>
        /// Group codes are enabled when a second variable is selected or the model's input
        /// descriptor lists at least one categorical predictor. The descriptor is fetched through
        /// ParametersObject, so while that is null only SecondVariablesCount decides.
        /// </summary>
        public bool EnableGroupCode
        {
            get
            {
                InputDescriptorInfo id = null;
                if (ParametersObject != null && ((ViewModelMainBase)ParametersObject).ModelInterface != null)
                    id = (InputDescriptorInfo)((ViewModelMainBase)ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                
                if (SecondVariablesCount > 0 || (id != null && id.ArrayCategoricalPredictorVariables() != null &&
                  id.ArrayCategoricalPredictorVariables().Length != 0))
                    return true;
                else
                    return false;
            }
            
            // The assigned value is ignored; the setter only raises a change notification so that
            // bindings read the computed getter again.
            set
            {
                OnPropertyChanged("EnableGroupCode");
            }
        }

        /// <summary>
        /// Test choices default to Wald-Wolfowitz and Mann-Whitney on and Kolmogorov-Smirnov off,
        /// with continuity correction on.
        /// </summary>
        private bool m_bWaldWolfowitz = true;
        public bool WaldWolfowitz
        {
            get { return m_bWaldWolfowitz; }
            set
            {
                m_bWaldWolfowitz = value;
                OnPropertyChanged("WaldWolfowitz");
            }
        }
        private bool m_bKolmogorovSmirnov = false;
        public bool KolmogorovSmirnov
        {
            get { return m_bKolmogorovSmirnov; }
            set
            {
                m_bKolmogorovSmirnov = value;
                OnPropertyChanged("KolmogorovSmirnov");
            }
        }
        private bool m_bMannWhitney = true;
        public bool MannWhitney
        {
            get { return m_bMannWhitney; }
            set
            {
                m_bMannWhitney = value;
                OnPropertyChanged("MannWhitney");
            }
        }
        private bool m_bContinuityCorrection = true;
        public bool ContinuityCorrection
        {
            get { return m_bContinuityCorrection; }
            set
            {
                m_bContinuityCorrection = value;
                OnPropertyChanged("ContinuityCorrection");
            }
        }
        /// <summary>
        /// Both plots are off by default; their flags and variables are serialized only when the
        /// plot is on.
        /// </summary>
        private bool m_bBoxWhisker = false;
        public bool BoxWhisker
        {
            get { return m_bBoxWhisker; }
            set
            {
                m_bBoxWhisker = value;
                OnPropertyChanged("BoxWhisker");
            }
        }

        private bool m_bCategorizedHistogram = false;
        public bool CategorizedHistogram
        {
            get { return m_bCategorizedHistogram; }
            set
            {
                m_bCategorizedHistogram = value;
                OnPropertyChanged("CategorizedHistogram") ;
            }
        }
        /// <summary>
        /// In macro recording, the group code is returned in double quotes, so a stored code 1 is
        /// returned as "1"; otherwise the raw value is returned, which may be null.
        /// </summary>
        private string m_sGroup1;
        public string Group1
        {
            get 
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", m_sGroup1);

                return m_sGroup1; 
            }
            set { m_sGroup1 = value; OnPropertyChanged("Group1"); }
        }
        private string m_sGroup2;
        public string Group2
        {
            get 
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", m_sGroup2);

                return m_sGroup2; 
            }
            set { m_sGroup2 = value; OnPropertyChanged("Group2"); }
        }
        /// <summary>
        /// The four BWPlotType options act as one choice: setting one true sets the other three
        /// false through their setters, and each raises its own notification. Setting one false
        /// leaves the others unchanged. Every getter also requires BoxWhisker, so with the
        /// box-whisker plot off all four read false, although the fields keep their values.
        /// </summary>
        private bool m_bBWPlotTypeMedianQR = true;
        public bool BWPlotTypeMedianQR
        {
            get { return m_bBWPlotTypeMedianQR && this.BoxWhisker ; }
            set
            {
                m_bBWPlotTypeMedianQR = value;
                OnPropertyChanged("BWPlotTypeMedianQR");
                // The recursion stops at once, because the nested setters receive false and their
                // own clearing branch does not run. Example: with BWPlotTypeMeanSDSD true, setting
                // BWPlotTypeMedianQR true leaves only MedianQR true.
                if (m_bBWPlotTypeMedianQR == true)
                {
                    this.BWPlotTypeMeanSESD = false;
                    this.BWPlotTypeMeanSDSD = false;
                    this.BWPlotTypeMeanSESE = false;
                }
            }
        }
        private bool m_bBWPlotTypeMeanSESD = false;
        public bool BWPlotTypeMeanSESD
        {
            get { return m_bBWPlotTypeMeanSESD && this.BoxWhisker; }
            set
            {
                m_bBWPlotTypeMeanSESD = value;
                OnPropertyChanged("BWPlotTypeMeanSESD");
                // Clears the other three options in the same way as BWPlotTypeMedianQR.
                if (m_bBWPlotTypeMeanSESD == true)
                {
                    this.BWPlotTypeMedianQR = false;
                    this.BWPlotTypeMeanSDSD = false;
                    this.BWPlotTypeMeanSESE = false;
                }
            }
        }
        private bool m_bBWPlotTypeMeanSDSD = false;
        public bool BWPlotTypeMeanSDSD
        {
            get { return m_bBWPlotTypeMeanSDSD && this.BoxWhisker; }
            set
            {
                m_bBWPlotTypeMeanSDSD = value;
                OnPropertyChanged("BWPlotTypeMeanSDSD");
                // Clears the other three options in the same way as BWPlotTypeMedianQR.
                if (m_bBWPlotTypeMeanSDSD == true)
                {
                    this.BWPlotTypeMedianQR = false;
                    this.BWPlotTypeMeanSESD = false;
                    this.BWPlotTypeMeanSESE = false;
                }
            }
        }
        private bool m_bBWPlotTypeMeanSESE = false;
        public bool BWPlotTypeMeanSESE
        {
            get { return m_bBWPlotTypeMeanSESE && this.BoxWhisker; }
            set
            {
                m_bBWPlotTypeMeanSESE = value;
                OnPropertyChanged("BWPlotTypeMeanSESE");
                // Clears the other three options in the same way as BWPlotTypeMedianQR.
                if (m_bBWPlotTypeMeanSESE == true)
                {
                    this.BWPlotTypeMedianQR = false;
                    this.BWPlotTypeMeanSESD = false;
                    this.BWPlotTypeMeanSDSD = false;
                }
            }
        }
        /// <summary>
        /// Default significance level is 0.05.
        /// </summary>
        private double m_dPvalue = 0.05;
        public double Pvalue
        {
            get { return m_dPvalue; }
            set { m_dPvalue = value; OnPropertyChanged("Pvalue"); }
        }
        /// <summary>
        /// Commands are null until WireCommands creates them; XmlIgnore keeps them out of the saved
        /// settings.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectGroup1CodeCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand SelectGroup2CodeCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand BoxPLotCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand HistogramPLotCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; set; }
        #endregion edit controls

        #region  Command method
        /// <summary>
        /// Raises event_PredictorCodesGroup1Selection with val as sender and this spec inside
        /// ViewModelEventArgs; nothing happens without a subscriber.
        /// </summary>
        public void SelectPredictorGroup1Code(object val)
        {
            if (event_PredictorCodesGroup1Selection != null)
            {
                event_PredictorCodesGroup1Selection(val, new ViewModelEventArgs(this));
            }
        }
        /// <summary>
        /// Same pattern for the group 2 code event.
        /// </summary>
        public void SelectPredictorGroup2Code(object val)
        {
            if (event_PredictorCodesGroup2Selection != null)
            {
                event_PredictorCodesGroup2Selection(val, new ViewModelEventArgs(this));
            }
        }
        /// <summary>
        /// Same pattern for event_Boxvariable, raised by BoxPLotCommand.
        /// </summary>
        public void BoxvariablePlot(object val)
        {
            if (event_Boxvariable != null)
            {
                event_Boxvariable(val, new ViewModelEventArgs(this));
            }
        }
        /// <summary>
        /// Same pattern for event_histogramvariable, raised by HistogramPLotCommand.
        /// </summary>
        public void CategorizedvariablePlot(object val)
        {
            if (event_histogramvariable != null)
            {
                event_histogramvariable(val, new ViewModelEventArgs(this));
            }
        }
        /// <summary>
        /// Same pattern for event_SelectVariables.
        /// </summary>
        public void SelectVariablesCommandMethod(object val)
        {
            if (event_SelectVariables != null)
            {
                event_SelectVariables(val, new ViewModelEventArgs(this));
            }
        }
        #endregion
        [XmlIgnore]
        public RelayCommand BoxWhiskerPlotCommand { get; set; }
        [XmlIgnore]
        public RelayCommand BoxWhiskerPlotDialogOKCommand { get; set; }

        public event EventHandler event_BoxWhiskerPlotClicked;
        public event EventHandler event_BoxWhiskerPlotDialogOKClicked;
        /// <summary>
        /// Raises event_BoxWhiskerPlotClicked, which is separate from event_Boxvariable raised by
        /// BoxPLotCommand.
        /// </summary>
        public void BoxWhiskerPlotCommandMethod(object val)
        {
            if (event_BoxWhiskerPlotClicked != null)
            {
                event_BoxWhiskerPlotClicked(val, new ViewModelEventArgs(this));
            }
        }
        /// <summary>
        /// Raises event_BoxWhiskerPlotDialogOKClicked with the same sender and arguments pattern.
        /// </summary>
        public void BoxWhiskerPlotDialogOKCommandMethod(object val)
        {
            if (event_BoxWhiskerPlotDialogOKClicked != null)
            {
                event_BoxWhiskerPlotDialogOKClicked(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Base wiring runs first. Then ParametersObject is stored for EnableGroupCode and seven
        /// commands are created; calling this again replaces every command instance.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            this.ParametersObject = pMainParametersObject;
            SelectGroup1CodeCommand = new RelayCommand(SelectPredictorGroup1Code);
            SelectGroup2CodeCommand = new RelayCommand(SelectPredictorGroup2Code);
            BoxPLotCommand = new RelayCommand(BoxvariablePlot);
            HistogramPLotCommand = new RelayCommand(CategorizedvariablePlot);
            SelectVariablesCommand = new RelayCommand(SelectVariablesCommandMethod);
            BoxWhiskerPlotCommand = new RelayCommand(BoxWhiskerPlotCommandMethod);
            BoxWhiskerPlotDialogOKCommand = new RelayCommand(BoxWhiskerPlotDialogOKCommandMethod);
        }
        /// <summary>
        /// Cached displays start as empty objects, not null, so the display getters return them
        /// until a setter clears them.
        /// </summary>
        private TextDisplay m_BoxWhiskerPlotVariableDisplay = new TextDisplay();
        private TextDisplay m_CategorizedHistogramVariableDisplay = new TextDisplay();
        #region  serialization stuff

        /// <summary>
        /// In macro recording, both variable lists are written as one quoted value, with the first
        /// and second lists separated by a pipe; otherwise the base string
        /// m_VariablesStringForMacro is returned.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}|{1}\"", MacroValue(this.FirstVariableDisplay), MacroValue(this.SecondVariableDisplay));

                return m_VariablesStringForMacro;
            }
        }
        /// <summary>
        /// Variables are always written.
        /// </summary>
        public override bool ShouldSerializeVariables() { return true; }
        /// <summary>
        /// Each plot-type option is written only when its getter is true, which needs BoxWhisker
        /// on. Because the setters keep the options exclusive, at most one of the four appears.
        /// </summary>
        public bool ShouldSerializeBWPlotTypeMedianQR() { return this.BWPlotTypeMedianQR; }
        public bool ShouldSerializeBWPlotTypeMeanSESD() { return this.BWPlotTypeMeanSESD; }
        public bool ShouldSerializeBWPlotTypeMeanSDSD() { return this.BWPlotTypeMeanSDSD; }
        public bool ShouldSerializeBWPlotTypeMeanSESE() { return this.BWPlotTypeMeanSESE; }
        /// <summary>
        /// The plot flags and their variables are written only when that plot is on.
        /// </summary>
        public bool ShouldSerializeBoxWhisker() { return this.BoxWhisker; }
        public bool ShouldSerializeBoxWhiskerPlotVariable() { return this.BoxWhisker; }
        public bool ShouldSerializeCategorizedHistogram() { return this.CategorizedHistogram; }
        public bool ShouldSerializeCategorizedHistogramVariable() { return this.CategorizedHistogram; }
        /// <summary>
        /// Inherited sort, enable, output folder, labeling, grouping and accumulation settings are
        /// never written for this analysis.
        /// </summary>
        public override bool ShouldSerializeUnSorted() { return false; }
        public override bool ShouldSerializeAscending() { return false; }
        public override bool ShouldSerializeDescending() { return false; }
        public override bool ShouldSerializeEnable() { return false; }
        public override bool ShouldSerializeOutputtoSingleFolder() { return false; }
        public override bool ShouldSerializeLabelOutputs() { return false; }
        public override bool ShouldSerializeOutputAllGroups() { return false; }
        public override bool ShouldSerializeAccumulateTabularResults() { return false; }
        public override bool ShouldSerializeGroupingvariableDisplay() { return false; }
        #endregion  serialization stuff
    }
}
