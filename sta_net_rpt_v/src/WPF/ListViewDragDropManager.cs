using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlreRen.STATISTICA.Solution.ReportingTable.View.WPF.CustomListViewDragDrop.ServiceProviders.UI
{
    /// <summary>
    /// Lets the user reorder the items of a ListView by dragging them (the code settings window):
    /// an item dragged past the system's drag distance is carried as
    /// data of type ItemType and dropped in place of the item under the pointer. The ListView's
    /// ItemsSource must be an ObservableCollection of ItemType; items dropped from another list are
    /// left to that list's handlers.
    /// </summary>
    public class ListViewDragDropManager<ItemType> where ItemType : class
    {
        private readonly ListView m_listView;
        private Point? m_dragStart;

        public ListViewDragDropManager(ListView listView)
        {
            m_listView = listView;
            m_listView.AllowDrop = true;
            m_listView.PreviewMouseLeftButtonDown += (s, e) => m_dragStart = e.GetPosition(m_listView);
            m_listView.PreviewMouseMove += OnPreviewMouseMove;
            m_listView.Drop += OnDrop;
        }

        private void OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (m_dragStart == null || e.LeftButton != MouseButtonState.Pressed)
                return;
            Vector moved = e.GetPosition(m_listView) - m_dragStart.Value;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                return;
            ItemType item = ItemAt(m_dragStart.Value);
            m_dragStart = null;
            if (item != null)
                DragDrop.DoDragDrop(m_listView, new DataObject(typeof(ItemType), item), DragDropEffects.Move);
        }

        private void OnDrop(object sender, DragEventArgs e)
        {
            ItemType item = e.Data.GetData(typeof(ItemType)) as ItemType;
            ObservableCollection<ItemType> items = m_listView.ItemsSource as ObservableCollection<ItemType>;
            int from = item == null || items == null ? -1 : items.IndexOf(item);
            if (from < 0)
                return;
            ItemType target = ItemAt(e.GetPosition(m_listView));
            int to = target == null ? items.Count - 1 : items.IndexOf(target);
            if (to >= 0 && to != from)
                items.Move(from, to);
        }

        private ItemType ItemAt(Point point)
        {
            ListViewItem container = ItemsControl.ContainerFromElement(m_listView, m_listView.InputHitTest(point) as DependencyObject) as ListViewItem;
            return container == null ? null : container.Content as ItemType;
        }
    }
}
