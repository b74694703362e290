/*
 * Defines the two-way joining clustering specifications: a threshold that is computed from data or
 * user defined, with its numeric value, and the missing-data handling. Each pair of options is
 * mutually exclusive, enforced in the setters by switching the partner off through its own setter,
 * and every change raises OnPropertyChanged. UserDefinedNumUpDownEnabled follows UserDefined so
 * the numeric field is enabled only for the user-defined choice.
 */
using Newtonsoft.Json;
using STACluster;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
namespace AlreRen.DataMinerNodes.ViewModel.TWJC
{

#region SpecsClass
    public class TwoWayJoiningClusteringSpecs : DataMiningAnalysis.Specifications
    {
        // Variables when used from macro or from node will not be the ones selected in the Variables panel, but will
        // be the ones given by the "Cases" combo in the Input parameters panel of the Specifications tab.
        protected override string VariablesInternalUse
        {
            get
            {
                // In macro recording the first variable's macro value is returned wrapped in
                // double quotes; otherwise the stored macro variable string is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }
                else
                {
                    return m_VariablesStringForMacro;
                }
            }
        }

        //---- Specification Tab ----//

        //--- MD Deletion panel ---//
        private bool m_bComputedFromData = true;
        private bool m_bMDDeletionCaseWise = true;
        private double m_dUserDefinedNumUpDown;
        private bool m_bUserDefined;
        private bool m_bMDDeletionMeanSubsitution;

        /// <summary>
        /// Starts at 0 and has no range check; the UI enables it only while UserDefined is true.
        /// </summary>
        public double UserDefinedNumUpDown
        {
            get { return m_dUserDefinedNumUpDown; }
            set { m_dUserDefinedNumUpDown = value; OnPropertyChanged("UserDefinedNumUpDown"); }
        }
        public bool UserDefined
        {
            get { return m_bUserDefined; }
            // Turning this on clears ComputedFromData; the enabled notification is raised on every
            // set so the numeric field refreshes.
            set { if (value == true) ComputedFromData = false; m_bUserDefined = value; OnPropertyChanged("UserDefined");
                OnPropertyChanged("ComputedFromData");
                OnPropertyChanged("UserDefinedNumUpDownEnabled"); }
        }
        public bool ComputedFromData
        {
            get { return m_bComputedFromData; }
            // Turning this on sets UserDefined to false through its setter, which also raises
            // UserDefinedNumUpDownEnabled.
            set { if (value == true) UserDefined = false; m_bComputedFromData = value; OnPropertyChanged("ComputedFromData"); OnPropertyChanged("UserDefined"); }
        }

        [XmlIgnore]
        public bool UserDefinedNumUpDownEnabled
        {
            get
            {
                if (UserDefined == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // The assigned value is ignored; setting this only raises the notification, and the
            // getter always reflects UserDefined.
            set
            {
                OnPropertyChanged("UserDefinedNumUpDownEnabled");
            }
        }

        public bool MDDeletionCaseWise
        {
            get { return m_bMDDeletionCaseWise; }
            // Turning this on clears MDDeletionMeanSubsitution; turning it off leaves both false.
            set { if (value == true) MDDeletionMeanSubsitution = false; m_bMDDeletionCaseWise = value; OnPropertyChanged("MDDeletionCaseWise"); OnPropertyChanged("MDDeletionMeanSubsitution"); }
        }
        public bool MDDeletionMeanSubsitution
        {
            get { return m_bMDDeletionMeanSubsitution; }
            set { if (value == true) MDDeletionCaseWise = false; m_bMDDeletionMeanSubsitution = value; OnPropertyChanged("MDDeletionMeanSubsitution"); OnPropertyChanged("MDDeletionCaseWise"); }
        }
    }

#endregion
}
