/*
 * Holds the options of an ordinal descriptive statistics analysis: a summary option, two
 * percentile boundaries defaulting to 25 and 75, and a box-whisker plot with four mutually
 * exclusive plot types. Each setter raises a property change notice. WireCommands creates relay
 * commands whose methods raise events carrying this object. The ShouldSerialize methods limit the
 * XML to options that are on and relevant, and a recorded macro carries a single variable
 * selection.
 */
using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.OrdinalDescriptiveStatistics
{
    public class OrdinalDescriptiveStatisticsSpecifications : NonparametricsSpecifications
    {
        private bool m_bSummaryOrdinalDescriptiveStatistics = true;
        public bool SummaryOrdinalDescriptiveStatistics
        {
            get { return m_bSummaryOrdinalDescriptiveStatistics; }
            set
            {
                m_bSummaryOrdinalDescriptiveStatistics = value;
                OnPropertyChanged("SummaryOrdinalDescriptiveStatistics");
            }
        }

        /// <summary>
        /// The lower boundary defaults to 25, paired with SecondPercentileBoundary's default of 75;
        /// the setter stores the value as given.
        /// </summary>
        private Double m_dFirstPercentile = 25;
        public Double FirstPercentileBoundary
        {
            get { return m_dFirstPercentile; }
            set
            {
                m_dFirstPercentile = value;
                OnPropertyChanged("FirstPercentileBoundary");
            }
        }

        private Double m_dSecondPercentile = 75;
        public Double SecondPercentileBoundary
        {
            get { return m_dSecondPercentile; }
            set
            {
                m_dSecondPercentile = value;
                OnPropertyChanged("SecondPercentileBoundary");
            }
        }

        /// <summary>
        /// Turning this off leaves the stored plot type flags as they are; they read as true again
        /// once it is turned back on.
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

        private bool m_bBWPlotTypeMedianQR = true;
        public bool BWPlotTypeMedianQR
        {
            // Reads true only when BoxWhisker is also on, so with BoxWhisker off every plot type
            // reads false and none is serialized.
            get { return m_bBWPlotTypeMedianQR && BoxWhisker; }
            set
            {
                m_bBWPlotTypeMedianQR = value;
                OnPropertyChanged("BWPlotTypeMedianQR");
                // Setting one type true clears the other three through their setters, which do not
                // cascade because they receive false; setting it false selects no replacement.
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
            get { return m_bBWPlotTypeMeanSESD && BoxWhisker; }
            set
            {
                m_bBWPlotTypeMeanSESD = value;
                OnPropertyChanged("BWPlotTypeMeanSESD");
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
            get { return m_bBWPlotTypeMeanSDSD && BoxWhisker; }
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
            get { return m_bBWPlotTypeMeanSESE && BoxWhisker; }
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

        // Event Action properties
        public event EventHandler event_SelectVariables;
        /// <summary>
        /// Each event is raised by the matching command method with this object in
        /// ViewModelEventArgs; if there is no subscriber, the command does nothing.
        /// </summary>
        public event EventHandler event_BoxWhiskerPlotClicked;
        public event EventHandler event_BoxWhiskerPlotDialogOKClicked;
        [XmlIgnore]
        public RelayCommand SelectVariablesCommand { get; set; }
        [XmlIgnore]
        public RelayCommand BoxWhiskerPlotCommand { get; set; }
        [XmlIgnore]
        public RelayCommand BoxWhiskerPlotDialogOKCommand { get; set; }
        /// <summary>
        /// Passes this specifications object, not the stored parameters object, to subscribers.
        /// </summary>
        public void SelectVariablesCommandMethod(object val)
        {
            if (event_SelectVariables != null)
                event_SelectVariables(val, new ViewModelEventArgs(this));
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
        /// The commands are XmlIgnore and stay null until this runs; the base wiring runs first,
        /// and then the main parameters object is stored on this object.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            this.ParametersObject = pMainParametersObject;
            this.SelectVariablesCommand = new RelayCommand(SelectVariablesCommandMethod);
            this.BoxWhiskerPlotCommand = new RelayCommand(BoxWhiskerPlotCommandMethod);
            this.BoxWhiskerPlotDialogOKCommand = new RelayCommand(BoxWhiskerPlotDialogOKCommandMethod);
        }

        #region VariablesInternalUse
        /// <summary>
        /// During macro recording only the first variable's display goes into the quoted string;
        /// otherwise the base class's stored string is returned.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                { // saving for macro
                    return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }

                return m_VariablesStringForMacro;
            }
        }
        #endregion

        #region Serialization section
        /// <summary>
        /// Variables are always written, whatever the base class would decide.
        /// </summary>
        public override bool ShouldSerializeVariables()
        {
            return true;
        }

        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        /// <summary>
        /// BoxWhisker is written only when it is on. The plot types follow the same rule, and
        /// through their getters all of them are omitted while BoxWhisker is off.
        /// </summary>
        public bool ShouldSerializeBoxWhisker()
        {
            return BoxWhisker;
        }

        public bool ShouldSerializeBWPlotTypeMedianQR()
        {
            return BWPlotTypeMedianQR;
        }

        public bool ShouldSerializeBWPlotTypeMeanSESD()
        {
            return BWPlotTypeMeanSESD;
        }

        public bool ShouldSerializeBWPlotTypeMeanSDSD()
        {
            return BWPlotTypeMeanSDSD;
        }

        public bool ShouldSerializeBWPlotTypeMeanSESE()
        {
            return BWPlotTypeMeanSESE;
        }

        /// <summary>
        /// Base options that do not apply here are always left out of this node's XML.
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
