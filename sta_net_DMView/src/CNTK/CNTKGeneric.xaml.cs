/*
 * Code-behind for a node window; its constructor only builds the layout declared in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using AlreRen.DataMinerNodes.ViewModel;
namespace AlreRen.DataMinerNodes.View.CNTK
{
	public partial class CNTKGeneric : WindowBaseForNode
	{

		public CNTKGeneric()
		{
			InitializeComponent();
		}
	}
}
