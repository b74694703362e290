/*
 * Base for selectable list items: it holds a selection flag and display text, and each setter
 * raises a change notification on every set so that a bound list view tracks both.
 */
using AlreRen.STATISTICA.NET.Include.ViewModel;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation
{    
    [ComVisible(false)]
    public class MultipleSelectionItem : ViewModelBase
    {
        #region Properties

        public bool IsSelected
        {
            get { return m_bIsSelected; }
            set {
                m_bIsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// DistributionItem parses its distribution parameters out of this text.
        /// </summary>
        public string Content
        {
            get { return m_sContent; }
            set
            {
                m_sContent = value;
                OnPropertyChanged("Content");
            }
        }

        #endregion

        #region Fields

        private bool m_bIsSelected;
        private string m_sContent;

        #endregion
    }
}
