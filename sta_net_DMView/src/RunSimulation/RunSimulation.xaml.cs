/*
 * Code-behind for the run-simulation node window; the constructor only builds its XAML layout.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows;
using System.Windows.Controls;
namespace AlreRen.DataMinerNodes.View.RunSimulation
{
	public partial class RunSimulation : WindowBaseForNode
	{
		public RunSimulation()
		{
			InitializeComponent();
		}
	}
}
