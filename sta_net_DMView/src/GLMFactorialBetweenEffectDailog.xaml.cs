/*
 * Code-behind for a dialog window derived from WindowBaseForNode; it adds no logic of its own, and
 * the constructor only loads the XAML via InitializeComponent.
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
	/// Interaction logic for GLMFactorialBetweenEffectDailog.xaml
	/// </summary>
	public partial class GLMFactorialBetweenEffectDailog : WindowBaseForNode
    {
		public GLMFactorialBetweenEffectDailog()
		{
			InitializeComponent();
		}
    }
}
