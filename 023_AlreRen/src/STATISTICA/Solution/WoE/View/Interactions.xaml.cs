// Written from its caller (Model.Interactions.ShowInteractions): the interactions dialog, DataContext
// ViewModel.Interactions, one InteractionTerm view per term; OK and Cancel raise the view model's commands.
// The .xaml is a skeleton like the other views'.
namespace AlreRen.STATISTICA.Solution.WoE.View
{
  using System.Windows;

  public partial class Interactions : Window
  {
    public Interactions()
    {
      InitializeComponent();
    }
  }
}
