/*
 * Code-behind for a WPF user control; the constructor loads its XAML layout.
 */
using System.Windows.Controls;
using AlreRen;

namespace AlreRen.DataMinerNodes.View.JoiningTreeClustering
{
  public partial class JoiningTreeClusteringQuick : UserControl
  {
    public JoiningTreeClusteringQuick()
    {
      InitializeComponent();
    }
  }
}
