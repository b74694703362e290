/*
 * Node window whose code-behind does nothing beyond loading its XAML layout when constructed;
 * every region block is empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules
{
	/// <summary>
	/// Interaction logic for ModelComparison.xaml
	/// </summary>
	public partial class ModelComparison : WindowBaseForNode
	{
		#region inicjalizacja
		public ModelComparison()
		{
			// This has to run before any named element from the markup is touched, because those
			// fields stay null until it does.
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
