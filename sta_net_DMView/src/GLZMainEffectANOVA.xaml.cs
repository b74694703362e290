/*
 * Code-behind for a window derived from WindowBaseForNode, whose constructor only loads the XAML
 * markup by calling InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

namespace AlreRen.DataMinerNodes.View
{
	/// <summary>
	/// Interaction logic for GLZMainEffectANOVA.xaml
	/// </summary>
	public partial class GLZMainEffectANOVA : WindowBaseForNode
	{
		public GLZMainEffectANOVA()
		{
			InitializeComponent();
		}
	}
}
