/*
 * Code-behind for a window derived from WindowBaseForNode; it holds no logic beyond the
 * constructor, which loads the XAML layout through InitializeComponent.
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
	/// Interaction logic for GLMResponseProfilerOptions.xaml
	/// </summary>
	public partial class GLMResponseProfilerOptions : WindowBaseForNode
    {
		public GLMResponseProfilerOptions()
		{
			InitializeComponent();
		}
    }
}
