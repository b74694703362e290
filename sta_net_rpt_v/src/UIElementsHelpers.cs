/*
 * Extends a WPF TreeViewItem so that each tree node shows a text, an optional image and a delete
 * button. The node hands selection, drag, drop and details requests to static methods on
 * TreeViewNodeCustom, passing its DataContext, which must be a VariableAxisTreeNode for selection
 * and drag to happen. OnApplyTemplate looks up the named template parts and attaches every
 * handler, so the hover and click handlers only ever run after it has stored those parts in
 * fields. ListViewUIHelpers walks the visual tree and the content-element parents: it finds
 * ancestors of a type, hit-tests a point, and pushes bound values back to their sources.
 */
using Microsoft.Win32;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
    public class TreeViewNodeItemCustom : TreeViewItem
    {
        /// <summary>
        /// Registered with OnTextChanged so that text changes made after the template is applied
        /// reach the TextBlock template part.
        /// </summary>
        public static readonly DependencyProperty TextBlockTextProperty;

        public static DependencyProperty VisibleDeleteButtonProperty;
        public static DependencyProperty IsTreeViewItemFocusedProperty;
        public static DependencyProperty TreeViewItemFocusStyleProperty;

        public static readonly DependencyProperty ImageSourceProperty;

        public static DependencyProperty DeleteButtonCommandProperty;

        private TextBlock m_TreeViewItem;
        private StackPanel m_StackPanel;
        private Image _Image;
        /// <summary>
        /// One tooltip instance is reused for every hover; it is opened and closed by hand in the
        /// mouse enter and leave handlers.
        /// </summary>
        readonly ToolTip m_ToolTip = new ToolTip();
        private Border _BorderDeletion;
        private ImageButton _ImgButtonDeletion;

        /// <summary>
        /// Registers the properties once for the type; the default style key override makes the
        /// theme style keyed by this type supply the template whose named parts OnApplyTemplate
        /// looks up.
        /// </summary>
        static TreeViewNodeItemCustom()
        {
            TextBlockTextProperty = DependencyProperty.Register("TextBlockText", typeof(string), typeof(TreeViewNodeItemCustom), new PropertyMetadata(new PropertyChangedCallback(OnTextChanged)));
            // Registered under the name "FirstImageSource" with no change callback, so the source
            // is copied to the image only in OnApplyTemplate and later changes do not reach it.
            ImageSourceProperty = DependencyProperty.Register("FirstImageSource", typeof(ImageSource), typeof(TreeViewNodeItemCustom), null);
            TreeViewNodeItemCustom.DeleteButtonCommandProperty = DependencyProperty.RegisterAttached("DeleteButtonCommand", typeof(ICommand), typeof(TreeViewNodeItemCustom), new UIPropertyMetadata(null));
            TreeViewNodeItemCustom.VisibleDeleteButtonProperty = DependencyProperty.RegisterAttached("VisibleDeleteButton", typeof(bool), typeof(TreeViewNodeItemCustom), new UIPropertyMetadata(null));
            TreeViewNodeItemCustom.IsTreeViewItemFocusedProperty = DependencyProperty.RegisterAttached("IsTreeViewItemFocused", typeof(bool), typeof(TreeViewNodeItemCustom), new UIPropertyMetadata(null));
            TreeViewNodeItemCustom.TreeViewItemFocusStyleProperty = DependencyProperty.RegisterAttached("TreeViewItemFocusStyle", typeof(int), typeof(TreeViewNodeItemCustom), new UIPropertyMetadata(null));
            
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeViewNodeItemCustom), new FrameworkPropertyMetadata(typeof(TreeViewNodeItemCustom)));
        }
        public string TextBlockText
        {
            get => (string)GetValue(TextBlockTextProperty);
            set => SetValue(TextBlockTextProperty, value);
        }
        public bool VisibleDeleteButton
        {
            get => (bool)GetValue(VisibleDeleteButtonProperty);
            set => SetValue(VisibleDeleteButtonProperty, value);
        }
        public ImageSource FirstImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);

            set => SetValue(ImageSourceProperty, value);
        }
        public ICommand DeleteButtonCommand
        {
            get => (ICommand)GetValue(DeleteButtonCommandProperty);
            set => SetValue(DeleteButtonCommandProperty, value);
        }
        public bool IsTreeViewItemFocused
        {
            get => (bool)GetValue(IsTreeViewItemFocusedProperty);
            set => SetValue(IsTreeViewItemFocusedProperty, value);
        }
        public int TreeViewItemFocusStyle
        {
            get => (int)GetValue(TreeViewItemFocusStyleProperty);
            set => SetValue(TreeViewItemFocusStyleProperty, value);
        }

        /// <summary>
        /// Each part is fetched with "as", so a missing part or one of the wrong type yields null
        /// and its wiring is skipped.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            m_TreeViewItem = GetTemplateChild("_TreeViewItem") as TextBlock;
            // Passing true for handledEventsToo makes the handler run even when TreeViewItem has
            // already marked the mouse-down as handled.
            AddHandler(TextBlock.MouseLeftButtonDownEvent, new MouseButtonEventHandler(m_TreeViewItem_PreviewDrag), true);

            if (m_TreeViewItem != null)
            {
                m_TreeViewItem.AddHandler(TextBlock.KeyDownEvent, new RoutedEventHandler(m_TreeViewItem_KeyDown), true);
                // Copies the current text here, because OnTextChanged can only update the
                // TextBlock once this field has been set.
                m_TreeViewItem.Text = this.TextBlockText;
                m_TreeViewItem.AddHandler(TextBlock.MouseLeftButtonDownEvent, new MouseButtonEventHandler(m_TreeViewItem_PreviewDrag), true);
            }

            _Image = GetTemplateChild("_ImageMeasureType") as Image;
            // The image is wired only when a source has already been set by the time the template
            // is applied.
            if (FirstImageSource != null && _Image != null)
            {
                _Image.Source = FirstImageSource;
                _Image.Drop += new DragEventHandler(m_TreeViewItem_Drop);

                _Image.AddHandler(Image.MouseLeftButtonDownEvent, new MouseButtonEventHandler(m_TreeViewItem_PreviewDrag), true);
            }

            m_StackPanel = GetTemplateChild("_TreeViewNodeItemStackPanel") as StackPanel;
            if (m_StackPanel != null)
            {
                m_StackPanel.Drop += new DragEventHandler(m_TreeViewItem_Drop);
                m_StackPanel.AddHandler(StackPanel.KeyDownEvent, new RoutedEventHandler(m_TreeViewItem_KeyDown), true);
                // The preview mouse-down on the panel is used only to detect double clicks, which
                // are handled in m_TreeViewItem_MouseRightClick.
                m_StackPanel.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(m_TreeViewItem_MouseRightClick);
                m_StackPanel.MouseEnter += new MouseEventHandler(m_TreeViewItem_MouseEnterEventhandler);
                m_StackPanel.MouseLeave += new MouseEventHandler(m_TreeViewItem_MouseLeaveEventhandler);
            }

            _BorderDeletion = GetTemplateChild("_DeleteBorder") as Border;
            if (_BorderDeletion != null)
            {
                // The delete border and button start hidden and are shown only while the pointer
                // is over the stack panel.
                _BorderDeletion.Visibility = Visibility.Hidden;
            }

            _ImgButtonDeletion = GetTemplateChild("_DeleteButton") as ImageButton;
            if (_ImgButtonDeletion != null)
            {
                // The command is copied once, so replacing DeleteButtonCommand later does not
                // update the button.
                _ImgButtonDeletion.Command = DeleteButtonCommand;
                _ImgButtonDeletion.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// This handler is registered with handledEventsToo, so for Space it can set Handled back
        /// to false, and later handlers on the route that skip handled events still see the key;
        /// other keys are left as they are.
        /// </summary>
        public void m_TreeViewItem_KeyDown(object sender, RoutedEventArgs e)
        {
            var keyEvent = e as KeyEventArgs;
            if (keyEvent != null)
            {
                if (keyEvent.Key == Key.Space)
                {
                    keyEvent.Handled = false;
                }
            }
        }

        /// <summary>
        /// A DataContext that is not a VariableAxisTreeNode marks the event handled and stops, with
        /// no selection or drag. Otherwise Ctrl with a left press adds this node to the selection,
        /// any other press clears the other selections, and the drag call follows in both cases;
        /// for example, a plain left click runs UnSelectAllOther and then CallEventDrag.
        /// </summary>
        private void m_TreeViewItem_PreviewDrag(object sender, MouseButtonEventArgs e)
        {
            VariableAxisTreeNode axisViewModel = DataContext as VariableAxisTreeNode;

            if (axisViewModel == null)
            {
                e.Handled = true;
                return;
            }

            if (e.ButtonState == MouseButtonState.Pressed &&
                e.ChangedButton == MouseButton.Left &&
                (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)))
            {
                TreeViewNodeCustom.AddToSelected(DataContext, sender, e, axisViewModel.AxisType, this);
            }
            else if (e.ButtonState == MouseButtonState.Pressed)
            {
                TreeViewNodeCustom.UnSelectAllOther(DataContext, sender, e, axisViewModel.AxisType, this);
            }

            TreeViewNodeCustom.CallEventDrag(DataContext, sender, e);
        }

        /// <summary>
        /// Drops on the image or on the stack panel are forwarded with this node's DataContext, so
        /// the receiving code knows which node was the target.
        /// </summary>
        private void m_TreeViewItem_Drop(object sender, DragEventArgs e)
        {
            TreeViewNodeCustom.CallEvent(DataContext, sender, e);
        }

        /// <summary>
        /// The text block is looked up again and refreshed before the tooltip opens, so the tooltip
        /// and the label both show the current TextBlockText.
        /// </summary>
        private void m_TreeViewItem_MouseEnterEventhandler(object sender, MouseEventArgs e)
        {
            _BorderDeletion.Visibility = Visibility.Visible;
            _ImgButtonDeletion.Visibility = Visibility.Visible;
            m_TreeViewItem = GetTemplateChild("_TreeViewItem") as TextBlock;
            if (m_TreeViewItem != null)
            {
                m_TreeViewItem.Text = this.TextBlockText;
                m_ToolTip.Content = this.TextBlockText;
                m_ToolTip.IsOpen = true;
            }
        }

        private void m_TreeViewItem_MouseLeaveEventhandler(object sender, MouseEventArgs e)
        {
            _BorderDeletion.Visibility = Visibility.Hidden;
            _ImgButtonDeletion.Visibility = Visibility.Hidden;
            m_ToolTip.IsOpen = false;
        }

        /// <summary>
        /// Only a click with ClickCount 2 on a VariableAxisTreeNode context calls ShowDetails, and
        /// it passes the stack panel as the sender; single clicks are ignored.
        /// </summary>
        private void m_TreeViewItem_MouseRightClick(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                if (this.DataContext != null)
                {
                    if (this.DataContext is VariableAxisTreeNode)
                    {
                        (this.DataContext as VariableAxisTreeNode).ShowDetails(sender);
                    }
                }
            }
        }


        /// <summary>
        /// Before the template is applied m_TreeViewItem is null, so the new value is only stored
        /// here and OnApplyTemplate copies it later.
        /// </summary>
        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TreeViewNodeItemCustom && e.NewValue != e.OldValue)
            {
                TreeViewNodeItemCustom item = d as TreeViewNodeItemCustom;
                if (item.m_TreeViewItem != null)
                {
                    item.m_TreeViewItem.Text = (string)e.NewValue;
                }
            }
        }
    }

    public static class ListViewUIHelpers
    {
        /// <summary>
        /// Climbs one level at a time through GetParentObject and returns the first ancestor of
        /// type T, never the child itself; it returns null once the root is passed. The recursion
        /// is as deep as the tree.
        /// </summary>
        public static T TryFindParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject parentObject = GetParentObject(child);

            if (parentObject == null)
                return null;

            T parent = parentObject as T;
            if (parent != null)
                return parent;

            return TryFindParent<T>(parentObject);
        }

        /// <summary>
        /// A ContentElement is not in the visual tree, so its parent is taken from
        /// ContentOperations, falling back to the logical Parent of a FrameworkContentElement. Any
        /// other object uses VisualTreeHelper, and a null child gives null.
        /// </summary>
        public static DependencyObject GetParentObject(DependencyObject child)
        {
            if (child == null) return null;
            ContentElement contentElement = child as ContentElement;

            if (contentElement != null)
            {
                DependencyObject parent = ContentOperations.GetParent(contentElement);
                if (parent != null) return parent;

                FrameworkContentElement fce = contentElement as FrameworkContentElement;
                return fce != null ? fce.Parent : null;
            }

            return VisualTreeHelper.GetParent(child);
        }

        /// <summary>
        /// For obj and then each visual descendant, depth first, every listed property that has a
        /// binding pushes its current target value to the source; properties without a binding are
        /// skipped.
        /// </summary>
        public static void UpdateBindingSources(DependencyObject obj, params DependencyProperty[] properties)
        {
            foreach (DependencyProperty dp in properties)
            {
                // if this property is bound: 
                if (BindingOperations.GetBindingExpression(obj, dp) != null)
                {
                    // update binding source 
                    BindingOperations.GetBindingExpression(obj, dp).UpdateSource();
               }
            }

            // for UiElements - recursive
            
                int count = VisualTreeHelper.GetChildrenCount(obj);
                // The recursion passes the same property list down, so one call updates the whole
                // visual subtree under obj.
                for (int i = 0; i < count; i++)
                {
                    UpdateBindingSources(VisualTreeHelper.GetChild(obj, i), properties);
                }
            
        }

        /// <summary>
        /// The point is in reference's coordinates. The element hit there is returned if it is a T,
        /// otherwise its nearest T ancestor, or null when nothing is hit.
        /// </summary>
        public static T TryFindFromPoint<T>(UIElement reference, Point point)
                            where T : DependencyObject
        {
            DependencyObject element = reference.InputHitTest(point) as DependencyObject;
            if (element == null) return null;
            else if (element is T) return (T)element;
            else return TryFindParent<T>(element);
        }
    }


}
