using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System;
using String_Enum_Port_Item = System.Tuple<string, string, AlreRen.DataMinerNodes.ViewModel.NodeParameterIOPort>;
using String_Enum_Port_Item_List = System.Collections.Generic.List<System.Tuple<string, string, AlreRen.DataMinerNodes.ViewModel.NodeParameterIOPort>>;
namespace AlreRen.DataMinerNodes.View.FitDistribution
{
	public partial class ResultsSaveFit : UserControl
	{

		/// <summary>
		/// Results panel for saving a fit; InitializeComponent must run before any named control
		/// exists.
		/// </summary>
		public ResultsSaveFit()
		{
			InitializeComponent();
		}
	}
}
