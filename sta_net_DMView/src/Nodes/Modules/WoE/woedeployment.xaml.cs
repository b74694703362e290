/*
 * Code-behind for the WoEDeployment node window; the constructor loads the XAML layout and no
 * other behaviour is defined in any region.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.WoE
{
	/// <summary>
	/// Interaction logic for WoEDeployment.xaml
	/// </summary>
	public partial class WoEDeployment : WindowBaseForNode
	{



		#region inicjalizacja

		public WoEDeployment()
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
