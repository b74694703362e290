/*
 * Code-behind for the distribution-fitting node window; the constructor only builds its XAML
 * layout.
 */
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows;
namespace AlreRen.DataMinerNodes.View.FitDistribution
{
	public partial class FitDistribution : WindowBaseForNode
	{
		public FitDistribution()
		{
			InitializeComponent();				
		}
		
	}
}
