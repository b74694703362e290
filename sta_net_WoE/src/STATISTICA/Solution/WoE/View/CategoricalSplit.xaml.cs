// The categorical custom-split dialog (Model.CategoricalSplit), DataContext ViewModel.CategoricalSplit;
// its buttons raise the view model's commands.
namespace AlreRen.STATISTICA.Solution.WoE.View
{
  using System.Windows;

  public partial class CategoricalSplit : Window
  {
    public CategoricalSplit()
    {
      InitializeComponent();
    }
  }
}
