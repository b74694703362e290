/*
 * Lets the user build a sort list by dragging variables between the AvailableVars and SortedVars
 * lists, reordering within SortedVars, double-clicking an available variable or pressing the add
 * button. A left press outside a list's scrollbar area records a window-relative start point and
 * which list was pressed. A later move with the button held beyond the system drag distance starts
 * a drag whose data carries only the "sortvars" format. The drop handlers read the shared
 * startList to decide whether to add, move or remove, and hand that work to the InDBSortSpec
 * behind the DataContext's Specifications. A start point of (0,0) means no drag is armed, so
 * releases, drops and scrollbar presses reset it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation;
using InDBSortViewModel = AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBSort;

namespace AlreRen.DataMinerNodes.View.Nodes.DataPreparation.InDBDataPreparation
{
    /// <summary>
    /// Interaction logic for InDBSort.xaml
    /// </summary>
    public partial class InDBSort : WindowBaseForNode
    {
        public InDBSort()
        {
            InitializeComponent();
        }

        #region Drag and drop

        /// <summary>
        /// Matches both MouseEventArgs.GetPosition and DragEventArgs.GetPosition, so the hit test
        /// can take the pointer position from a drop event.
        /// </summary>
        private delegate Point GetPositionDelegate(IInputElement element);
        /// <summary>
        /// Window-relative pointer position at the last accepted press; (0,0) doubles as "no drag
        /// armed", so a press at exactly the window origin cannot start a drag.
        /// </summary>
        private Point startPoint;
        /// <summary>
        /// The list the last accepted press landed on; the drop handlers compare it with each list
        /// to tell adds, moves and removals apart, and it is not cleared after a drop.
        /// </summary>
        private ListView startList;
        /// <summary>
        /// Depth-first pre-order search of the visual tree: each child is tested before its own
        /// descendants and the first match wins; the result is null for a null root or when no
        /// descendant is a T.
        /// </summary>
        private static T GetFirstVisualChild<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        return (T)child;
                    }

                    T childOfChild = GetFirstVisualChild<T>(child);
                    if (childOfChild != null)
                    {
                        return childOfChild;
                    }
                }
            }
            return null;
        }

        //This method removes highlight of vertical or horizontal scrollbars of a ListView from drag/drop of items in case this is normal desired behavior for other lint of items
        private bool IsMouseOverScrollbar(FrameworkElement Container, MouseEventArgs e)
        {
            bool Ret = false;
            // The margin is the system vertical scrollbar width plus 5. Example: with a width of
            // 17, a 200x300 container with both bars visible treats X > 178, Y > 278 or Y < 22 as
            // scrollbar area.
            double scrollbarSize = SystemParameters.VerticalScrollBarWidth + 5;
            double containerWidth;
            double containerHeight;
            // The top band uses the same size and is checked whether or not any scrollbar is
            // visible, so presses near the top of a list never arm a drag.
            double scrollbarSizeTop = scrollbarSize;
            //We assume the container contains only 1 ScrollViewer
            ScrollViewer SV = GetFirstVisualChild<ScrollViewer>(Container);
            //Mouse position in container
            Point MousePos = e.GetPosition(Container);
            //Is vertiocal scrollbat visible
            containerWidth = SV.ComputedVerticalScrollBarVisibility == Visibility.Visible ? Container.ActualWidth - scrollbarSize : Container.ActualWidth;
            //Is horizontal scrollbat visible
            containerHeight = SV.ComputedHorizontalScrollBarVisibility == Visibility.Visible ? Container.ActualHeight - scrollbarSize : Container.ActualHeight;
            //Check if the scrollbars are visible and the mouse is over them, if yes, than return true else false
            if (MousePos.X > containerWidth || MousePos.Y > containerHeight || MousePos.Y < scrollbarSizeTop)
            {
                Ret = true;
            }
            return Ret;
        }
        #region Sorted variables (target)

        //Find current list with index of hovered item in Sorted variables listbox
        private int GetCurrentListIndex(GetPositionDelegate getPosition)
        {
            // Defaults to Items.Count, meaning "after the last item", when the pointer is over no
            // generated item container; with 4 items and the pointer below the last one the result
            // is 4.
            int index = SortedVars.Items.Count;

            // Scans items in order and stops at the first whose container bounds contain the
            // pointer.
            for (int i = 0; i < SortedVars.Items.Count; ++i)
            {
                ListViewItem item = GetListViewItem(i);
                if (item != null && IsMouseOverTarget(item, getPosition))
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        //Get exact listbox item that is hovered
        private ListViewItem GetListViewItem(int index)
        {
            // Until the generator has produced containers there is nothing to hit-test, so null is
            // returned and the caller skips that index.
            if (SortedVars.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                return null;

            // ContainerFromIndex yields null for an item that has no generated container, such as
            // one virtualized out of view.
            return SortedVars.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
        }


        //Is currently hovered over target/item
        private bool IsMouseOverTarget(Visual target, GetPositionDelegate getPosition)
        {
            // The bounds are in the target's own coordinate space, so the pointer position is
            // requested relative to the same element.
            Rect bounds = VisualTreeHelper.GetDescendantBounds(target);
            Point mousePos = getPosition((IInputElement)target);
            return bounds.Contains(mousePos);
        }

        private void Panel_PreviewMouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            // Clears any armed drag start for presses routed through the panel.
            startPoint = new Point(0, 0);
        }
        #region Handling target

        private void SortedVars_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press on a scrollbar must not arm a drag, otherwise dragging the thumb would start
            // a drag-and-drop.
            if (IsMouseOverScrollbar(sender as FrameworkElement, e) == false)
            {
                // Recorded relative to the window because the move handler compares it with a
                // window-relative position.
                startPoint = e.GetPosition(null);
                startList = SortedVars;
            }
            else
            {
                //If the scrollbart are avaivable reset the variable because the user is using the scrollbar
                startPoint = new Point(0, 0);
            }
        }

        private void SortedVars_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing before the drag threshold is crossed disarms the drag.
            startPoint = new Point(0, 0);
        }

        private void SortedVars_PreviewMouseMove(object sender, MouseEventArgs e)
        {

            if (Mouse.Captured == SortedVars)
            {
                (sender as ListBox).ReleaseMouseCapture();
            }

            //If dragstart is not set or the mouse is somewhere else just return and don't do anything
            if (startPoint == new Point(0, 0))
                return;

            Point mousePos = e.GetPosition(null);
            // Distance travelled since the press; exceeding the system minimum drag distance on
            // either axis starts the drag.
            Vector diff = startPoint - mousePos;

            if (IsMouseOverScrollbar(sender as FrameworkElement, e) == false)
            {
                //Mouse left button is pressed and mouse is somewhere but the scrollbars of List box, proceede with drag/drop operation
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance || Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                    {
                        // Lets variables dragged out of SortedVars be dropped on AvailableVars,
                        // which removes them.
                        AvailableVars.AllowDrop = true;
                        // The payload is an empty object; the drop handlers only check for the
                        // "sortvars" format and never read the data.
                        DataObject dataObject = new DataObject("sortvars", new object());
                        // DoDragDrop blocks until the drop or cancel completes, so the drop
                        // handlers run before this call returns.
                        DragDrop.DoDragDrop(SortedVars, dataObject, DragDropEffects.Move);

                    }
                }
            }
        }



        private void SortedVars_DragEnter(object sender, DragEventArgs e)
        {
            // Rejects drags that do not carry the "sortvars" format, and drags whose routed source
            // is this same sender.
            if (!e.Data.GetDataPresent("sortvars") || sender == e.Source)
            {
                e.Effects = DragDropEffects.None;
            }
        }

        private void SortedVars_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("sortvars"))
            {
                // Insertion position: the hovered item's index, or Items.Count to append at the
                // end.
                int currentIndex = GetCurrentListIndex(e.GetPosition);

                //Hovered over one that is already exist, just return and cancel operation
                if (currentIndex < 0)
                    return;

                // Requires the DataContext to be the InDBSort view model with an InDBSortSpec as
                // Specifications; any other type throws InvalidCastException here.
                var vModel = (InDBSortViewModel)this.DataContext;

                // startList tells where the drag came from: variables from AvailableVars are added
                // at the position, while those from SortedVars are moved to it.
                if (Equals(startList, AvailableVars))
                {
                    ((InDBSortSpec)vModel.Specifications).AddVars(currentIndex);
                }
                if (Equals(startList, SortedVars))
                {
                    ((InDBSortSpec)vModel.Specifications).MoveSortedVars(currentIndex);
                }

                if (currentIndex >= 0 && currentIndex < SortedVars.Items.Count - 1)
                    SortedVars.ScrollIntoView(SortedVars.Items[currentIndex]);
            }
            // Disarms the drag whether or not the drop was handled.
            startPoint = new Point(0, 0);
        }

        private void SortedVars_PreviewDragOver(object sender, DragEventArgs e)
        {
            // Auto-scrolls during a drag: within 20 units of the top edge the view scrolls up one
            // offset unit per DragOver event, and within 20 of the bottom it scrolls down.
            // Example: with ActualHeight 300, a pointer at Y 290 exceeds 280, so the offset grows
            // by 1.
            double ratio = 20.0;
            double moveRatio = 1.0;
            double currentVerticalOffset;
            FrameworkElement view = sender as FrameworkElement;
            if (view == null)
            {
                return;
            }

            // A list without a ScrollViewer in its visual tree is left unscrolled.
            ScrollViewer scrollViewer = GetFirstVisualChild<ScrollViewer>(view);
            if (scrollViewer == null)
            {
                return;
            }

            currentVerticalOffset = e.GetPosition(view).Y;
            if (currentVerticalOffset < ratio)
            {
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - moveRatio);
            }
            else if (currentVerticalOffset > view.ActualHeight - ratio)
            {
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + moveRatio);
            }
        }
        #endregion

        #region Available variables (source)

        private void AvailableVars_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same arming as for SortedVars, but records AvailableVars as the source list.
            if (IsMouseOverScrollbar(sender as FrameworkElement, e) == false)
            {
                startPoint = e.GetPosition(null);
                startList = AvailableVars;
            }
            else
            {
                //If the scrollbart are avaivable reset the variable because the user is using the scrollbar
                startPoint = new Point(0, 0);
            }
        }


        private void AvailableVars_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            startPoint = new Point(0, 0);
        }

        private void AvailableVars_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (Mouse.Captured == AvailableVars)
            {
                (sender as ListBox).ReleaseMouseCapture();
            }

            //If dragstart is not set or the mouse is somewhere else just return and don't do anything
            if (startPoint == new Point(0, 0))
                return;

            Point mousePos = e.GetPosition(null);
            Vector diff = startPoint - mousePos;

            if (IsMouseOverScrollbar(sender as FrameworkElement, e) == false)
            {
                //Mouse left button is pressed and mouse is somewhere but the scrollbars of List box, proceede with drag/drop operation
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // Same threshold test as in SortedVars_PreviewMouseMove.
                    if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance || Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                    {
                        // Turns off drops on the source list, so variables dragged from
                        // AvailableVars can only land on SortedVars.
                        AvailableVars.AllowDrop = false;
                        DataObject dataObject = new DataObject("sortvars", new object());
                        DragDrop.DoDragDrop(AvailableVars, dataObject, DragDropEffects.Move);

                    }
                }
            }
        }


        private void AvailableVars_DragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent("sortvars") || sender == e.Source)
            {
                e.Effects = DragDropEffects.None;
            }
        }

        private void AvailableVars_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("sortvars"))
            {
                var vModel = (InDBSortViewModel)this.DataContext;

                // Only a drag that started in SortedVars is handled here, and it removes variables
                // from the sorted list.
                if (Equals(startList, SortedVars))
                {
                    ((InDBSortSpec)vModel.Specifications).RemoveVars(null);
                }

            }
            startPoint = new Point(0, 0);
        }
        #endregion
        /// <summary>
        /// Same edge auto-scroll as SortedVars_PreviewDragOver, applied to AvailableVars.
        /// </summary>
        private void AvailableVars_PreviewDragOver(object sender, DragEventArgs e)
        {
            double ratio = 20.0;
            double moveRatio = 1.0;
            double currentVerticalOffset;
            FrameworkElement view = sender as FrameworkElement;
            if (view == null)
            {
                return;
            }

            ScrollViewer scrollViewer = GetFirstVisualChild<ScrollViewer>(view);
            if (scrollViewer == null)
            {
                return;
            }

            currentVerticalOffset = e.GetPosition(view).Y;
            if (currentVerticalOffset < ratio)
            {
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - moveRatio);
            }
            else if (currentVerticalOffset > view.ActualHeight - ratio)
            {
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + moveRatio);
            }
        }

        private void AvailableVars_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Passes the current sorted count as the position, so the variable is appended; the
            // new last item is then scrolled into view, which is skipped while the list is empty.
            var viewModel = (InDBSortViewModel)DataContext;
            ((InDBSortSpec)viewModel.Specifications).AvailableDoubleClick(SortedVars.Items.Count);
            if (SortedVars.Items.Count > 0)
                SortedVars.ScrollIntoView(SortedVars.Items[SortedVars.Items.Count-1]);
        }
        #endregion

        private void AddVars_Click(object sender, RoutedEventArgs e)
        {
            // Like the double-click, this appends through AddVars at the end of SortedVars and
            // then scrolls to the new last item.
            var viewModel = (InDBSortViewModel)DataContext;
            ((InDBSortSpec)viewModel.Specifications).AddVars(SortedVars.Items.Count);
            if (SortedVars.Items.Count > 0)
                SortedVars.ScrollIntoView(SortedVars.Items[SortedVars.Items.Count-1]);
        }
        #endregion
    }
}
