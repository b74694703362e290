/*
 * A ListView that, once loaded, builds a ListViewDragDropManager for DisplayFactorsList items
 * around itself and handles DragEnter and Drop. DragEnter marks any incoming drag as a move. Drop
 * reads the dragged DisplayFactorsList from the drag data, and only when the sender is not this
 * list and ItemsSource is an ObservableCollection of that type does it remove that item from the
 * collection.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    public class ListViewDragDrop : ListView
    {	
        ListViewDragDropManager<DisplayFactorsList> dragMgr;
		private ObservableCollection<DisplayFactorsList> _CodesDataCollection = new ObservableCollection<DisplayFactorsList>();
		private ObservableCollection<DisplayFactorsList> _DefaultCodesDataCollection = new ObservableCollection<DisplayFactorsList>();

        public ListViewDragDrop()
        {
            this.Loaded += CodesSettings_Loaded;
        }
        private void CodesSettings_Loaded(object sender, RoutedEventArgs e)
        {
            this.dragMgr = new ListViewDragDropManager<DisplayFactorsList>(this);
            this.DragEnter += OnListViewDragEnter;
            this.Drop += OnListViewDrop;
        }

        void OnListViewDragEnter(object sender, DragEventArgs e)
        {
            // Reporting Move here keeps the drop handler's None check from stopping drags that
            // entered this list.
            e.Effects = DragDropEffects.Move;
        }

        void OnListViewDrop(object sender, DragEventArgs e)
        {
            if (e.Effects == DragDropEffects.None)
            {
                return;
            }

            // This is null when the drag data holds no DisplayFactorsList, and Remove(null) then
            // finds nothing to remove.
            DisplayFactorsList _oldIndex = e.Data.GetData(typeof(DisplayFactorsList)) as DisplayFactorsList;
            if (sender == this)
            {
                return;
            }

            // Dropped from another list: remove the item from this one.
            if (this.ItemsSource is ObservableCollection<DisplayFactorsList>)
            {
                ((this.ItemsSource) as ObservableCollection<DisplayFactorsList>).Remove(_oldIndex);
            }
        }
    }
}
