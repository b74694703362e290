/*
 * Holds the options of a multiple independent samples analysis and raises a property change notice
 * whenever one is set. Four box-whisker plot types act as one choice: setting one true clears the
 * other three, and each reads false while BoxWhiskerPlotByGroup is off. Two variable selections
 * are each kept in three linked forms, a raw macro string, a parsed array and a display; a setter
 * fills one form and clears the forms derived from it, and getters rebuild them on demand.
 * WireCommands creates relay commands that only raise events, and the ShouldSerialize methods
 * decide which options reach the XML and a recorded macro.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleIndependent
{
    public class MultipleIndependentSpecifications : NonparametricsSpecifications
    {
        #region Specifications options
        private bool m_bSummaryKruskalWallis = false;
        public bool SummaryKruskalWallis
        {
            get { return m_bSummaryKruskalWallis; }
            set
            {
                m_bSummaryKruskalWallis = value;
                OnPropertyChanged("SummaryKruskalWallis");
            }
        }

        private bool m_bMultipleComparisonsOfMeans = false;
        public bool MultipleComparisonsOfMeans
        {
            get { return m_bMultipleComparisonsOfMeans; }
            set
            {
                m_bMultipleComparisonsOfMeans = value;
                OnPropertyChanged("MultipleComparisonsOfMeans");
            }
        }

        private bool m_bBoxWhiskerPlotByGroup = false;
        public bool BoxWhiskerPlotByGroup
        {
            get { return m_bBoxWhiskerPlotByGroup; }
            set
            {
                m_bBoxWhiskerPlotByGroup = value;
                OnPropertyChanged("BoxWhiskerPlotByGroup");
            }
        }

        private bool m_bCategorizedHistogramByGroup = false;
        public bool CategorizedHistogramByGroup
        {
            get { return m_bCategorizedHistogramByGroup; }
            set
            {
                m_bCategorizedHistogramByGroup = value;
                OnPropertyChanged("CategorizedHistogramByGroup");
            }
        }

        private double m_dPValueForHighLighting = 0.05;
        public double PValueForHighLighting
        {
            get { return m_dPValueForHighLighting; }
            set
            {
                m_dPValueForHighLighting = value;
                OnPropertyChanged("PValueForHighLighting");
            }
        }

        private bool m_bBWPlotTypeMedianQR = true;
        public bool BWPlotTypeMedianQR
        {
            // Reads true only when both this flag and BoxWhiskerPlotByGroup are set: with the
            // default true stored here and BoxWhiskerPlotByGroup false, the getter returns false.
            get { return m_bBWPlotTypeMedianQR && BoxWhiskerPlotByGroup; }
            set
            {
                m_bBWPlotTypeMedianQR = value;
                OnPropertyChanged("BWPlotTypeMedianQR");
                // The other three are cleared through their setters, which raise their own notices
                // but do not cascade back because they are given false; setting this one false
                // selects no other type, so none may be selected.
                if (m_bBWPlotTypeMedianQR)
                {
                    BWPlotTypeMeanSESD = false;
                    BWPlotTypeMeanSDSD = false;
                    BWPlotTypeMeanSESE = false;
                }
            }
        }

        private bool m_bBWPlotTypeMeanSESD = false;
        public bool BWPlotTypeMeanSESD
        {
            get { return m_bBWPlotTypeMeanSESD && BoxWhiskerPlotByGroup; }
            set
            {
                m_bBWPlotTypeMeanSESD = value;
                OnPropertyChanged("BWPlotTypeMeanSESD");
                // Same exclusive choice as BWPlotTypeMedianQR: only a true value clears the other
                // types.
                if (m_bBWPlotTypeMeanSESD)
                {
                    BWPlotTypeMedianQR = false;
                    BWPlotTypeMeanSDSD = false;
                    BWPlotTypeMeanSESE = false;
                }
            }
        }

        private bool m_bBWPlotTypeMeanSDSD = false;
        public bool BWPlotTypeMeanSDSD
        {
            get { return m_bBWPlotTypeMeanSDSD && BoxWhiskerPlotByGroup; }
            set
            {
                m_bBWPlotTypeMeanSDSD = value;
                OnPropertyChanged("BWPlotTypeMeanSDSD");
                if (m_bBWPlotTypeMeanSDSD)
                {
                    BWPlotTypeMedianQR = false;
                    BWPlotTypeMeanSESD = false;
                    BWPlotTypeMeanSESE = false;
                }
            }
        }

        private bool m_bBWPlotTypeMeanSESE = false;
        public bool BWPlotTypeMeanSESE
        {
            get { return m_bBWPlotTypeMeanSESE && BoxWhiskerPlotByGroup; }
            set
            {
                m_bBWPlotTypeMeanSESE = value;
                OnPropertyChanged("BWPlotTypeMeanSESE");
                if (m_bBWPlotTypeMeanSESE)
                {
                    BWPlotTypeMedianQR = false;
                    BWPlotTypeMeanSESD = false;
                    BWPlotTypeMeanSDSD = false;
                }
            }
        }

        // BoxWhiskerPlotVariable property
        private string m_BoxWhiskerPlotVariableMacroString;
        /// <summary>
        /// m_BoxWhiskerPlotVariableMacroString holds the raw text as set, for example when a macro
        /// is replayed, and is set to null once the list getter has parsed it into this array.
        /// </summary>
        private string[] m_BoxWhiskerPlotVariableList;
        public string BoxWhiskerPlotVariable
        {
            get
            {
                // While a macro is being recorded, the value is built from the current display and
                // wrapped in double quotes. Otherwise the stored raw text is returned, which is
                // null after the list has been parsed or assigned directly.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // saving for macro
                    return string.Format("\"{0}\"", MacroValue(BoxWhiskerPlotVariableDisplay));

                // restore from macro
                return m_BoxWhiskerPlotVariableMacroString;
            }
            set
            {
                // Setting the text invalidates the parsed array and the display, so both are
                // rebuilt from this text the next time they are read.
                m_BoxWhiskerPlotVariableMacroString = value;
                m_BoxWhiskerPlotVariableList = null;
                m_BoxWhiskerPlotVariableDisplay = null;
                OnPropertyChanged("BoxWhiskerPlotVariable");
                OnPropertyChanged("BoxWhiskerPlotVariableList");
                OnPropertyChanged("BoxWhiskerPlotVariableDisplay");
            }
        }
        public bool ShouldSerializeBoxWhiskerPlotVariableList()
        {
            // Keeps the array out of a recorded macro, which carries the selection as the quoted
            // BoxWhiskerPlotVariable string instead.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); // do not save in macro
        }
        public string[] BoxWhiskerPlotVariableList
        {
            get
            {
                // Parsing waits until InputDescriptor is available; until then the raw text stays
                // pending and the getter returns null. After one parse the text is dropped, so
                // later reads return the cached array.
                if ((m_BoxWhiskerPlotVariableList == null) && (m_BoxWhiskerPlotVariableMacroString != null) && (InputDescriptor != null))
                {
                    m_BoxWhiskerPlotVariableList = InputDescriptor.VariablesStringToArray(m_BoxWhiskerPlotVariableMacroString);
                    m_BoxWhiskerPlotVariableMacroString = null;
                }
                return m_BoxWhiskerPlotVariableList;
            }
            set
            {
                // Assigning the array directly discards any pending raw text, so a later read
                // cannot overwrite this value with a parse.
                m_BoxWhiskerPlotVariableDisplay = null;
                m_BoxWhiskerPlotVariableMacroString = null;
                m_BoxWhiskerPlotVariableList = value;
                OnPropertyChanged("BoxWhiskerPlotVariableList");
                OnPropertyChanged("BoxWhiskerPlotVariableDisplay");
            }
        }
        /// <summary>
        /// Starts as an empty TextDisplay rather than null, so until a setter clears it the getter
        /// returns this instance without consulting the list.
        /// </summary>
        TextDisplay m_BoxWhiskerPlotVariableDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay BoxWhiskerPlotVariableDisplay
        {
            get
            {
                // Rebuilt from the list on the first read after a setter cleared it; reading
                // BoxWhiskerPlotVariableList here may itself trigger the parse of pending raw
                // text.
                if ((m_BoxWhiskerPlotVariableDisplay == null) && (BoxWhiskerPlotVariableList != null))
                    m_BoxWhiskerPlotVariableDisplay = InputDescriptor.TextDisplayForVariables(BoxWhiskerPlotVariableList);
                return m_BoxWhiskerPlotVariableDisplay;
            }
        }

        // CategorizedHistogramVariable property
        private string m_CategorizedHistogramVariableMacroString;
        /// <summary>
        /// Same three-form scheme as the box-whisker variable: raw text, parsed array and display,
        /// with each setter clearing the forms derived from it.
        /// </summary>
        private string[] m_CategorizedHistogramVariableList;
        public string CategorizedHistogramVariable
        {
            get
            {
                // Quoted display text is produced only while recording a macro; otherwise the
                // pending raw text, or null, is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) // saving for macro
                    return string.Format("\"{0}\"", MacroValue(CategorizedHistogramVariableDisplay));

                // restore from macro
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
        public bool ShouldSerializeCategorizedHistogramVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); // do not save in macro
        }
        public string[] CategorizedHistogramVariableList
        {
            get
            {
                if ((m_CategorizedHistogramVariableList == null) && (m_CategorizedHistogramVariableMacroString != null) && (InputDescriptor != null))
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
        TextDisplay m_CategorizedHistogramVariableDisplay = new TextDisplay();
        [XmlIgnore]
        public TextDisplay CategorizedHistogramVariableDisplay
        {
            get
            {
                if ((m_CategorizedHistogramVariableDisplay == null) && (CategorizedHistogramVariableList != null))
                    m_CategorizedHistogramVariableDisplay = InputDescriptor.TextDisplayForVariables(CategorizedHistogramVariableList);
                return m_CategorizedHistogramVariableDisplay;
            }
        }

        #endregion

        #region VariablesInternalUse
        /// <summary>
        /// During macro recording both variable selections are joined into one quoted string with a
        /// bar between them: if MacroValue gives X for the first display and Y for the second, the
        /// result is "X|Y" including the quotes. Otherwise the base class's stored string is
        /// returned.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                { // saving for macro
                    return string.Format("\"{0}|{1}\"", MacroValue(FirstVariableDisplay), 
                                                        MacroValue(SecondVariableDisplay));
                }

                return m_VariablesStringForMacro;
            }
        }
        #endregion

        #region Event Action properties
        public event EventHandler event_SelectVariablesClicked;
        public event EventHandler event_SelectBoxPlotVariablesClicked;
        public event EventHandler event_SelectCategorizedHistogramVariablesClicked;
        public event EventHandler event_BoxWhiskerPlotClicked;
        public event EventHandler event_BoxWhiskerPlotDialogOKClicked;
        [XmlIgnore]
        public RelayCommand ModifiedSelectVariablesCommand { get; set; }
        [XmlIgnore]
        public RelayCommand SelectBoxPlotVariablesCommand { get; set; }
        [XmlIgnore]
        public RelayCommand SelectCategorizedHistogramVariablesCommand { get; set; }
        [XmlIgnore]
        public RelayCommand BoxWhiskerPlotCommand { get; set; }
        [XmlIgnore]
        public RelayCommand BoxWhiskerPlotDialogOKCommand { get; set; }
        /// <summary>
        /// Unlike the other command methods, this one puts ParametersObject, the main object given
        /// to WireCommands, into the event arguments instead of this specifications object; with no
        /// subscriber nothing happens.
        /// </summary>
        public void SelectVariablesCommandMethod(object val)
        {
            if (event_SelectVariablesClicked != null)
                event_SelectVariablesClicked(val, new ViewModelEventArgs(ParametersObject));
        }
        /// <summary>
        /// Passes this specifications object to any subscriber; with none attached the call does
        /// nothing.
        /// </summary>
        public void SelectBoxPlotVariablesCommandMethod(object val)
        {
            if (event_SelectBoxPlotVariablesClicked != null)
                event_SelectBoxPlotVariablesClicked(val, new ViewModelEventArgs(this));
        }
        public void SelectCategorizedHistogramVariablesCommandMethod(object val)
        {
            if (event_SelectCategorizedHistogramVariablesClicked != null)
                event_SelectCategorizedHistogramVariablesClicked(val, new ViewModelEventArgs(this));
        }
        public void BoxWhiskerPlotCommandMethod(object val)
        {
            if (event_BoxWhiskerPlotClicked != null)
                event_BoxWhiskerPlotClicked(val, new ViewModelEventArgs(this));
        }
        public void BoxWhiskerPlotDialogOKCommandMethod(object val)
        {
            if (event_BoxWhiskerPlotDialogOKClicked != null)
                event_BoxWhiskerPlotDialogOKClicked(val, new ViewModelEventArgs(this));
        }

        /// <summary>
        /// The commands are marked XmlIgnore and are null until this runs, so it must be called
        /// before they are bound. The base wiring runs first, then the parameters object is stored
        /// so that SelectVariablesCommandMethod can hand it to subscribers.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            this.ParametersObject = pMainParametersObject;
            this.ModifiedSelectVariablesCommand = new RelayCommand(SelectVariablesCommandMethod);
            this.SelectBoxPlotVariablesCommand = new RelayCommand(SelectBoxPlotVariablesCommandMethod);
            this.SelectCategorizedHistogramVariablesCommand = new RelayCommand(SelectCategorizedHistogramVariablesCommandMethod);
            this.BoxWhiskerPlotCommand = new RelayCommand(BoxWhiskerPlotCommandMethod);
            this.BoxWhiskerPlotDialogOKCommand = new RelayCommand(BoxWhiskerPlotDialogOKCommandMethod);
        }
        #endregion

        #region Serialization Should Methods
        /// <summary>
        /// Each boolean option is written only when true, so false options are left out of the XML
        /// and take their field defaults when read back.
        /// </summary>
        public bool ShouldSerializeSummaryKruskalWallis() { return SummaryKruskalWallis; }
        public bool ShouldSerializeMultipleComparisonsOfMeans() { return MultipleComparisonsOfMeans; }
        public bool ShouldSerializeBoxWhiskerPlotByGroup() { return BoxWhiskerPlotByGroup; }
        public bool ShouldSerializeCategorizedHistogramByGroup() { return CategorizedHistogramByGroup; }
        /// <summary>
        /// Because the plot type getters include BoxWhiskerPlotByGroup, no plot type is written
        /// while group box plots are off.
        /// </summary>
        public bool ShouldSerializeBWPlotTypeMedianQR() { return BWPlotTypeMedianQR; }
        public bool ShouldSerializeBWPlotTypeMeanSESD() { return BWPlotTypeMeanSESD; }
        public bool ShouldSerializeBWPlotTypeMeanSDSD() { return BWPlotTypeMeanSDSD; }
        public bool ShouldSerializeBWPlotTypeMeanSESE() { return BWPlotTypeMeanSESE; }
        /// <summary>
        /// The variable selections are written only while their plot option is on.
        /// </summary>
        public bool ShouldSerializeBoxWhiskerPlotVariable() { return BoxWhiskerPlotByGroup; }
        public bool ShouldSerializeCategorizedHistogramVariable() { return CategorizedHistogramByGroup; }
        #endregion

        #region Serialization Should Functions
        /// <summary>
        /// These base options do not apply here and are always left out of this node's XML.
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
        #endregion

    }
}
