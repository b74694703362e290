/*
 * Dialog code-behind that loads its XAML layout. The OK and Cancel handlers set DialogResult to
 * true or false, which closes a window opened through ShowDialog and hands that result back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System;
using AlreRen.DataMinerNodes.ViewModel;
namespace AlreRen.DataMinerNodes.View.DesignSimulation
{
	public partial class SpecsCustomHistogramDistributionDialog : WindowBaseForNode
	{

		public SpecsCustomHistogramDistributionDialog()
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
