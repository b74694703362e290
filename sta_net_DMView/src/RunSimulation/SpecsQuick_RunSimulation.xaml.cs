/*
 * User control code-behind whose constructor only calls InitializeComponent to build its layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System;
namespace AlreRen.DataMinerNodes.View.RunSimulation
{
	public partial class SpecsQuick : UserControl
	{

		public SpecsQuick()
		{
			InitializeComponent();
		}
	}
}
