/*
 * Code-behind for a node dialog with no logic beyond its OK and Cancel handlers, which close it
 * with true or false.
 */
using System;
using System.Windows;

namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS
{
    /// <summary>
    /// Interaction logic for VariableBlockDailog.xaml
    /// </summary>
    public partial class VariableBlockDailog : WindowBaseForNode {

        public VariableBlockDailog()
            : base() {
            InitializeComponent();
        }

        /// <summary>
        /// Sets DialogResult to true, telling the opener the dialog was accepted.
        /// </summary>
        private void ButtonOK_Click(Object sender, EventArgs e) {
            DialogResult = true;
        }

        /// <summary>
        /// Sets DialogResult to false, telling the opener the dialog was cancelled.
        /// </summary>
        private void ButtonCancel_Click(Object sender, EventArgs e) {
            DialogResult = false;
        }
        
    }
}
