/*
 * Code-behind for a window derived from WindowBaseForNode; its whole body is a constructor that
 * loads the XAML through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

namespace AlreRen.DataMinerNodes.View
{
	/// <summary>
	/// Interaction logic for GLZMultipleRegression.xaml
	/// </summary>
	public partial class GLZMultipleRegression : WindowBaseForNode
	{
		public GLZMultipleRegression()
		{
			InitializeComponent();
		}
	}
}
