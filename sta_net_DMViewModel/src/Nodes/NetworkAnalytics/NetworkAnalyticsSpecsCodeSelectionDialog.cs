/*
 * Holds the choices of a network analytics code selection dialog. These are whether the variable
 * is categorical or continuous, a list of codes, two positions in that list and a numeric
 * threshold. Each setter raises PropertyChanged under its own name.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics
{
    [ComVisible(false)]
    public class NetworkAnalyticsSpecsCodeSelectionDialog : ViewModelBase
    {
        /// <summary>
        /// Turning either type flag on clears the other and notifies both. Turning one off leaves
        /// the other unchanged, so both can end up false. A new dialog starts categorical.
        /// </summary>
        bool m_bIsCategorical = true;
        public bool IsCategorical
        {
            get { return m_bIsCategorical; }
            set
            {
                m_bIsCategorical = value;
                if (value)
                {
                    m_bIsContinuous = false;
                    OnPropertyChanged("IsContinuous");
                }
                OnPropertyChanged("IsCategorical");
            }
        }

        bool m_bIsContinuous;
        public bool IsContinuous
        {
            get { return m_bIsContinuous; }
            set
            {
                m_bIsContinuous = value;
                if (value)
                {
                    m_bIsCategorical = false;
                    OnPropertyChanged("IsCategorical");
                }
                OnPropertyChanged("IsContinuous");
            }
        }

        /// <summary>
        /// Replacing the list raises a notification, but adding or removing items in place does
        /// not, since List&lt;T&gt; raises no change events.
        /// </summary>
        List<string> m_sCodeList = new List<string>();
        public List<string> CodeList
        {
            get { return m_sCodeList; }
            set
            {
                m_sCodeList = value;
                OnPropertyChanged("CodeList");
            }
        }

        /// <summary>
        /// Both indices start at -1, which matches no entry in CodeList.
        /// </summary>
        int m_iNorthCodeIndex = -1;
        public int NorthCodeIndex
        {
            get { return m_iNorthCodeIndex; }
            set
            {
                m_iNorthCodeIndex = value;
                OnPropertyChanged("NorthCodeIndex");
            }
        }

        int m_iSouthCodeIndex = -1;
        public int SouthCodeIndex
        {
            get { return m_iSouthCodeIndex; }
            set
            {
                m_iSouthCodeIndex = value;
                OnPropertyChanged("SouthCodeIndex");
            }
        }

        /// <summary>
        /// The threshold starts at 0.001 and is stored as given, with no range check.
        /// </summary>
        double m_dThreshold = 0.001;
        public double Threshold
        {
            get { return m_dThreshold; }
            set
            {
                m_dThreshold = value;
                OnPropertyChanged("Threshold");
            }
        }
    }
}
