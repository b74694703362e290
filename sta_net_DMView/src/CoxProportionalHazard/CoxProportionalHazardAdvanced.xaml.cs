/*
 * Code-behind for a WPF user control; the constructor only loads its XAML layout.
 */
using AlreRen;
using System.Collections.Concurrent;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.CoxProportionalHazard
{
  public partial class CoxProportionalHazardAdvanced : UserControl
  {
    public CoxProportionalHazardAdvanced()
    {
      InitializeComponent();
    }
  }
}
