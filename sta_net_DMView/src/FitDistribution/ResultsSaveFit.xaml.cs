/*
 * User control code-behind; the constructor only calls InitializeComponent to build its declared
 * layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System;
namespace AlreRen.DataMinerNodes.View.FitDistribution
{
	public partial class ResultsSaveFit : UserControl
	{

		public ResultsSaveFit()
		{
			InitializeComponent();
		}
	}
}
