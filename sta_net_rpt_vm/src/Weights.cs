/*
 * Holds the state of a weights dialog as a bindable view model: which weight source is chosen, an
 * on/off status, the weight variable name and the list to pick it from. Every setter raises
 * ViewModel.OnPropertyChanged so bound views refresh. The two flag pairs act like radio buttons in
 * one direction only: setting one true clears its partner, but setting one false leaves both
 * false. Commands exist only after WireCommands runs, and they route to the ReportingTableDialog
 * held in VMobject.
 */
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    public class Weights : ViewModel
    {
        private bool m_bUseSpreadSheetWeights = true; // Use spreadsheet weights
        private bool m_bUseAnalysisWeights; // Use analysis weights
        private string m_sWeightsVariable; // Analysis weights
        /// <summary>
        /// Only m_bStatusOff gets the initializer; m_bStatusOn starts false, so the status pair
        /// starts as off.
        /// </summary>
        private bool m_bStatusOn, m_bStatusOff = true;

        #region Properties

        public bool UseSpreadSheetWeights
        {
            get
            {
                return m_bUseSpreadSheetWeights;
            }

            set
            {
                m_bUseSpreadSheetWeights = value;
                // The nested setter receives false, so it skips its own branch and cannot call
                // back here. Trace: UseSpreadSheetWeights = true stores true, UseAnalysisWeights =
                // false stores false and raises both notifications, and both are raised again
                // below.
                if(value == true)
                    UseAnalysisWeights = false;          
                OnPropertyChanged("UseSpreadSheetWeights");
                OnPropertyChanged("UseAnalysisWeights");
            }
        }


        public bool UseAnalysisWeights
        {
            get
            {
                return m_bUseAnalysisWeights;
            }

            set
            {
                m_bUseAnalysisWeights = value;
                if (value == true)
                    UseSpreadSheetWeights = false;
                OnPropertyChanged("UseSpreadSheetWeights");
                OnPropertyChanged("UseAnalysisWeights");
            }
        }


        public bool StatusOn
        {
            get
            {
                return m_bStatusOn;
            }

            set
            {
                m_bStatusOn = value;
                if (value == true)
                    StatusOff = false;
                OnPropertyChanged("StatusOn");
                OnPropertyChanged("StatusOff");
            }
        }


        public bool StatusOff
        {
            get
            {
                return m_bStatusOff;
            }

            set
            {
                m_bStatusOff = value;
                if (value == true)
                    StatusOn = false;
                // Both names are raised because either flag may have changed through the partner
                // setter.
                OnPropertyChanged("StatusOn");
                OnPropertyChanged("StatusOff");
            }
        }


        public string WeightsVariable
        {
            get
            {
                return m_sWeightsVariable;
            }

            set
            {
                m_sWeightsVariable = value;
                OnPropertyChanged("WeightsVariable");
            }
        }

        #endregion

        #region Commands
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public RelayCommand WeightOkCommand { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public RelayCommand WeightCancelCommand { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public RelayCommand VariableSelectionCommand { get; set; }
        #endregion

        public ReportingTableDialog m_vmmb;
        public ReportingTableDialog VMobject
        {
            get
            {
                return m_vmmb;
            }

            set
            {
                m_vmmb = value;
                OnPropertyChanged("VMobject");
            }
        }

        public void WireCommands()
        {
            // VMobject must be set. Its Execute is bound and it is passed as Parameters at this
            // moment, so assigning VMobject later leaves these commands on the old dialog.
            WeightOkCommand = new RelayCommand(VMobject.Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.WeightOk, Parameters = VMobject }));
            WeightCancelCommand = new RelayCommand(VMobject.Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.WeightCancel, Parameters = VMobject }));
            VariableSelectionCommand = new RelayCommand(VMobject.Execute, new ViewModelEventArgs(new ViewModelEventArgsParameters { Method = Methods.WeightVariableSelection, Parameters = VMobject }));
        }

        public Weights(ReportingTableDialog Paramters)
        {
            // No commands are created here; they stay null until WireCommands is called.
            VMobject = Paramters;
        }


        private string[] s_VariableList;
        /// <summary>
        /// Ignored by XmlSerializer like the commands, so it is neither written nor restored.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public string[] VariableList
        {
            get { return s_VariableList; }
            set
            {
                s_VariableList = value;
                OnPropertyChanged("VariableList");
            }
        }
    }
}
