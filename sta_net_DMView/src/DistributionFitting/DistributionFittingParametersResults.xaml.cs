/*
 * Code-behind for a WPF user control; its constructor just loads the XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.DistributionFitting
{
  public partial class DistributionFittingParametersResults : UserControl
  {
    public DistributionFittingParametersResults()
    {
      InitializeComponent();
    }
  }
}
