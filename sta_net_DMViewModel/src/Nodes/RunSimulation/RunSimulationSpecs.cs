/*
 * Holds the Run Simulation node's settings: a four-way simulation method radio group and the
 * advanced sampling options. Monte Carlo is selected by default. Each method setter clears the
 * other three methods' fields when set to true and announces all four. The sampling options
 * default to 100 samples, seed 1000 and truncation on, and each raises its own change event.
 * Variable selection is forwarded to the model interface with the parameters object.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.RunSimulation
{
    [Guid("c9e2a36c-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class RunSimulationSpecs : DataMiningAnalysis.Specifications, IRunSimulationSpecs
    {


        /// <summary>
        /// Only m_bMonteCarloMethod starts true, so a new object has exactly one method selected.
        /// </summary>
        private bool m_bMonteCarloMethod = true;
        private bool m_bLHSMethod;
        private bool m_bImanConoverMethod;
        private bool m_bLHSwithImanMethod;
        private int m_iNumberOfSamples = 100;
        private bool m_bIsSeedRandomNumber;
        private int m_iRandomSeedNumber = 1000;
        private bool m_bTruncateSimulationData = true;
        private bool m_bIsAutoUpdateSameSheet;
        #region Commands

        

        /// <summary>
        /// Always returns false, so the inherited UsePreviousVariableSelection option is never
        /// written to this node's XML.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        /// <summary>
        /// Forwards the selection request and the current parameters object to the model. When no
        /// model is attached, it does nothing.
        /// </summary>
        public override void SelectVariables(object val)
        {
            if (ModelInterface != null)
            {
                ModelInterface.event_SelectVariables(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion

        #region Command Handler

        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
        }

        #endregion

        #region Radio Button Groups
        /// <summary>
        /// Announces all four methods. Each setter changes the others' backing fields directly,
        /// which raises no events of its own.
        /// </summary>
        private void NotifySimulationMethodsGroup()
        {
            OnPropertyChanged("MonteCarloMethod");
            OnPropertyChanged("LHSMethod");
            OnPropertyChanged("ImanConoverMethod");
            OnPropertyChanged("LHSwithImanMethod");
        }

        #region Simulation Method Radio Button Group
        public bool MonteCarloMethod
        {
            get
            {
                return m_bMonteCarloMethod;
            }

            // Setting true clears LHS, Iman-Conover and LHS-with-Iman. Setting false leaves them
            // unchanged, so no method may be selected. The other three setters follow the same
            // pattern.
            set
            {
                m_bMonteCarloMethod = value;
                if (m_bMonteCarloMethod == true)
                {
                    m_bLHSMethod = false;
                    m_bImanConoverMethod = false;
                    m_bLHSwithImanMethod = false;
                }
                NotifySimulationMethodsGroup();
            }
        }

        public bool LHSMethod
        {
            get
            {
                return m_bLHSMethod;
            }

            set
            {
                m_bLHSMethod = value;
                if (m_bLHSMethod == true)
                {
                    m_bMonteCarloMethod = false;
                    m_bImanConoverMethod = false;
                    m_bLHSwithImanMethod = false;
                }
                NotifySimulationMethodsGroup();
            }
        }

        public bool ImanConoverMethod
        {
            get
            {
                return m_bImanConoverMethod;
            }

            set
            {
                m_bImanConoverMethod = value;
                if (m_bImanConoverMethod == true)
                {
                    m_bMonteCarloMethod = false;
                    m_bLHSMethod = false;
                    m_bLHSwithImanMethod = false;
                }
                NotifySimulationMethodsGroup();
            }
        }

        public bool LHSwithImanMethod
        {
            get
            {
                return m_bLHSwithImanMethod;
            }

            set
            {
                m_bLHSwithImanMethod = value;
                if (m_bLHSwithImanMethod == true)
                {
                    m_bMonteCarloMethod = false;
                    m_bLHSMethod = false;
                    m_bImanConoverMethod = false;
                }
                NotifySimulationMethodsGroup();
            }
        }
        #endregion
        #endregion

        #region Advanced button
        /// <summary>
        /// Stored as given, with no range check, and then announced.
        /// </summary>
        public int NumberOfSamples
        {
            get
            {
                return m_iNumberOfSamples;
            }

            set
            {
                m_iNumberOfSamples = value;
                OnPropertyChanged("NumberOfSamples");
            }
        }


        public bool IsSeedRandomNumber
        {
            get
            {
                return m_bIsSeedRandomNumber;
            }

            set
            {
                m_bIsSeedRandomNumber = value;
                OnPropertyChanged("IsSeedRandomNumber");
            }
        }

        public int RandomSeedNumber
        {
            get
            {
                return m_iRandomSeedNumber;
            }

            set
            {
                m_iRandomSeedNumber = value;
                OnPropertyChanged("RandomSeedNumber");
            }
        }

        public bool TruncateSimulationData
        {
            get
            {
                return m_bTruncateSimulationData;
            }

            set
            {
                m_bTruncateSimulationData = value;
                OnPropertyChanged("TruncateSimulationData");
            }
        }



        public bool IsAutoUpdateSameSheet
        {
            get
            {
                return m_bIsAutoUpdateSameSheet;
            }
            set
            {
                m_bIsAutoUpdateSameSheet = value;
                OnPropertyChanged("IsAutoUpdateSameSheet");
            }
        }
        #endregion
    }
}
