/*
 * Code-behind for a node window derived from WindowBaseForNode that only loads its own markup.
 */
using AlreRen;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.One_wayAnova.IndividualTables
{
  /// <summary>
  /// Interaction logic for Module_onewayanova.xaml
  /// </summary>
  public partial class Module : WindowBaseForNode
  {
    #region"Konstruktor"
    public Module() : base()
    {
      // Called after the base constructor has finished.
      InitializeComponent();
    }

    #endregion

  }
}
