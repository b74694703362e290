/*
 * Supplies a ListView whose item containers hold back selection when an already selected item is
 * pressed, and that copies list-level preview mouse handlers onto each container as it is built.
 * Every container also reports mouse moves, so CurrentMouseOverItem follows the content of the
 * hovered item.
 */
using System.Windows.Input;

namespace AlreRen.DataMinerNodes.View
{
    public class ListViewWithItemEvents : System.Windows.Controls.ListView
    {
        public class ListViewItemWithItemEvents : System.Windows.Controls.ListViewItem
        {
            public ListViewItemWithItemEvents()
            {
            }

            /// <summary>
            /// True while the press handling for an already selected item has been skipped and is
            /// still owed on release.
            /// </summary>
            bool m_bDeferSelection = false;

            protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
            {
                if (e.ClickCount == 1 && IsSelected)
                {
                    m_bDeferSelection = true;
                    return;
                }
                base.OnMouseLeftButtonDown(e);
            }

            protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
            {
                if (m_bDeferSelection == true)
                {
                    try
                    {
                        // Runs the skipped press handling now, with the button-up arguments; the
                        // finally clears the flag even if that handling throws.
                        base.OnMouseLeftButtonDown(e);
                    }
                    finally
                    {
                        m_bDeferSelection = false;
                    }
                }
                base.OnMouseLeftButtonUp(e);
            }

            protected override void OnMouseLeave(MouseEventArgs e)
            {
                // Leaving the item while the button is held cancels the deferred selection, so a
                // press that drags away never changes the selection.
                m_bDeferSelection = false;
                base.OnMouseLeave(e);
            }
        }

        public event MouseButtonEventHandler PreviewItemMouseLeftButtonDown;
        public event MouseButtonEventHandler PreviewItemMouseLeftButtonUp;
        public event MouseButtonEventHandler PreviewItemMouseDoubleClick;
        public event MouseEventHandler PreviewItemMouseMove;

        protected override System.Windows.DependencyObject GetContainerForItemOverride()
        {
            ListViewItemWithItemEvents item = new ListViewItemWithItemEvents();
            // Only handlers subscribed when a container is created are copied onto it; containers
            // generated earlier do not receive later subscriptions.
            if (PreviewItemMouseLeftButtonDown != null)
            {
                item.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(PreviewItemMouseLeftButtonDown);
            }
            if (PreviewItemMouseLeftButtonUp != null)
            {
                item.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(PreviewItemMouseLeftButtonUp);
            }
            if (PreviewItemMouseDoubleClick != null)
            {
                item.PreviewMouseDoubleClick += new MouseButtonEventHandler(PreviewItemMouseDoubleClick);
            }
            if (PreviewItemMouseMove != null)
            {
                item.PreviewMouseMove += new MouseEventHandler(PreviewItemMouseMove);
            }
            item.PreviewMouseMove += new MouseEventHandler(ItemPreviewMouseMove);

            return item;
        }

        public static System.Windows.DependencyProperty CurrentMouseOverItemProperty =
        System.Windows.DependencyProperty.Register("CurrentMouseOverItem", typeof(object), typeof(ListViewWithItemEvents));
        public object CurrentMouseOverItem
        {
            get { return GetValue(CurrentMouseOverItemProperty); }
            set { SetValue(CurrentMouseOverItemProperty, value); }
        }

        void ItemPreviewMouseMove(object sender, System.Windows.RoutedEventArgs e)
        {
            // Set on each move and never cleared, so it keeps the last hovered item after the
            // pointer leaves the list.
            CurrentMouseOverItem = ((ListViewItemWithItemEvents)sender).Content;
        }
    }
}
