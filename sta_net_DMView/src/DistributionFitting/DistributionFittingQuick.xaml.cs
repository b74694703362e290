/*
 * Code-behind for a WPF user control; the constructor loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.DistributionFitting
{
  public partial class DistributionFittingQuick : UserControl
  {
    public DistributionFittingQuick()
    {
      InitializeComponent();
    }
  }
}
