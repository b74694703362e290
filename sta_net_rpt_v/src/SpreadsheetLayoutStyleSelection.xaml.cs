/*
 * Dialog that lists layout style names and, after OK, returns the chosen row's index in
 * SelectedIndex. The OK button is enabled only while a row is selected, both when the window loads
 * and on every later selection change. Cancel closes with DialogResult false and leaves
 * SelectedIndex as it was given.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
  public partial class SpreadsheetLayoutStyleSelection
    {
        private readonly ArrayList LayoutData = new ArrayList();
        public int SelectedIndex = 0;
        public bool IsOKEnabled = false;

        public SpreadsheetLayoutStyleSelection()
        {
            InitializeComponent();
            Loaded += SpreadsheetLayoutStyleSelection_Loaded;
        }
        /// <summary>
        /// The default of -1 means no row is preselected, so the dialog opens with OK disabled.
        /// </summary>
        public SpreadsheetLayoutStyleSelection(string[] StyleItemsData, int iSelectedStyle = -1)
        {
            InitializeComponent();
            Loaded += SpreadsheetLayoutStyleSelection_Loaded;
            this.LayoutData = new ArrayList(StyleItemsData);
            this.SelectedIndex = iSelectedStyle;
        }

        void SpreadsheetLayoutStyleSelection_Loaded(object sender, RoutedEventArgs e)
        {
            this.LayoutListView.ItemsSource = LayoutData;
            LayoutListView.SelectedIndex = SelectedIndex;
            if (LayoutListView.SelectedIndex == -1)
                OKButton.IsEnabled = false;
            else
               OKButton.IsEnabled = true;

        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is updated only on OK, so callers should check DialogResult before
            // reading it.
            SelectedIndex = LayoutListView.SelectedIndex;
            this.DialogResult = true;
            Close();
        }
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            Close();
        }
        
    private void ListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
    if (LayoutListView.SelectedIndex > -1)
        OKButton.IsEnabled = true;
    else
        OKButton.IsEnabled = false;
    }    

  }
}
