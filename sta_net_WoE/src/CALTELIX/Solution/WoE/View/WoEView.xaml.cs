/*
 * User control that formats values in the current culture and swallows mouse presses inside its
 * three popups.
 */
namespace AlreRen.STATISTICA.Solution.WoE.View
{
  using System.Windows.Controls;

  public partial class WoEView : UserControl
  {
    public WoEView()
    {
      Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag);
      InitializeComponent();

      RebinPopup.MouseDown += (s, e) =>
      {
        // Marking the press as handled stops it from bubbling to parent elements that might
        // otherwise react to it.
        e.Handled = true;
      };

      ApplybinsPopup.MouseDown += (s, e) =>
      {
        e.Handled = true;
      };

      UnboundedIntervalsPopup.MouseDown += (s, e) =>
      {
        e.Handled = true;
      };
    }
  }
}
