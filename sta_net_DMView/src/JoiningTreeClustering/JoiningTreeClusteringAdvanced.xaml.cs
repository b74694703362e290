/*
 * Code-behind for a WPF user control; the constructor loads its XAML-defined layout and adds
 * nothing else.
 */
using AlreRen;
using AlreRen.DataMinerNodes.View;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.JoiningTreeClustering
{
  public partial class JoiningTreeClusteringAdvanced : UserControl
  {
    public JoiningTreeClusteringAdvanced()
    {
      InitializeComponent();
    }
  }
}
