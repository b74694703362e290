// The interactions dialog (Model.Interactions.ShowInteractions), DataContext ViewModel.Interactions, one
// InteractionTerm view per term; OK and Cancel raise the view model's commands.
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
