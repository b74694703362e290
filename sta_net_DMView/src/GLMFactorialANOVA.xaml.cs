/*
 * Code-behind for a window derived from WindowBaseForNode; all layout comes from its XAML, which
 * the constructor loads through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View
{
	/// <summary>
	/// Interaction logic for GLMFactorialANOVA.xaml
	/// </summary>
	public partial class GLMFactorialANOVA : WindowBaseForNode
    {
		public GLMFactorialANOVA()
		{
			InitializeComponent();
		}
    }
}
