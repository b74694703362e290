/*
 * Dialog code-behind whose constructor builds the XAML layout. The OK and Cancel handlers set
 * DialogResult to true or false, which closes a window opened by ShowDialog and gives the caller
 * that result.
 */
using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System;
using System.Collections.Generic;
using AlreRen.DataMinerNodes.ViewModel;
namespace AlreRen.DataMinerNodes.View.DesignSimulation
{
	public partial class SpecsDefineDistributionsDialog : WindowBaseForNode
	{

		public SpecsDefineDistributionsDialog()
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
