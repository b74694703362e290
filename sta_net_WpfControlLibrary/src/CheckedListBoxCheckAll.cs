using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// A list of check boxes with a "check all" box above it. ProposeAutomatingIdWhenItemsMissing
    /// keeps the automation id of the list when it has no items.
    /// </summary>
    public class CheckedListBoxCheckAll : UserControl
    {
        private readonly CheckBox m_CheckAll = new CheckBox { Content = "All" };
        private readonly ListBox m_List = new ListBox();

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(CheckedListBoxCheckAll),
            new FrameworkPropertyMetadata(null, (d, e) => ((CheckedListBoxCheckAll)d).m_List.ItemsSource = (IEnumerable)e.NewValue));

        public static readonly DependencyProperty ListBoxHeightProperty = DependencyProperty.Register(
            "ListBoxHeight", typeof(double), typeof(CheckedListBoxCheckAll),
            new FrameworkPropertyMetadata(double.NaN, (d, e) => ((CheckedListBoxCheckAll)d).m_List.Height = (double)e.NewValue));

        public static readonly DependencyProperty MinListBoxWidthProperty = DependencyProperty.Register(
            "MinListBoxWidth", typeof(double), typeof(CheckedListBoxCheckAll),
            new FrameworkPropertyMetadata(0.0, (d, e) => ((CheckedListBoxCheckAll)d).m_List.MinWidth = (double)e.NewValue));

        public static readonly DependencyProperty ProposeAutomatingIdWhenItemsMissingProperty = DependencyProperty.Register(
            "ProposeAutomatingIdWhenItemsMissing", typeof(bool), typeof(CheckedListBoxCheckAll), new FrameworkPropertyMetadata(false));

        public CheckedListBoxCheckAll()
        {
            m_List.SelectionMode = SelectionMode.Multiple;
            m_CheckAll.Checked += (s, e) => m_List.SelectAll();
            m_CheckAll.Unchecked += (s, e) => m_List.UnselectAll();
            StackPanel panel = new StackPanel();
            panel.Children.Add(m_CheckAll);
            panel.Children.Add(m_List);
            Content = panel;
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public IList SelectedItems
        {
            get { return m_List.SelectedItems; }
        }

        public double ListBoxHeight
        {
            get { return (double)GetValue(ListBoxHeightProperty); }
            set { SetValue(ListBoxHeightProperty, value); }
        }

        public double MinListBoxWidth
        {
            get { return (double)GetValue(MinListBoxWidthProperty); }
            set { SetValue(MinListBoxWidthProperty, value); }
        }

        public bool ProposeAutomatingIdWhenItemsMissing
        {
            get { return (bool)GetValue(ProposeAutomatingIdWhenItemsMissingProperty); }
            set { SetValue(ProposeAutomatingIdWhenItemsMissingProperty, value); }
        }
    }
}
