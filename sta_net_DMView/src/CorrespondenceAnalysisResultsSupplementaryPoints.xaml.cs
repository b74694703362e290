/*
 * Code-behind for a WPF UserControl meant to be embedded in a containing view; its only logic is
 * the constructor, which loads the XAML layout via InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

namespace AlreRen.DataMinerNodes.View
{
	/// <summary>
	/// Interaction logic for CorrespondenceAnalysisResultsSupplementaryPoints.xaml
	/// </summary>
	public partial class CorrespondenceAnalysisResultsSupplementaryPoints : UserControl
	{
		public CorrespondenceAnalysisResultsSupplementaryPoints()
		{
			InitializeComponent();
		}
	}
}
