/*
 * A dialog for editing the view model's list of codes. The data-context constructor sets the
 * language and DataContext before the XAML loads. On Loaded, the list view is bound to the view
 * model's Codes and given a drag-and-drop manager, plus drag handlers that force a move effect and
 * remove items dropped from elsewhere. OK and Cancel close the window with true or false as the
 * dialog result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using System.Windows.Markup;
using System.Globalization;
using AlreRen.STATISTICA.Solution.ReportingTable.View.WPF.CustomListViewDragDrop.ServiceProviders.UI;
using System.Collections.ObjectModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
    /// <summary>
    /// Interaction logic for CodeSettings.xaml
    /// </summary>
    public partial class CodeSettings : WpfControlLibrary.WindowBase
    {
        public CodeSettings()
        {
            InitializeComponent();
            Loaded += CodesSettings_Loaded;
        }

        public CodeSettings(CodesSettingsVM dataContext)
        {
            // WPF formats bound numbers and dates as en-US unless Language is set, so this makes
            // them follow the user's current culture. It comes before InitializeComponent so the
            // loaded elements inherit it.
            Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);
            this.DataContext = dataContext;
            InitializeComponent();
            Loaded += CodesSettings_Loaded;
        }
        /// <summary>
        /// Created on Loaded and held in a field, so the manager stays referenced as long as the
        /// window.
        /// </summary>
        ListViewDragDropManager<CodesData> dragMgr;
        private void CodesSettings_Loaded(object sender, RoutedEventArgs e)
        {
            dragMgr = new ListViewDragDropManager<CodesData>(codesListView);
            codesListView.ItemsSource = thisViewModel.Codes;
            codesListView.DragEnter += new DragEventHandler(OnListViewDragEnter);
            codesListView.Drop += new DragEventHandler(OnListViewDrop);
            e.Handled = true;
        }
        private CodesSettingsVM thisViewModel
        {
            get { return DataContext != null ? DataContext as CodesSettingsVM : null; }
        }
        private void OKClick(object sender, RoutedEventArgs e)// *** RELEASE DIALOGRESULT ***
        {
            DialogResult = true;
            Close();
        }
        private void CancelClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        private void SortClick(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Shows a move effect for any drag entering the list, whatever the source offered.
        /// </summary>
        static void OnListViewDragEnter(object sender, DragEventArgs e)
        {
            e.Effects = DragDropEffects.Move;
        }

        /// <summary>
        /// A drop with no effect, or one whose sender is codesListView itself, is left alone.
        /// Otherwise the dropped CodesData is removed from the bound collection, but only when that
        /// collection is an ObservableCollection.
        /// </summary>
        void OnListViewDrop(object sender, DragEventArgs e)
        {
            if (e.Effects == DragDropEffects.None)
            { return; }
            CodesData data = e.Data.GetData(typeof(CodesData)) as CodesData;
            if (sender == codesListView)
            {
                return;
            }
            else
            { // *** Remove the dropped item from the list. ***
                if (codesListView.ItemsSource is ObservableCollection<CodesData>)
                { (codesListView.ItemsSource as ObservableCollection<CodesData>).Remove(data); };
            }
            
        }

}
}
