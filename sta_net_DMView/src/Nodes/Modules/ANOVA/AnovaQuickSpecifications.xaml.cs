/*
 * UserControl code-behind with no logic beyond loading its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.ANOVA
{
	public partial class ANOVAQuickSpecifications : UserControl
	{
		public ANOVAQuickSpecifications()
		{
			// Creates the elements declared in the paired XAML.
			this.InitializeComponent();
		}
	}
}
