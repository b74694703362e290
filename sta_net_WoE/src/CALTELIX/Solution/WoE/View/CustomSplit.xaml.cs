/*
 * Code-behind for a window that copies each text change in TB1 into TB2, keeping the two boxes
 * equal.
 */
namespace AlreRen.STATISTICA.Solution.WoE.View
{
  using System.Windows;
  using System.Windows.Controls;
  using WpfControlLibrary;

  public partial class CustomSplit : WindowBase
  {
    public CustomSplit()
    {
      // This is set before InitializeComponent so that bindings format numbers and dates in the
      // user's culture instead of the WPF default of en-US.
      Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag);
      InitializeComponent();
    }
    private void TB1_TextChanged(object sender, TextChangedEventArgs e)
    {
      this.TB2.Text = TB1.Text;
    }
  }
}
