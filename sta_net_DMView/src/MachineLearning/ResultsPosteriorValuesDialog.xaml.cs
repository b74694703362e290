/*
 * Code-behind for a modal dialog window based on WindowBaseForNode. Its OK and Cancel handlers
 * close the window by setting DialogResult, and the caller reads that value from ShowDialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.MachineLearning
{
    /// <summary>
    /// Interaction logic for ResultsPosteriorValuesDialog.xaml
    /// </summary>
    public partial class ResultsPosteriorValuesDialog : WindowBaseForNode
    {

        #region Constructor ResultsPosteriorValuesDialog
        public ResultsPosteriorValuesDialog( )
        {
            InitializeComponent( );
        }
        #endregion
        
        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            // Closes the window and makes ShowDialog return true.
            DialogResult = true;
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            // Closes the window and makes ShowDialog return false. WPF throws if DialogResult is
            // set on a window not opened with ShowDialog.
            DialogResult = false;
        }
    }
}
