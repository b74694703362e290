/*
 * Code-behind for the WoEModel node window; constructing it loads the XAML layout, and no further
 * logic is defined in its regions.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.WoE
{
	/// <summary>
	/// Interaction logic for WoEModel.xaml
	/// </summary>
	public partial class WoEModel : WindowBaseForNode
	{
		#region inicjalizacja

		public WoEModel()
		{
			InitializeComponent();
		}

		#endregion

		#region główne metody

		#endregion

		#region handlery
		#endregion

		#region inne metody

		#endregion
	}
}
