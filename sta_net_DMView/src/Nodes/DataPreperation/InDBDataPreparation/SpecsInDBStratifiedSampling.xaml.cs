/*
 * Plain WPF UserControl whose code-behind only loads the layout described in its XAML.
 */
using System.Windows;
using System.Windows.Controls;


namespace AlreRen.DataMinerNodes.View.Nodes.DataPreperation.InDBDataPreparation
{
	/// <summary>
	/// Interaction logic for SpecsInDBStratifiedSampling.xaml
	/// </summary>
	public partial class SpecsInDBStratifiedSampling : UserControl
	{
		public SpecsInDBStratifiedSampling()
		{
			// Loads the control's markup and connects named elements to generated fields.
			InitializeComponent();
		}
	}
}
