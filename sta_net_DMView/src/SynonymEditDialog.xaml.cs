/*
 * Dialog code-behind: loads its XAML layout, and OK/Cancel handlers report the choice via
 * DialogResult.
 */
using System;
using System.Windows;

namespace AlreRen.DataMinerNodes.View
{
    public partial class SynonymEditDialog : WindowBaseForNode
    {
        public SynonymEditDialog()
        {
            InitializeComponent();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Closes a window opened with ShowDialog, which then returns true.
            DialogResult = true;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = false;
        }
    }
}
