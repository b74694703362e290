/*
 * Backs a small dialog that lists named numeric parameters, each as a ParameterItem with a name
 * and an argument, along with a title, a note and one common value. The ApplyCommonValue command
 * is created in the constructor. It copies CommonValue into the Argument of every listed item, and
 * each item raises its own change notification.
 */
namespace AlreRen.DataMinerNodes.ViewModel.NonLinearEstimation
{
    using System.Collections.ObjectModel;
    using AlreRen.STATISTICA.NET.Include.Command;

    /// <summary>
    /// A simple dialog to show simple key and value
    /// </summary>
    public class ParametersDialog : AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications, IParametersDialog
    {
        private string m_sDlgTitle = string.Empty;
        private double m_dCommonValue = 0.0f;
        /// <summary>
        /// The list starts empty and can be swapped as a whole only through the Parameters setter.
        /// </summary>
        private ObservableCollection<ParameterItem> m_Parameters = new ObservableCollection<ParameterItem>();
        private string m_sNote = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametersDialog()
            : base()
        {
            // The command is created in the constructor, so it exists for every instance,
            // including one made by the parameterless path.
            ApplyCommonValueCmd = new RelayCommand(ApplyCommonValue);
        }

        public string DlgTitle
        {
            get 
            { 
                return m_sDlgTitle; 
            }
            set 
            {
                m_sDlgTitle = value;
                OnPropertyChanged("DlgTitle");
            }
        }

        public double CommonValue
        {
            get
            {
                return m_dCommonValue;
            }
            set
            {
                m_dCommonValue = value;
                OnPropertyChanged("CommonValue");
            }
        }

        public ObservableCollection<ParameterItem> Parameters
        {
            get {
                return m_Parameters;
            }

            set 
            {
                // Unlike the other setters, this raises no change notification, so bindings are
                // not told that a new collection was assigned.
                m_Parameters = value;
            }
        }

        public string Note
        {
            get { return m_sNote; }
            set {
                m_sNote = value;
                OnPropertyChanged("Note");
            }
        }

        /// <summary>
        /// Out command interface
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand ApplyCommonValueCmd
        {
            get;
            private set;
        }

        public void ApplyCommonValue(object val)
        {
            // val is not used. A null or empty list leaves nothing to change. Otherwise, with
            // CommonValue 2.5 and three items, all three Arguments become 2.5.
            if (Parameters != null && Parameters.Count > 0)
            {
                for (int i = 0; i < Parameters.Count; i++)
                {
                    Parameters[i].Argument = CommonValue;
                }
            }
        }
    }

    /// <summary>
    /// This class is excluded from COM, unlike NonLinearEstimation and NonLinearEstimationResults,
    /// which are COM-visible with fixed GUIDs.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ParameterItem : AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase
    {
        private string m_sParameter;
        /// <summary>
        /// Argument starts at 0 until it is set directly or overwritten by ApplyCommonValue.
        /// </summary>
        private double m_dArgument = 0.0f;

        public string Parameter
        {
            get
            {
                return m_sParameter;
            }
            set
            {
                m_sParameter = value;
                OnPropertyChanged("Parameter");
            }
        }

        public double Argument
        {
            get
            {
                return m_dArgument;
            }
            set
            {
                m_dArgument = value;
                OnPropertyChanged("Argument");
            }
        }
    }

}
