/*
 * Code-behind for a window derived from WindowBaseForNode; the constructor loads the XAML layout
 * via InitializeComponent and does nothing more.
 */
using System.Windows;
using System.Windows.Controls;

using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

namespace AlreRen.DataMinerNodes.View
{
	/// <summary>
	/// Interaction logic for GLZFactorialANOVA.xaml
	/// </summary>
	public partial class GLZFactorialANOVA : WindowBaseForNode
	{
		public GLZFactorialANOVA()
		{
			InitializeComponent();
		}
	}
}
