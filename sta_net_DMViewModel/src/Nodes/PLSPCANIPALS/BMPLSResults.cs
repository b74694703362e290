using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    //  Class implements properties and methods, which are used in main view and methods of IBMPLSResults interface.
    [ComVisible(true), Guid("c9e2a242-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class BMPLSResults : PLSPCANIPALSResults, IPLSPCANIPALSMultiwayResults, IBMPLSResults
    {
        #region Members
        /// <summary>
        /// Defaults here are what a new results object starts with: trajectory limits drawn as
        /// regions, control limits at 3 sigma, warning limits at 2 sigma and not shown.
        /// </summary>
        private bool m_bTrajectoryLimitsAsRegions = true;
        private double m_dConstantForTrajectoryControlLimits = 3;
        private bool m_bScoreControlChartSheet;
        private double m_dConstantForTrajectoryWarningLimits = 2;
        private bool m_bAddTrajectoryWarningLimits = false;

        #endregion
        #region XML serialization overrides

        /// <summary>
        /// Always true here, so shared results code treats this object as batch PLS output.
        /// </summary>
        public override bool IsBMPLSAnalysis
        {
            get 
                { return true; }
        }

        /// <summary>
        /// This option will allow the use to create a score control chart
        /// and all of the spreadsheets/graphs as a new sheet
        /// </summary>
        public bool ScoreControlChartSheet
        {
            get
            {
                return m_bScoreControlChartSheet;
            }
            set
            {
                m_bScoreControlChartSheet = value;
                OnPropertyChanged("ScoreControlChartSheet");
            }
        }

        /// <summary>
        /// Trajectory limits as regions
        /// </summary>
        public bool TrajectoryLimitsAsRegions
        {
            get
            {
                return m_bTrajectoryLimitsAsRegions;
            }
            set
            {
                m_bTrajectoryLimitsAsRegions = value;
                OnPropertyChanged("TrajectoryLimitsAsRegions");
            }
        }

        /// <summary>
        /// Constant to multiply sigma when computing control limits
        /// </summary>
        public double ConstantForTrajectoryControlLimits
        {
            get
            {
                return m_dConstantForTrajectoryControlLimits;
            }
            set
            {
                // No range check is made; the value is stored as given, including zero or a
                // negative number.
                m_dConstantForTrajectoryControlLimits = value;
                OnPropertyChanged("ConstantForTrajectoryControlLimits");
            }
        }

        /// <summary>
        /// Show warning limits
        /// </summary>
        public bool AddTrajectoryWarningLimits
        {
            get
            {
                return m_bAddTrajectoryWarningLimits;
            }
            set
            {
                m_bAddTrajectoryWarningLimits = value;
                OnPropertyChanged("AddTrajectoryWarningLimits");
            }
        }
        /// <summary>
        /// Constant to multiply sigma when computing warning limits
        /// </summary>
        public double ConstantForTrajectoryWarningLimits
        {
            get
            {
                return m_dConstantForTrajectoryWarningLimits;
            }
            set
            {
                // Kept separately from the control-limit constant and not compared with it, so a
                // warning constant larger than the control constant is accepted.
                m_dConstantForTrajectoryWarningLimits = value;
                OnPropertyChanged("ConstantForTrajectoryWarningLimits");
            }
        }

        #endregion

        public void SelectBatchCodesForScorePlot(object val)
        {
            // Does nothing unless the parameters object is a BMPLS and the model implements
            // IBMPLSModel; either cast failing leaves the command silent.
            BMPLS parFull = this.ParametersObject as BMPLS;

            if (parFull != null)
            {
                IBMPLSModel _ModelBase = this.ModelInterface as IBMPLSModel;

                if (_ModelBase != null)
                {
                    // The full parameters object travels in the event arguments so the model can
                    // write the chosen batch codes back into it.
                    _ModelBase._Parameters_GetBatchCodesForScorePlot(val, new ViewModelEventArgs(parFull));
                }
            }
        }
        #region PLSPCANIPALSResults overrides
        [XmlIgnore]
        public RelayCommand SelectBatchCodesForScorePlotCmd { get; private set; }
        /// <summary>
        /// Paremeters object assignment to StatisticsWizardWrapper class method
        /// </summary>
        /// <param name="pMainParametersObject">Reference for paremeters object</param>
        public override void WireCommands(object pMainParametersObject)
        {
            // The base wiring runs first so ParametersObject and ModelInterface are already set
            // when this command is later executed.
            base.WireCommands(pMainParametersObject);

            SelectBatchCodesForScorePlotCmd = new RelayCommand(SelectBatchCodesForScorePlot);
        }
        #endregion

    }
}
