using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoVariableComparisons
{
    public class TwoVariableComparisonsSpecifications : NonparametricsSpecifications
    {
        public event EventHandler event_Boxvariable;
        public event EventHandler event_SelectVariables;
        /// <summary>
        /// Wilcoxon matched pair.
        /// </summary>
        private bool m_bWilcoxonMatchedPairsTest = false;

        /// <summary>
        /// Sign test.
        /// </summary>
        private bool m_bSignTest = true;

        /// <summary>
        /// Box and Whiskers Plot.
        /// </summary>
        private bool m_bBoxWhisker = false;

        /// <summary>
        /// Specify p value.
        /// </summary>
        private double m_dPvalue = 0.05;

        /// <summary>
        /// The box whisker plot variable macro string.
        /// </summary>
        string m_BoxWhiskerPlotVariableMacroString;

        /// <summary>
        /// Gets or sets the box whisker plot variable.
        /// </summary>
        /// <value>The box whisker plot variable.</value>
        public string BoxWhiskerPlotVariable
        {
            // When recording a macro the getter builds a quoted string from the current display
            // text rather than returning the stored string, so the saved value follows what the
            // user sees.
            get { return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? string.Format("\"{0}\"", MacroValue(BoxWhiskerPlotVariableDisplay)) : m_BoxWhiskerPlotVariableMacroString; }
            set
            {
                // Setting the raw string drops the parsed list and the display, so both are
                // rebuilt lazily from this string on their next read.
                m_BoxWhiskerPlotVariableMacroString = value;
                m_BoxWhiskerPlotVariableList = null;
                m_BoxWhiskerPlotVariableDisplay = null;
                OnPropertyChanged("BoxWhiskerPlotVariable");
                OnPropertyChanged("BoxWhiskerPlotVariableList");
                OnPropertyChanged("BoxWhiskerPlotVariableDisplay");
            }
        }

        /// <summary>
        /// ShouldSerialize method for BoxWhiskerPlotVariableList.
        /// </summary>
        /// <returns>true to serialize</returns>
        public bool ShouldSerializeBoxWhiskerPlotVariableList() { return !(IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)); }

        /// <summary>
        /// The box whisker plot variable list.
        /// </summary>
        string[] m_BoxWhiskerPlotVariableList;

        /// <summary>
        /// Gets or sets the box whisker plot variable list.
        /// </summary>
        /// <value>The box whisker plot variable list.</value>
        public string[] BoxWhiskerPlotVariableList
        {
            get
            {
                // Parsing waits until an input descriptor is present, so a string loaded from XML
                // before the node is connected is kept and parsed later.
                if (m_BoxWhiskerPlotVariableList == null && m_BoxWhiskerPlotVariableMacroString != null && InputDescriptor != null)
                {
                    m_BoxWhiskerPlotVariableList = InputDescriptor.VariablesStringToArray(m_BoxWhiskerPlotVariableMacroString);
                    // Once parsed, the list becomes the only source, and the raw string is cleared
                    // so the two cannot disagree.
                    m_BoxWhiskerPlotVariableMacroString = null;
                }
                return m_BoxWhiskerPlotVariableList;
            }
            set
            {
                // Assigning the list clears the raw string and the cached display, so the display
                // is rebuilt from this list alone.
                m_BoxWhiskerPlotVariableDisplay = null;
                m_BoxWhiskerPlotVariableMacroString = null;
                m_BoxWhiskerPlotVariableList = value;
                OnPropertyChanged("BoxWhiskerPlotVariableList");
                OnPropertyChanged("BoxWhiskerPlotVariableDisplay");
            }
        }

        /// <summary>
        /// The box whisker plot variable text box display.
        /// </summary>
        TextDisplay m_BoxWhiskerPlotVariableDisplay = new TextDisplay();
        /// <summary>
        /// Gets the box whisker plot variable text box display.
        /// </summary>
        /// <value>The box whisker plot variable text box display.</value>
        [XmlIgnore]
        public TextDisplay BoxWhiskerPlotVariableDisplay
        {
            get
            {
                // The display is built on demand from the list; it stays null while the list is
                // null, for example before an input descriptor exists.
                if (m_BoxWhiskerPlotVariableDisplay == null && BoxWhiskerPlotVariableList != null)
                {
                    m_BoxWhiskerPlotVariableDisplay = InputDescriptor.TextDisplayForVariables(BoxWhiskerPlotVariableList);
                }
                return m_BoxWhiskerPlotVariableDisplay;
            }
        }

        /// <summary>
        /// Median and quartiles.
        /// </summary>
        /// <value><c>true</c> if [BW plot type median QR]; otherwise, <c>false</c>.</value>
        private bool m_bBWPlotTypeMedianQR = true;

        /// <summary>
        /// Gets or sets a value indicating whether [BW plot type median QR].
        /// </summary>
        /// <value><c>true</c> if [BW plot type median QR]; otherwise, <c>false</c>.</value>
        public bool BWPlotTypeMedianQR
        {
            // A plot type reads as selected only while the box-and-whisker plot is enabled, so its
            // ShouldSerialize method also skips it when the plot is off.
            get { return m_bBWPlotTypeMedianQR && BoxWhisker; }
            set
            {
                m_bBWPlotTypeMedianQR = value;
                OnPropertyChanged("BWPlotTypeMedianQR");

                // The four plot types behave as radio buttons: setting one true clears the other
                // three, and setting one false clears nothing, so all four can end up false.
                if (m_bBWPlotTypeMedianQR)
                {
                    // The recursion stops because each cleared setter receives false and therefore
                    // does not clear any others.
                    BWPlotTypeMeanSESD = false;
                    BWPlotTypeMeanSDSD = false;
                    BWPlotTypeMeanSESE = false;
                }
            }
        }

        /// <summary>
        /// Median, and other percentiles.
        /// </summary>
        /// <value><c>true</c> if [BW plot type median other percentiles]; otherwise, <c>false</c>.</value>
        private bool m_bBWPlotTypeMeanSESD = false;

        /// <summary>
        /// Gets or sets a value indicating whether [BW plot type mean SESD].
        /// </summary>
        /// <value><c>true</c> if [BW plot type mean SESD]; otherwise, <c>false</c>.</value>
        public bool BWPlotTypeMeanSESD
        {
            get { return m_bBWPlotTypeMeanSESD && BoxWhisker; }
            set
            {
                m_bBWPlotTypeMeanSESD = value;
                OnPropertyChanged("BWPlotTypeMeanSESD");

                // Same exclusivity rule as BWPlotTypeMedianQR: only a true value clears the
                // sibling plot types.
                if (m_bBWPlotTypeMeanSESD)
                {
                    BWPlotTypeMedianQR = false;
                    BWPlotTypeMeanSDSD = false;
                    BWPlotTypeMeanSESE = false;
                }
            }
        }

        /// <summary>
        /// Mean and standard error.
        /// </summary>
        /// <value><c>true</c> if [BW plot type mean SDSD]; otherwise, <c>false</c>.</value>
        private bool m_bBWPlotTypeMeanSDSD = false;

        /// <summary>
        /// Gets or sets a value indicating whether [BW plot type mean SDSD].
        /// </summary>
        /// <value><c>true</c> if [BW plot type mean SDSD]; otherwise, <c>false</c>.</value>
        public bool BWPlotTypeMeanSDSD
        {
            get { return m_bBWPlotTypeMeanSDSD && BoxWhisker; }
            set
            {
                m_bBWPlotTypeMeanSDSD = value;
                OnPropertyChanged("BWPlotTypeMeanSDSD");

                // Same exclusivity rule as BWPlotTypeMedianQR: only a true value clears the
                // sibling plot types.
                if (m_bBWPlotTypeMeanSDSD)
                {
                    BWPlotTypeMedianQR = false;
                    BWPlotTypeMeanSESD = false;
                    BWPlotTypeMeanSESE = false;
                }
            }
        }

        /// <summary>
        /// Mean, Standard deviation and Standard deviation.
        /// </summary>
        /// <value><c>true</c> if [BW plot type mean SESE]; otherwise, <c>false</c>.</value>
        private bool m_bBWPlotTypeMeanSESE = false;

        /// <summary>
        /// Gets or sets a value indicating whether [BW plot type mean SESE].
        /// </summary>
        /// <value><c>true</c> if [BW plot type mean SESE]; otherwise, <c>false</c>.</value>
        public bool BWPlotTypeMeanSESE
        {
            get { return m_bBWPlotTypeMeanSESE && BoxWhisker; }
            set
            {
                m_bBWPlotTypeMeanSESE = value;
                OnPropertyChanged("BWPlotTypeMeanSESE");

                // Same exclusivity rule as BWPlotTypeMedianQR: only a true value clears the
                // sibling plot types.
                if (m_bBWPlotTypeMeanSESE)
                {
                    BWPlotTypeMedianQR = false;
                    BWPlotTypeMeanSESD = false;
                    BWPlotTypeMeanSDSD = false;
                }
            }
        }

        #region Properties
        /// <summary>
        /// Sign test.
        /// </summary>
        public bool SignTest
        {
            get { return m_bSignTest; }
            set
            {
                m_bSignTest = value;
                OnPropertyChanged("SignTest");
            }
        }

        /// <summary>
        /// Wilcoxon matched pair.
        /// </summary>
        public bool WilcoxonMatchedPairsTest
        {
            get { return m_bWilcoxonMatchedPairsTest; }
            set
            {
                m_bWilcoxonMatchedPairsTest = value;
                OnPropertyChanged("WilcoxonMatchedPairsTest");
            }
        }


        /// <summary>
        /// Box and Whiskers Plot.
        /// </summary>
        public bool BoxWhisker
        {
            get { return m_bBoxWhisker; }
            set
            {
                m_bBoxWhisker = value;
                OnPropertyChanged("BoxWhisker");
            }
        }

        /// <summary>
        /// Specify p value.
        /// </summary>
        public Double Pvalue
        {
            get { return m_dPvalue; }
            set
            {
                m_dPvalue = value;
                OnPropertyChanged("Pvalue");
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the command for handling box variable plot button.
        /// </summary>
        /// <value>The command for handling box variable plot.</value>
        [XmlIgnore]
        public RelayCommand BoxPLotCommand { get; private set; }

        /// <summary>
        /// Gets or sets the command for handling select variables button.
        /// </summary>
        /// <value>The command for handling select variables.</value>
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; set; }

        /// <summary>
        /// Adds box variable plot method
        /// </summary>
        /// <param name="val">The val.</param>
        public void BoxvariablePlot(object val)
        {
            // The click is only forwarded; the view has to subscribe for the button to have any
            // effect.
            if (event_Boxvariable != null)
            {
                event_Boxvariable(val, new ViewModelEventArgs(this));
            }
        }
                       
        /// <summary>
        /// Adds select variables handling method.
        /// </summary>
        /// <param name="val">The val.</param>
        public void SelectVariablesCommandMethod(object val)
        {
            if (event_SelectVariables != null)
            {
                event_SelectVariables(val, new ViewModelEventArgs(this));
            }
        }
                              
        #region IModelSpecification
        /// <summary> Wires the commands
        /// </summary>
        /// <param name="pMainParametersObject">The p main parameters object.</param>
        public override void WireCommands(object pMainParametersObject)
        {
            // The base wiring runs first, and then this node's commands are created; the commands
            // stay null until WireCommands has been called.
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;
            BoxPLotCommand = new RelayCommand(BoxvariablePlot);
            SelectVariablesCommand = new RelayCommand(SelectVariablesCommandMethod);
            BoxWhiskerPlotCommand = new RelayCommand(BoxWhiskerPlotCommandMethod);
            BoxWhiskerPlotDialogOKCommand = new RelayCommand(BoxWhiskerPlotDialogOKCommandMethod);
        }
        #endregion

        #region BoxWhiskerPlot
        /// <summary>
        /// Gets or sets the box whisker plot command.
        /// </summary>
        /// <value>The box whisker plot command.</value>
        [XmlIgnore]
        public RelayCommand BoxWhiskerPlotCommand { get; set; }

        /// <summary>
        /// Gets or sets the box whisker plot dialog OK command.
        /// </summary>
        /// <value>The box whisker plot dialog OK command.</value>
        [XmlIgnore]
        public RelayCommand BoxWhiskerPlotDialogOKCommand { get; set; }

        /// <summary>
        /// Raised when the box whisker plot button is clicked.
        /// </summary>
        public event EventHandler event_BoxWhiskerPlotClicked;

        /// <summary>
        /// Raised when OK is clicked in the box whisker plot dialog.
        /// </summary>
        public event EventHandler event_BoxWhiskerPlotDialogOKClicked;

        /// <summary>
        /// Handles the box whisker plot command.
        /// </summary>
        /// <param name="val"> The value to set.</param>
        public void BoxWhiskerPlotCommandMethod(object val)
        {
            if (event_BoxWhiskerPlotClicked != null)
            {
                event_BoxWhiskerPlotClicked(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Handles OK of the box whisker plot dialog.
        /// </summary>
        /// <param name="val"> The value to set.</param>
        public void BoxWhiskerPlotDialogOKCommandMethod(object val)
        {
            if (event_BoxWhiskerPlotDialogOKClicked != null)
            {
                event_BoxWhiskerPlotDialogOKClicked(val, new ViewModelEventArgs(this));
            }
        }
        #endregion

        /// <summary>
        /// Variables to macro string.
        /// </summary>
        /// <value>The variables to macro string.</value>
        protected override string VariablesInternalUse
        {
            // A macro records the two selected variable lists as one quoted string with the lists
            // joined by "||"; outside macro recording the stored string is returned.
            get { return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? string.Format("\"{0}||{1}\"", MacroValue(FirstVariableDisplay), MacroValue(ThirdVariableDisplay)) : m_VariablesStringForMacro; }
        }

        #region Config Dialog setting. Use for not generating code that are commented out.
        /// <summary>
        /// Shoulds the serialize variables.
        /// </summary>
        /// <returns>true if serializing variables</returns>
        public override bool ShouldSerializeVariables() { return true; }


        /// <summary>
        /// Shoulds the serialize box whisker.
        /// </summary>
        /// <returns>true if serializing BoxWhisker</returns>
        public bool ShouldSerializeBoxWhisker() { return BoxWhisker; }

        /// <summary>
        /// Shoulds the serialize box whisker plot variable.
        /// </summary>
        /// <returns>true if serializing box whisker plot variable</returns>
        public bool ShouldSerializeBoxWhiskerPlotVariable() { return BoxWhisker; }

        /// <summary>
        /// Shoulds the serialize BW plot type median QR.
        /// </summary>
        /// <returns>true if serializing BW plot type median</returns>
        public bool ShouldSerializeBWPlotTypeMedianQR() { return BWPlotTypeMedianQR; }

        /// <summary>
        /// Shoulds the serialize BW plot type mean SESD.
        /// </summary>
        /// <returns>true if serializing BW plot type mean SESD</returns>
        public bool ShouldSerializeBWPlotTypeMeanSESD() { return BWPlotTypeMeanSESD; }

        /// <summary>
        /// Shoulds the serialize BW plot type mean SDSD.
        /// </summary>
        /// <returns>true if serializing BW plot type mean SDSD</returns>
        public bool ShouldSerializeBWPlotTypeMeanSDSD() { return BWPlotTypeMeanSDSD; }

        /// <summary>
        /// Shoulds the serialize BW plot type mean SESE.
        /// </summary>
        /// <returns>true if serializing BW plot type mean SESE</returns>
        public bool ShouldSerializeBWPlotTypeMeanSESE() { return BWPlotTypeMeanSESE; }

        /// <summary>
        /// Shoulds the serialize use previous variable selection.
        /// </summary>
        /// <returns>true if serializing use previous variable selection</returns>
        public override bool ShouldSerializeUsePreviousVariableSelection() { return false; }

        /// <summary>
        /// Shoulds the serialize un sorted.
        /// </summary>
        /// <returns>true if serializing unsorted</returns>
        public override bool ShouldSerializeUnSorted() { return false; }

        /// <summary>
        /// Shoulds the serialize ascending.
        /// </summary>
        /// <returns>true if serializing ascending</returns>
        public override bool ShouldSerializeAscending() { return false; }

        /// <summary>
        /// Shoulds the serialize descending.
        /// </summary>
        /// <returns>true if serializing descending</returns>
        public override bool ShouldSerializeDescending() { return false; }

        /// <summary>
        /// Shoulds the serialize enable.
        /// </summary>
        /// <returns>true if serializing enable</returns>
        public override bool ShouldSerializeEnable() { return false; }

        /// <summary>
        /// Shoulds the serialize output to single folder.
        /// </summary>
        /// <returns>true if serializing output to single folder</returns>
        public override bool ShouldSerializeOutputtoSingleFolder() { return false; }

        /// <summary>
        /// Shoulds the serialize label outputs.
        /// </summary>
        /// <returns>true if serializing label outputs</returns>
        public override bool ShouldSerializeLabelOutputs() { return false; }

        /// <summary>
        /// Shoulds the serialize output all groups.
        /// </summary>
        /// <returns>true if serializing output all groups</returns>
        public override bool ShouldSerializeOutputAllGroups() { return false; }

        /// <summary>
        /// Shoulds the serialize accumulate tabular results.
        /// </summary>
        /// <returns>true if serializing accumulate tabular results</returns>
        public override bool ShouldSerializeAccumulateTabularResults() { return false; }

        /// <summary>
        /// Shoulds the serialize grouping variable display.
        /// </summary>
        /// <returns>true if serializing grouping variable display box</returns>
        public override bool ShouldSerializeGroupingvariableDisplay() { return false; }
        #endregion


    }
}
