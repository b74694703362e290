/*
 * Code-behind for ScatterImagePlots2D that keeps listViewDistribution in step with its editors:
 * focusing a TextBox selects the list item it is bound to, and showing the list re-reads its
 * ItemsSource binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for ScatterImagePlots2D.xaml
    /// </summary>
    public partial class ScatterImagePlots2D : WindowBaseForNode
    {
        public ScatterImagePlots2D()
        {
            InitializeComponent();
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The cast throws if the routed source is not a TextBox, and selecting by DataContext
            // marks whichever item that TextBox is bound to.
            var textbox = (TextBox)e.Source;
            listViewDistribution.SelectedItem = textbox.DataContext;
        }

        private void listViewDistribution_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue == true)
                UpdateDependencyTarget(BindingOperations.GetBindingExpression(listViewDistribution, ItemsControl.ItemsSourceProperty));
        }

        /// <summary>
        /// GetBindingExpression returns null when ItemsSource is not data-bound, so the check skips
        /// the refresh in that case.
        /// </summary>
        private void UpdateDependencyTarget(BindingExpression be)
        {
            if (be != null)
            {
                be.UpdateTarget();
            }
        }
    }
}
