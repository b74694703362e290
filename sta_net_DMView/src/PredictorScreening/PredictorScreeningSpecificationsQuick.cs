/*
 * User control code-behind; the constructor only calls InitializeComponent to build the layout
 * declared for this partial class.
 */
using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System;
namespace AlreRen.DataMinerNodes.View.PredictorScreening
{
	public partial class PredictorScreeningSpecificationsQuick : UserControl
	{

		public PredictorScreeningSpecificationsQuick()
		{
			InitializeComponent();
		}
	}
}
