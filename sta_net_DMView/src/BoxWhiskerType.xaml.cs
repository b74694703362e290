/*
 * Code-behind for a XAML-defined window derived from WindowBaseForNode; its constructor only loads
 * the markup through InitializeComponent.
 */
using System.Windows;

using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

namespace AlreRen.DataMinerNodes.View
{
	/// <summary>
	/// Interaction logic for BoxWhiskerType.xaml
	/// </summary>
	public partial class BoxWhiskerType : WindowBaseForNode
	{
		public BoxWhiskerType()
		{
			InitializeComponent();
		}
	}
}
