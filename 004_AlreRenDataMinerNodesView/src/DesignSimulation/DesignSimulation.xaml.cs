using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel.DataSources;
using AlreRen.Scripting;
using System.Windows;
using System.Windows.Threading;
using ScriptHelperLib;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.Util;
using DW = System.Data;
namespace AlreRen.DataMinerNodes.View.DesignSimulation
{
	public partial class DesignSimulation : WindowBaseForNode
	{
		/// <summary>
		/// Window for the design simulation step; its behaviour comes from XAML only.
		/// </summary>
		public DesignSimulation()
		{
			InitializeComponent();					
		}

	}
}
