using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Lets the user reorder the items of a ListView by dragging them. The list's ItemsSource must be
    /// an ObservableCollection of ItemType; the dragged data is the item itself, so other handlers
    /// on the list can read it with GetData(typeof(ItemType)). Items dropped from another list are
    /// not taken in.
    /// </summary>
    public class ListViewDragDropManager<ItemType> where ItemType : class
    {
        private readonly ListView listView;
        private Point? dragStart;
        private int dragIndex = -1;

        public ListViewDragDropManager(ListView listView)
        {
            this.listView = listView;
            listView.AllowDrop = true;
            listView.PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;
            listView.PreviewMouseMove += OnPreviewMouseMove;
            listView.DragOver += OnDragOver;
            listView.Drop += OnDrop;
        }

        /// <summary>
        /// The index of the item under the mouse, or -1 when it is over no item. The position comes
        /// from Win32, since WPF does not update the mouse position during a drag.
        /// </summary>
        private int IndexUnderMouse()
        {
            ListViewItem item = ListViewUIHelpers.TryFindFromPoint<ListViewItem>(listView, MouseUtilities.GetMousePosition(listView));
            return item == null ? -1 : listView.ItemContainerGenerator.IndexFromContainer(item);
        }

        private void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dragIndex = IndexUnderMouse();
            dragStart = dragIndex < 0 ? (Point?)null : e.GetPosition(listView);
        }

        private void OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (dragStart == null || e.LeftButton != MouseButtonState.Pressed)
                return;
            Vector moved = e.GetPosition(listView) - dragStart.Value;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                return;
            dragStart = null;
            ItemType item = dragIndex < listView.Items.Count ? listView.Items[dragIndex] as ItemType : null;
            if (item != null)
                DragDrop.DoDragDrop(listView, item, DragDropEffects.Move);
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            e.Effects = e.Data.GetDataPresent(typeof(ItemType)) ? DragDropEffects.Move : DragDropEffects.None;
            e.Handled = true;
        }

        private void OnDrop(object sender, DragEventArgs e)
        {
            ObservableCollection<ItemType> items = listView.ItemsSource as ObservableCollection<ItemType>;
            ItemType item = e.Data.GetData(typeof(ItemType)) as ItemType;
            int oldIndex = items == null || item == null ? -1 : items.IndexOf(item);
            if (oldIndex < 0)
            {
                e.Effects = DragDropEffects.None;
                return;
            }
            // Dropped below the last item: it goes to the end.
            int newIndex = IndexUnderMouse();
            if (newIndex < 0)
                newIndex = items.Count - 1;
            if (newIndex != oldIndex)
                items.Move(oldIndex, newIndex);
            e.Effects = DragDropEffects.Move;
        }
    }
}
