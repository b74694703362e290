/*
 * A dialog for conditional formatting whose buttons hand their work to the view model in
 * DataContext. The main split button and its two menu entries each call ShowFormatEditDetails,
 * passing the split button as sender. Each passes one of three
 * OutputParametersSettings.EditFormatType values: edit, copy from, or clear. OK and Cancel close
 * the window and report true or false to whoever showed it.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using System.Windows.Markup;
using AlreRen.STATISTICA.Solution.ReportingTable.View.WPF.CustomListViewDragDrop.ServiceProviders.UI;

namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
    /// <summary>
    /// Interaction logic for ConditionalFormattingNew.xaml
    /// </summary>
    public partial class ConditionalFormattingNew : WpfControlLibrary.WindowBase
    {
        public ConditionalFormattingNew()
        {
            InitializeComponent();
            Loaded += ConditionalFormattingNew_Loaded;
        }

        /// <summary>
        /// Null when DataContext is unset or is not a ConditionalFormattingViewModel, in which case
        /// the click handlers below throw.
        /// </summary>
        private ConditionalFormattingViewModel thisViewModel
        {
            get { return DataContext != null ? DataContext as ConditionalFormattingViewModel : null; }
        }

        private void ConditionalFormattingNew_Loaded(object sender, RoutedEventArgs e)
        {
        }
        private void ConditionalFormatting_Click(object sender, RoutedEventArgs e)
        {
            thisViewModel.ShowFormatEditDetails(ConditionalFormattingSplitButton, e, ViewModel.OutputParametersSettings.EditFormatType.ConditionalFormatting);
        }
        private void ContentMenu_Click(object sender, RoutedEventArgs e)
        {
            if (sender is MenuItem)
            {
                // Picks the copy-from or clear action by the menu item's Name; any other name
                // falls to default and nothing happens.
                switch ((sender as MenuItem).Name)
                {
                    case "CondFmtCopyFrom":
                        thisViewModel.ShowFormatEditDetails(ConditionalFormattingSplitButton, e, ViewModel.OutputParametersSettings.EditFormatType.ConditionalFormattingCopyFrom);
                        break;
                    case "CondFmtClear":
                        thisViewModel.ShowFormatEditDetails(ConditionalFormattingSplitButton, e, ViewModel.OutputParametersSettings.EditFormatType.ConditionalFormattingClearStyles);
                        break;
                    default:
                        break;
                }
            }
        }
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
