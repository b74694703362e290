/*
 * Code-behind for a window derived from WindowBaseForNode, whose layout lives wholly in XAML and
 * is loaded by InitializeComponent in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

namespace AlreRen.DataMinerNodes.View
{
	/// <summary>
	/// Interaction logic for CochranQTest.xaml
	/// </summary>
	public partial class CochranQTest : WindowBaseForNode
	{
		public CochranQTest()
		{
			InitializeComponent();
		}
	}
}
