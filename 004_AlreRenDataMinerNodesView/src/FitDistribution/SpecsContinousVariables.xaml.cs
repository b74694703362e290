using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System;
using String_Enum_Port_Item = System.Tuple<string, string, AlreRen.DataMinerNodes.ViewModel.NodeParameterIOPort>;
using String_Enum_Port_Item_List = System.Collections.Generic.List<System.Tuple<string, string, AlreRen.DataMinerNodes.ViewModel.NodeParameterIOPort>>;
namespace AlreRen.DataMinerNodes.View.FitDistribution
{
	public partial class SpecsContinousVariables : UserControl
	{

		/// <summary>
		/// Specifications panel for continuous variables; the constructor only loads the
		/// XAML-defined content.
		/// </summary>
		public SpecsContinousVariables()
		{
			InitializeComponent();
		}
	}
}
