/*
 * Dialog code-behind that loads its XAML layout. The OK handler sets DialogResult to true and
 * Cancel sets it to false, which closes a window shown with ShowDialog and returns that value to
 * the caller.
 */
using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System;
using AlreRen.DataMinerNodes.ViewModel;
namespace AlreRen.DataMinerNodes.View.DesignSimulation
{
	public partial class SpecsCustomGaussianMixtureDistributionDialog : WindowBaseForNode
	{

		public SpecsCustomGaussianMixtureDistributionDialog()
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
