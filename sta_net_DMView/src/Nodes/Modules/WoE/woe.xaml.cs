/*
 * Code-behind for the WoE node window; construction only loads the XAML layout, and every region
 * block is left empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.WoE
{
	/// <summary>
	/// Interaction logic for WoE.xaml
	/// </summary>
	public partial class WoE : WindowBaseForNode
	{
		#region inicjalizacja

		public WoE()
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
