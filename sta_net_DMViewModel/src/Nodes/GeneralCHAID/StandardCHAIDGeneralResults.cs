/*
 * Holds five boolean result options for a tree node; each is backed by a field and raises a
 * property-change notification under its own name when set, so bound views refresh. GrowTree
 * starts true and the other four start false. The setters do not compare old and new values, so
 * assigning the same value still raises a notification.
 */
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralCHAID
{

    [ComVisible(false)]
    public class StandardCHAIDGeneralResults : Results
    {
        /// <summary>
        /// Starts true, unlike the other four flags, so tree growing is on for a newly created
        /// object.
        /// </summary>
        bool m_bGrowTree = true;

        public bool GrowTree
        {
            get { return m_bGrowTree; }
            set { m_bGrowTree = value; OnPropertyChanged("GrowTree"); }
        }
        bool m_bTreeBrower = false;
        public bool TreeBrower
        {
            get { return m_bTreeBrower; }
            set { m_bTreeBrower = value; OnPropertyChanged("TreeBrower"); }
        }
        bool m_bTreeLayout = false;
        public bool TreeLayout
        {
            get { return m_bTreeLayout; }
            set { m_bTreeLayout = value; OnPropertyChanged("TreeLayout"); }
        }
        bool m_bScrollableTree = false;
        public bool ScrollableTree
        {
            get { return m_bScrollableTree; }
            set { m_bScrollableTree = value; OnPropertyChanged("ScrollableTree"); }
        }
        bool m_bTreeStructure = false;
        public bool TreeStructure
        {
            get { return m_bTreeStructure; }
            set { m_bTreeStructure = value; OnPropertyChanged("TreeStructure"); }
        }
    }
}
