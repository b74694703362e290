/*
 * Code-behind for ScatterImagePlots3D, matching the 2D version: focusing a TextBox selects its
 * bound item in listViewDistribution, and the list's ItemsSource binding is re-read whenever the
 * list becomes visible.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for ScatterImagePlots3D.xaml
    /// </summary>
    public partial class ScatterImagePlots3D : WindowBaseForNode
    {
        public ScatterImagePlots3D()
        {
            InitializeComponent();
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // A source that is not a TextBox makes this cast throw, and the selected item becomes
            // the TextBox's DataContext.
            var textbox = (TextBox)e.Source;
            listViewDistribution.SelectedItem = textbox.DataContext;
        }

        private void listViewDistribution_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a change to visible triggers the refresh, so hiding the list does no work.
            if ((bool)e.NewValue == true)
                UpdateDependencyTarget(BindingOperations.GetBindingExpression(listViewDistribution, ItemsControl.ItemsSourceProperty));
        }

        private void UpdateDependencyTarget(BindingExpression be)
        {
            // A null expression, meaning ItemsSource has no binding, leaves the list as it is.
            if (be != null)
            {
                be.UpdateTarget();
            }
        }

    }
}
