/*
 * UserControl whose code-behind only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.ANOVA
{
	public partial class ANOVAOptionsSpecifications : UserControl
	{
		public ANOVAOptionsSpecifications()
		{
			// Builds the control's element tree from its markup.
			this.InitializeComponent();
		}
	}
}
