/*
 * Code-behind for a WPF UserControl that is hosted inside another view rather than shown alone;
 * the constructor loads its XAML through InitializeComponent and adds nothing else.
 */
using System.Windows;
using System.Windows.Controls;

using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

namespace AlreRen.DataMinerNodes.View
{
	/// <summary>
	/// Interaction logic for CorrespondenceAnalysisSpecificationsQuick.xaml
	/// </summary>
	public partial class CorrespondenceAnalysisSpecificationsQuick : UserControl
	{
		public CorrespondenceAnalysisSpecificationsQuick()
		{
			InitializeComponent();
		}
	}
}
