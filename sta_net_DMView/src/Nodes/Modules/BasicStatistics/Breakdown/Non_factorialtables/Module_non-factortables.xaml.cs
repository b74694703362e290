/*
 * Code-behind for a node window derived from WindowBaseForNode that adds nothing beyond loading
 * its own markup.
 */
using AlreRen;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.Breakdown.Non_factorialtables
{
  /// <summary>
  /// Interaction logic for Module_non_factortables.xaml
  /// </summary>
  public partial class Module : WindowBaseForNode
  {
    #region"Konstruktor"
    public Module() : base()
    {
      // Runs after the base constructor, so the markup is applied on top of what the base set up.
      InitializeComponent();
    }
    #endregion

  }
}
