// Written from its caller (WoEModel.ZoomGraphDialog): the zoomed graph window, DataContext the
// WoEViewSpecifications. The .xaml is a skeleton like the other views'.
namespace AlreRen.STATISTICA.Solution.WoE.View
{
  using System.Windows;

  public partial class ZoomGraph : Window
  {
    public ZoomGraph()
    {
      InitializeComponent();
    }
  }
}
