/*
 * Code-behind for a WPF user control that re-reads one button's enabled-state binding whenever a
 * panel's visibility changes.
 */
using AlreRen;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.JoiningTreeClustering
{
  public partial class JoiningTreeClusteringAdvancedResults : UserControl
  {
    public JoiningTreeClusteringAdvancedResults()
    {
      InitializeComponent();
    }
    private void StackPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // Pulls the button's IsEnabled value from its binding source again, so the state is current
      // when the panel appears or hides.
      UpdateDependencyTarget(BindingOperations.GetBindingExpression(InputsToClusterMembershipButton, IsEnabledProperty));
    }

    /// <summary>
    /// GetBindingExpression returns null when the property has no binding, so that case is skipped.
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
