/*
 * Dialog with two confirm buttons and one cancel button; both confirm buttons set DialogResult to
 * true and differ only in the value of m_SubsetRules.
 */
namespace AlreRen.STATISTICA.Solution.WoE.View
{
  using System.Windows;

  public partial class SelectPredictors : Window
  {
    /// <summary>
    /// This stays false on cancel, so it only means something when DialogResult is true.
    /// </summary>
    public bool m_SubsetRules = false;

    public SelectPredictors()
    {
      InitializeComponent();
    }

    private void _OK_Click(object sender, RoutedEventArgs e)
    {
      this.DialogResult = true;
      this.m_SubsetRules = true;
      this.Close();
    }

    private void All_OK_Click(object sender, RoutedEventArgs e)
    {
      this.DialogResult = true;
      this.m_SubsetRules = false;
      this.Close();
    }

    private void _Cancel_Click(object sender, RoutedEventArgs e)
    {
      this.DialogResult = false;
      this.Close();
    }
  }
}
