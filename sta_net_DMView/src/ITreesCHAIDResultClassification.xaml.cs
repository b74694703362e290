/*
 * Code-behind for a WPF UserControl placed inside another view; the class name differs in case
 * from its file, and the constructor only loads XAML.
 */
using System.Windows;
using System.Windows.Controls;

using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

namespace AlreRen.DataMinerNodes.View
{
	/// <summary>
	/// Interaction logic for ITreesCHAIDResultClassification.xaml
	/// </summary>
	public partial class ITreesChaidResultClassification : UserControl
	{
		public ITreesChaidResultClassification()
		{
			InitializeComponent();
		}
	}
}
