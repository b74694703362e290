// Written from its caller (Model.CategoricalSplit): the categorical custom-split dialog, DataContext
// ViewModel.CategoricalSplit; its buttons raise the view model's commands. The .xaml is a skeleton like the
// other views'.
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
