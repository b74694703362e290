/*
 * Shows the given dataset names in a combo box and reports the chosen one's index through
 * SelectedDataset. The selection-changed handler keeps that index current, and Done sets a true
 * DialogResult only once an index exists.
 */
using System;
using System.Collections.Generic;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel;
using Xceed.Wpf.Toolkit.PropertyGrid;
using System.Windows;
using System.Windows.Controls;

namespace GenericCodeNode
{
    /// <summary>
    /// Interaction logic for DatasetSelectionDialog.xaml
    /// </summary>
    public partial class DatasetSelectionDialog : Window
    {
        /// <summary>
        /// -1 means no dataset is selected; Done ignores clicks while this holds.
        /// </summary>
        private int m_SelectedDataset = -1;
        private List<string> m_DatasetNames;
        public DatasetSelectionDialog(List<string> datasetNames)
        {
            InitializeComponent();
            m_DatasetNames = datasetNames;
            this.datasetListComboBox.ItemsSource = m_DatasetNames;
            // Selecting the first item raises SelectionChanged, so an empty list leaves the index
            // at -1.
            this.datasetListComboBox.SelectedIndex = 0;
        }

        private void DoneButton_Clicked(object sender, RoutedEventArgs e)
        {
            if (this.SelectedDataset == -1)
                return;
            this.DialogResult = true;
        }

        public int SelectedDataset
        {
            get { return m_SelectedDataset; }
        }

        private void datasetListComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                string dsName = e.AddedItems[0] as string;
                // IndexOf returns the first match, so with duplicate names the earlier position
                // wins.
                m_SelectedDataset = m_DatasetNames.IndexOf(dsName);
            }
        }
    }
}
