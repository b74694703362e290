// Written from its caller (WoEModel.Settings): the WoE settings dialog, DataContext the WoEViewModel; its
// buttons raise the specifications' SettingsDialog* commands. The .xaml is a skeleton like the other views'.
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
