/*
 * A Grid that holds one page of a property sheet and mirrors its state onto the TreeViewItem
 * stored in its Tag. Static callbacks catch changes to NodeName, Visibility and IsEnabled. When
 * Tag holds a TreeViewItem, they copy the new header, visibility or enabled state to it, so Tag
 * must be set before these changes reach the tree. HelpId, ParentNodeName and SheetVisible are
 * plain dependency properties that PropertySheet reads.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Represents a TreeViewItem content.
    /// </summary>
    public class PropertyPage : Grid
    {
        /// <summary>
        /// With no metadata the default is null, and PropertySheet puts a page with a null
        /// ParentNodeName at the top level of its tree.
        /// </summary>
        public static readonly DependencyProperty ParentNodeProperty = DependencyProperty.Register(
          "ParentNode", typeof(string), typeof(PropertyPage), null);

        /// <summary>
        /// The "~" default is the same name that PropertySheet substitutes when a selected path
        /// ends in one of its listed tab names. The callback runs only on a real change, so a page
        /// left at the default never renames its node.
        /// </summary>
        public static readonly DependencyProperty NodeNameProperty = DependencyProperty.Register(
            "NodeName", typeof(string), typeof(PropertyPage), new FrameworkPropertyMetadata("~", new PropertyChangedCallback(OnNodeNameChanged)));

        public static readonly DependencyProperty HelpIdProperty = DependencyProperty.Register(
            "HelpId", typeof(int), typeof(PropertyPage), new PropertyMetadata(1));

        // Using a DependencyProperty as the backing store for SheetVisible.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SheetVisibleProperty =
            DependencyProperty.Register("SheetVisible", typeof(bool), typeof(PropertyPage), new PropertyMetadata(true));

        static PropertyPage()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PropertyPage), new FrameworkPropertyMetadata(typeof(PropertyPage)));
            // On this type both overrides make Visibility and IsEnabled bind two-way by default,
            // and they add the callbacks that forward changes to the page's tree node.
            VisibilityProperty.OverrideMetadata(typeof(PropertyPage), new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnPropertyPageVisibilityChanged)));
            IsEnabledProperty.OverrideMetadata(typeof(PropertyPage), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnPropertyPageIsEnabledChanged)));
        }
        public bool SheetVisible
        {
            get { return (bool)GetValue(SheetVisibleProperty); }
            set { SetValue(SheetVisibleProperty, value); }
        }

        private static void OnNodeNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is null || !(d is PropertyPage))
            {
                return;
            }

            PropertyPage page = (PropertyPage)d;
            if (page.Tag != null && page.Tag is TreeViewItem)
            {
                TreeViewItem tvi = (TreeViewItem)page.Tag;
                // HasHeader is true only when a header is already set, so this renames an existing
                // node and never gives a header to a bare one.
                if (tvi.HasHeader && tvi.Header != null && e.NewValue != null)
                {
                    tvi.Header = (string)e.NewValue;
                }
            }
        }

        private static void OnPropertyPageVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is null || !(d is PropertyPage))
            {
                return;
            }

            PropertyPage page = (PropertyPage)d;
            // Hidden collapses the node, while Visible and Collapsed both show it. For example,
            // page.Visibility = Hidden keeps the page's layout space but removes its node from the
            // tree.
            if (page.Tag != null && page.Tag is TreeViewItem)
            {
                ((TreeViewItem)page.Tag).Visibility = ((Visibility)e.NewValue == Visibility.Hidden) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        private static void OnPropertyPageIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is null || !(d is PropertyPage))
            {
                return;
            }

            PropertyPage page = (PropertyPage)d;
            if (page.Tag != null && page.Tag is TreeViewItem)
            {
                ((TreeViewItem)page.Tag).IsEnabled = (bool)e.NewValue;
            }
        }

        public int HelpId
        {
            get { return (int)GetValue(HelpIdProperty); }
            set { SetValue(HelpIdProperty, value); }
        }

        public string ParentNodeName
        {
            get { return (string)GetValue(ParentNodeProperty); }
            set { SetValue(ParentNodeProperty, value); }
        }

        public string NodeName
        {
            get { return (string)GetValue(NodeNameProperty); }
            set { SetValue(NodeNameProperty, value); }
        }

        public bool HasContent
        {
            // A page with no children counts as empty, and PropertySheet then shows the page of
            // the node's first sub node instead.
            get { return ((this.Children != null && this.Children.Count > 0) ? true : false); }
        }
    }
}
