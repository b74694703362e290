// The zoomed graph window (WoEModel.ZoomGraphDialog), DataContext the WoEViewSpecifications.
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
