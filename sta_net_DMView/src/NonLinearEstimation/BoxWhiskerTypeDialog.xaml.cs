/*
 * Code-behind for a node dialog whose OK and Cancel buttons close it with true or false.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.NonLinearEstimation {
    /// <summary>
    /// Interaction logic for BoxWhiskerTypeDialog.xaml
    /// </summary>
    public partial class BoxWhiskerTypeDialog : WindowBaseForNode {
        public BoxWhiskerTypeDialog()
            : base() {
            InitializeComponent();
        }

        /// <summary>
        /// Sets DialogResult to true, so the opener sees acceptance.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e) {
            DialogResult = true;
        }

        /// <summary>
        /// Sets DialogResult to false, so the opener sees cancellation.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e) {
            DialogResult = false;
        }
    }
}
