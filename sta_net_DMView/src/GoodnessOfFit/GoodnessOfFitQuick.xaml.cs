/*
 * Code-behind for a WPF user control that only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.GoodnessOfFit
{
  public partial class Quick : UserControl
  {
    public Quick()
    {
      InitializeComponent();
    }
  }
}
