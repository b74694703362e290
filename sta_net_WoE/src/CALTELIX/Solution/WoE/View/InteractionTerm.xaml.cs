/*
 * Code-behind for a XAML user control whose only logic sets its language from the current culture
 * before loading its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.STATISTICA.Solution.WoE.View
{
    /// <summary>
    /// The Branch View for Interaction Term
    /// </summary>
    public partial class InteractionTerm : System.Windows.Controls.UserControl
    {
        #region -- Constructor -- 
        public InteractionTerm()
        {
            // Setting Language before InitializeComponent makes bindings format numbers and dates
            // for the user's culture instead of the en-US default.
            Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag);
            InitializeComponent();
        }
        #endregion
    }
}
