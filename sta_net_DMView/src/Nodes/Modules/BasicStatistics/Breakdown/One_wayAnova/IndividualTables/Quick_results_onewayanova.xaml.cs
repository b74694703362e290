/*
 * Code-behind for a user control that only loads its markup.
 */
using AlreRen.DataMinerNodes.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables
{
  /// <summary>
  /// Interaction logic for Quick_results_onewayanova.xaml
  /// </summary>
  public partial class Quick_Results : UserControl
  {
    /// <summary>
    /// The explicit base() call chains to UserControl's parameterless constructor, just as implicit
    /// chaining would.
    /// </summary>
    public Quick_Results()
      : base()
    {
      InitializeComponent();
    }
  }
}
