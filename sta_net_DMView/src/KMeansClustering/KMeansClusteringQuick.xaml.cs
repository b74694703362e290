/*
 * Code-behind for a WPF user control; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.KMeansClustering
{
  public partial class KMeansClusteringQuick : UserControl
  {
    public KMeansClusteringQuick()
    {
      InitializeComponent();
    }
  }
}
