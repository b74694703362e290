/*
 * Code-behind for a WPF UserControl, not a window, so it is placed inside another view; the
 * constructor just loads its XAML through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

namespace AlreRen.DataMinerNodes.View
{
	/// <summary>
	/// Interaction logic for CorrespondenceAnalysisResultsReview.xaml
	/// </summary>
	public partial class CorrespondenceAnalysisResultsReview : UserControl
	{
		public CorrespondenceAnalysisResultsReview()
		{
			InitializeComponent();
		}
	}
}
