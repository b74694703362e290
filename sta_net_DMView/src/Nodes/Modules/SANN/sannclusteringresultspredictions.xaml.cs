/*
 * User control that forwards a check of its include-variables checkbox to the predictions toggle
 * button's command, as if that button were clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SANN
{
	/// <summary>
	/// Interaction logic for SANNClusteringResultsPredictions.xaml
	/// </summary>
	public partial class SANNClusteringResultsPredictions : UserControl
	{
		public SANNClusteringResultsPredictions()
		{
			InitializeComponent();
		}

		private void IncludeVariablesCheckbox_Checked(object sender, RoutedEventArgs e)
		{
			// The command runs only while the checkbox is visible, so a check on a hidden checkbox
			// forwards nothing.
			if (IncludeVariablesCheckbox.IsVisible)
			{
				// The args carry the ButtonBase click event with the toggle button as source,
				// imitating a real click.
				RoutedEventArgs eventArgs = new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, PredictionsToggleCheckButton);
				PredictionsToggleCheckButton.ToggleButtonCommand.Execute(eventArgs);
			}
		}
	}
}
