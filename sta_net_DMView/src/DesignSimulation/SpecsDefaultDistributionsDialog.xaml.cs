/*
 * Dialog code-behind whose constructor loads the XAML layout. The OK handler sets DialogResult to
 * true and Cancel sets it to false, which closes a window opened with ShowDialog and returns the
 * choice.
 */
using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System;
using System.Collections.Generic;
using AlreRen.DataMinerNodes.ViewModel;
namespace AlreRen.DataMinerNodes.View.DesignSimulation
{
	public partial class SpecsDefaultDistributionsDialog : WindowBaseForNode
	{

		public SpecsDefaultDistributionsDialog()
		{
			InitializeComponent();
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = true;
		}

		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = false;
		}

	}
}
