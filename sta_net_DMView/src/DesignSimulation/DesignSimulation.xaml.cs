/*
 * Code-behind for the design-simulation node window; the constructor only builds the layout
 * declared in XAML.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;
using AlreRen.DataMinerNodes.ViewModel;
using DW = System.Data;
namespace AlreRen.DataMinerNodes.View.DesignSimulation
{
	public partial class DesignSimulation : WindowBaseForNode
	{
		public DesignSimulation()
		{
			InitializeComponent();					
		}

	}
}
