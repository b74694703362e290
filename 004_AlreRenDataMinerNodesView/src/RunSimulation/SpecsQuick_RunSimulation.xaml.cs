using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System;
using String_Enum_Port_Item = System.Tuple<string, string, AlreRen.DataMinerNodes.ViewModel.NodeParameterIOPort>;
using String_Enum_Port_Item_List = System.Collections.Generic.List<System.Tuple<string, string, AlreRen.DataMinerNodes.ViewModel.NodeParameterIOPort>>;
namespace AlreRen.DataMinerNodes.View.RunSimulation
{
	public partial class SpecsQuick : UserControl
	{

		/// <summary>
		/// Quick specifications panel for running a simulation; InitializeComponent must run before
		/// any named control is used.
		/// </summary>
		public SpecsQuick()
		{
			InitializeComponent();
		}
	}
}
