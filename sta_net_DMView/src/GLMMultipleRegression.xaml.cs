/*
 * Code-behind for a window derived from WindowBaseForNode whose layout sits in XAML; the
 * constructor only calls InitializeComponent to load that markup.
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
	/// Interaction logic for GLMMultipleRegression.xaml
	/// </summary>
	public partial class GLMMultipleRegression : WindowBaseForNode
    {
		public GLMMultipleRegression()
		{
			InitializeComponent();
		}
    }
}
