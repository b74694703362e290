/*
 * Code-behind for a modal dialog based on WindowBaseForNode; the OK and Cancel handlers close it
 * by setting DialogResult, which ShowDialog returns to the caller.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.View.NonLinearEstimation
{
    /// <summary>
    /// Interaction logic for ParametersDialog
    /// </summary>
    public partial class ParametersDialog : WindowBaseForNode
    {

        #region Constructor ParametersDialog
        public ParametersDialog( )
        {
            InitializeComponent( );
        }
        #endregion
        
        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            // Closes the dialog with ShowDialog returning true.
            DialogResult = true;
        }
    
        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            // Closes the dialog with ShowDialog returning false; setting this on a non-modal
            // window throws.
            DialogResult = false;
        }

    }
}
