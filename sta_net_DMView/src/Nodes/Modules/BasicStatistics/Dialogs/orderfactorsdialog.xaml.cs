/*
 * Two-list ordering window. LoadLeftListItems fills ListBox1 with names that are paired by
 * position with integer IDs. The click handlers move the selected entries between ListBox1 and
 * ListBox2. The four getters then turn each list's current order back into names or IDs by
 * matching each item's text against the stored names array. m_OK records whether the window was
 * closed through OK or Cancel, so callers read it after closing. LoadLeftListItems must run first,
 * or every getter returns an empty array.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Dialogs
{
	/// <summary>
	/// Interaction logic for orderfactorsdialog.xaml
	/// </summary>

	public partial class OrderFactorsDialog : System.Windows.Window
	{
		public OrderFactorsDialog()
		{
			this.InitializeComponent();
		}
        /// <summary>
        /// Set to true only by the OK handler and to false by Cancel. Closing the window any other
        /// way leaves its previous value, which starts as false.
        /// </summary>
        public bool m_OK = false;
        private string[] m_VNamesList;
        private int[] m_VIDsList;
        /// <summary>
        /// The pair is stored only when both arrays are non-null and the same length. Otherwise
        /// nothing happens and earlier arrays stay in place. Names are appended to ListBox1, not
        /// swapped in for existing items.
        /// </summary>
        public void LoadLeftListItems(string [] vNames, int [] vIDs)
        {
            if (vIDs != null && vNames != null && vIDs.Length == vNames.Length)
            {
                m_VIDsList = vIDs;
                m_VNamesList = vNames;
                for(int i=0;i<m_VNamesList.Length;i++)
                    ListBox1.Items.Add(m_VNamesList[i]);
            }
        }
        /// <summary>
        /// Walks ListBox1 in display order and adds the first stored name whose text equals each
        /// item. Items with no matching name are skipped, so the result can be shorter than the
        /// list.
        /// </summary>
        public string [] GetDefaultOrderListNames()
        {
            List<string> defN = new List<string>();
            int L = 0;
            if(m_VNamesList != null)
                L = m_VNamesList.Length;
            for(int i=0;i<ListBox1.Items.Count;i++)
            {
                for (int j = 0; j < L; j++)
                {
                    if (ListBox1.Items[i].ToString() == m_VNamesList[j])
                    {
                        defN.Add(m_VNamesList[j]);
                        break;
                    }
                }
            }
            return defN.ToArray();
        }
        /// <summary>
        /// Matches the same way as the name getter but returns the ID at the matched index. With
        /// duplicate names, every copy maps to the first index: names {"A","B","A"} with IDs
        /// {1,2,3} give 1 for either "A".
        /// </summary>
        public int[] GetDefaultOrderListVarIDs()
        {
            List<int> defN = new List<int>();
            int L = 0;
            if (m_VNamesList != null)
                L = m_VNamesList.Length;
            for (int i = 0; i < ListBox1.Items.Count; i++)
            {
                for (int j = 0; j < L; j++)
                {
                    if (ListBox1.Items[i].ToString() == m_VNamesList[j])
                    {
                        defN.Add(m_VIDsList[j]);
                        break;
                    }
                }
            }
            return defN.ToArray();
        }
        /// <summary>
        /// The same name matching as the default getter, but over ListBox2, so the result follows
        /// the order the user built there.
        /// </summary>
        public string[] GetSelectedOrderListNames()
        {
            List<string> defN = new List<string>();
            int L = 0;
            if (m_VNamesList != null)
                L = m_VNamesList.Length;
            for (int i = 0; i < ListBox2.Items.Count; i++)
            {
                for (int j = 0; j < L; j++)
                {
                    if (ListBox2.Items[i].ToString() == m_VNamesList[j])
                    {
                        defN.Add(m_VNamesList[j]);
                        break;
                    }
                }
            }
            return defN.ToArray();
        }
        /// <summary>
        /// Returns IDs for ListBox2 in its displayed order, using the first-match rule of the other
        /// getters.
        /// </summary>
        public int[] GetSelectedOrderListVarIDs()
        {
            List<int> defN = new List<int>();
            int L = 0;
            if (m_VNamesList != null)
                L = m_VNamesList.Length;
            for (int i = 0; i < ListBox2.Items.Count; i++)
            {
                for (int j = 0; j < L; j++)
                {
                    if (ListBox2.Items[i].ToString() == m_VNamesList[j])
                    {
                        defN.Add(m_VIDsList[j]);
                        break;
                    }
                }
            }
            return defN.ToArray();
        }
        public void UnloadFromRightListAndLoadIntoLeftList()
        {
            if (ListBox2.Items.Count > 0 && ListBox2.SelectedItems.Count > 0)
            {
                // Each pass moves SelectedItems[0]. Removing it from ListBox2 also drops it from
                // the selection, which is what ends the loop.
                while (ListBox2.SelectedItems.Count > 0)
                {
                    // Inserts just after the left list's selected item. With no selection,
                    // SelectedIndex is -1, so the item goes to position 0.
                    ListBox1.Items.Insert(ListBox1.SelectedIndex+1, ListBox2.SelectedItems[0]);
                    ListBox2.Items.Remove(ListBox2.SelectedItems[0]);
                }
                // Reselects the first remaining item so that a further move has something
                // selected.
                if (ListBox2.Items.Count > 0)
                    ListBox2.SelectedItem = ListBox2.Items[0];
            }
        }
        public void UnloadFromLeftListAndLoadIntoRightList()
        {
            if (ListBox1.Items.Count > 0 && ListBox1.SelectedItems.Count > 0)
            {
                while (ListBox1.SelectedItems.Count > 0)
                {
                    // Appends to the end when ListBox2 has no selection; otherwise inserts right
                    // after its selected item.
                    int nIndex = (ListBox2.SelectedIndex < 0) ? ListBox2.Items.Count : ListBox2.SelectedIndex + 1;
                    ListBox2.Items.Insert(nIndex, ListBox1.SelectedItems[0]);
                    ListBox1.Items.Remove(ListBox1.SelectedItems[0]);
                }
                // Keeps a selection in ListBox1 for the next move when items remain.
                if (ListBox1.Items.Count > 0)
                    ListBox1.SelectedItem = ListBox1.Items[0];
            }
        }

        private void MoveLeft_Button_Click(object sender, RoutedEventArgs e)
        {
            UnloadFromRightListAndLoadIntoLeftList();

        }

        private void MoveRight_Button_Click(object sender, RoutedEventArgs e)
        {
            UnloadFromLeftListAndLoadIntoRightList();
        }

        private void SortSel_Button_Click(object sender, RoutedEventArgs e)
        {
            // Clearing first stops sort rules from piling up on repeated clicks.
            this.ListBox2.Items.SortDescriptions.Clear();
            // An empty property name sorts the items by their own values, here in descending
            // order.
            this.ListBox2.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Descending));
        }

        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {
            m_OK = true;
            this.Close();
        }

        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            m_OK = false;
            this.Close();
        }
	}
}
