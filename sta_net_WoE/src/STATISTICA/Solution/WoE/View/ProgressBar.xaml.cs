// The modal progress window of a WoE run (WoEModel.CreateWoEAnalysisAndDialogs, ExecuteWoEAnalysis),
// bound to ViewModel.Progressbar.
namespace AlreRen.STATISTICA.Solution.WoE.View
{
  using System;
  using System.Windows;

  public partial class ProgressBar : Window
  {
    public ProgressBar()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Ends the modal loop of ShowDialog. ExecuteWoEAnalysis calls it from its worker thread, so the
    /// close is handed to the window's own dispatcher.
    /// </summary>
    public void CloseDialog(object sender, EventArgs e)
    {
      if (Dispatcher.CheckAccess())
        Close();
      else
        Dispatcher.Invoke(new Action(Close));
    }
  }
}
