/*
 * Code-behind for a window derived from WindowBaseForNode; the constructor loads its XAML through
 * InitializeComponent, and no further code is added here.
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
	/// Interaction logic for GLMMainEffectANOVA.xaml
	/// </summary>
	public partial class GLMMainEffectANOVA : WindowBaseForNode
    {
		public GLMMainEffectANOVA()
		{
			InitializeComponent();
		}
    }
}
