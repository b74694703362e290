/*
 * Code-behind for the main view. It sets the control's Language from the current culture before
 * InitializeComponent, so WPF bindings format numbers and dates with the user's regional settings
 * instead of WPF's default en-US.
 */
#region Using directives

using Maps = AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using Sm   = AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models;


using System.Windows;
using System.Windows.Controls;
using System.Globalization;

using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.WpfControlLibrary;

#endregion

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Views
{
    /// <summary>
    /// Interaction logic for MainView.xaml
    /// </summary>
    public partial class MainView : UserControl
    {
        public MainView()
        {
            this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);
            InitializeComponent();
        }
    }
}
