// A collection view (Specifications.SubsetPredictorsCollection, the custom split's interval list in
// WoEModel.CustomSplitEditing.cs and WoEModel.CustomGroupUpdate.cs) whose selected items are kept in
// SelectedItems and shared by every Selector registered through MultiSelect.IsEnabled.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public class MultiSelectCollectionView<T> : ListCollectionView, IMultiSelectCollectionView
    {
        private readonly List<Selector> m_Controls = new List<Selector>();
        private bool m_IgnoreSelectionChanged;

        public MultiSelectCollectionView(IList list)
            : base(list)
        {
            SelectedItems = new ObservableCollection<T>();
        }

        public ObservableCollection<T> SelectedItems { get; private set; }

        void IMultiSelectCollectionView.AddControl(Selector selector)
        {
            m_Controls.Add(selector);
            SetSelection(selector);
            selector.SelectionChanged += OnSelectionChanged;
        }

        void IMultiSelectCollectionView.RemoveControl(Selector selector)
        {
            if (m_Controls.Remove(selector))
                selector.SelectionChanged -= OnSelectionChanged;
        }

        private void SetSelection(Selector selector)
        {
            MultiSelector multiSelector = selector as MultiSelector;
            ListBox listBox = selector as ListBox;
            IList selected = multiSelector != null ? multiSelector.SelectedItems : listBox != null ? listBox.SelectedItems : null;
            if (selected != null)
            {
                selected.Clear();
                foreach (T item in SelectedItems)
                    selected.Add(item);
            }
            else if (SelectedItems.Count > 0)
            {
                selector.SelectedItem = SelectedItems[0];
            }
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_IgnoreSelectionChanged)
                return;
            m_IgnoreSelectionChanged = true;
            try
            {
                foreach (T item in e.RemovedItems)
                    SelectedItems.Remove(item);
                foreach (T item in e.AddedItems)
                {
                    if (!SelectedItems.Contains(item))
                        SelectedItems.Add(item);
                }
                foreach (Selector control in m_Controls)
                {
                    if (control != sender)
                        SetSelection(control);
                }
            }
            finally
            {
                m_IgnoreSelectionChanged = false;
            }
        }
    }
}
