// The WoE settings dialog (WoEModel.Settings), DataContext the WoEViewModel; its buttons raise the
// specifications' SettingsDialog* commands.
namespace AlreRen.STATISTICA.Solution.WoE.View
{
  using System.Windows;

  public partial class Settings : Window
  {
    public Settings()
    {
      InitializeComponent();
    }
  }
}
