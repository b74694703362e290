/*
 * UserControl code-behind that only loads the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.ANOVA
{
	public partial class ANOVAProfilerResults : UserControl
	{
		public ANOVAProfilerResults()
		{
			this.InitializeComponent();
		}
	}
}
