/*
 * Code-behind for a WPF user control; the constructor just loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen;

namespace AlreRen.DataMinerNodes.View.TwoWayJoiningClustering
{
  public partial class TwoWayJoiningClusteringQuick : UserControl
  {
    public TwoWayJoiningClusteringQuick()
    {
      InitializeComponent();
    }
  }
}
