/*
 * Node window that loads its XAML layout and, on a button click, opens that button's context menu
 * as a drop-down anchored under it.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.Rapid_Deployment
{
	/// <summary>
	/// Interaction logic for PMMLContainer.xaml
	/// </summary>
	public partial class PMMLContainer : WindowBaseForNode
	{
		#region inicjalizacja


		public PMMLContainer()
		{
			InitializeComponent();
			
		}

		#endregion

		#region główne metody

		#endregion

		#region handlery
		private void _PMMLLoad_Click(object sender, RoutedEventArgs e)
		{
			object objSource = sender;
			if (objSource is Button)
			{
				Button btSource = (Button)objSource;
				// Clicks from a sender that is not a Button, or from a button with no menu, are
				// silently ignored.
				if (btSource.ContextMenu != null)
				{
					// Placement and target are set before IsOpen so the menu opens below the
					// button instead of at the mouse pointer.
					btSource.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
					btSource.ContextMenu.PlacementTarget = btSource;
					btSource.ContextMenu.IsOpen = true;
				}
			}
		}
		#endregion

		#region inne metody

		#endregion
	}
}
