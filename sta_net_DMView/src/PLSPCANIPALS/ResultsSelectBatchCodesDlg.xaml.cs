/*
 * Dialog window that reports only whether the user confirmed or cancelled, through DialogResult.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS {
	public partial class ResultsSelectBatchCodesDlg : WindowBaseForNode {
		public ResultsSelectBatchCodesDlg() {
			this.InitializeComponent();
		}
		private void ButtonOK_Click(object sender, EventArgs e) {
			// Setting DialogResult on a window opened with ShowDialog closes it and makes
			// ShowDialog return true.
			this.DialogResult = true;
		}
		private void ButtonCancel_Click(object sender, EventArgs e) {
			// A false result closes the dialog and makes ShowDialog report cancellation.
			this.DialogResult = false;
		}
	}
}
