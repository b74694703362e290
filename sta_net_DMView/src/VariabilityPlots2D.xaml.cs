/*
 * Code-behind for the VariabilityPlots2D window; besides loading its XAML, it re-reads the bound
 * SelectedIndex of listViewDistribution whenever that list's selection changes.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

using Microsoft.Win32;

using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for VariabilityPlots2D.xaml
    /// </summary>
    public partial class VariabilityPlots2D : WindowBaseForNode
    {
        public VariabilityPlots2D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On a selection change, pulls SelectedIndex back from its binding source, so the list
        /// ends up showing the index the source actually holds.
        /// </summary>
        private void listViewDistribution_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            UpdateDependencyTarget(BindingOperations.GetBindingExpression(listViewDistribution, System.Windows.Controls.Primitives.Selector.SelectedIndexProperty));
        }

        private void UpdateDependencyTarget(BindingExpression be)
        {
            // GetBindingExpression returns null when SelectedIndex has no binding, and in that
            // case the refresh is skipped.
            if (be != null)
                be.UpdateTarget();
        }
    }
}
