/*
 * Code-behind for a window derived from WindowBaseForNode; the constructor loads the XAML through
 * InitializeComponent, which has to run before any element named in that markup can be reached
 * from code.
 */
using System.Windows;
using System.Windows.Controls;

using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

using System.Windows.Forms.Integration;
using System.Windows.Interop;
using System.Windows.Forms.VisualStyles;

namespace AlreRen.DataMinerNodes.View
{
	/// <summary>
	/// Interaction logic for DataRedundancy.xaml
	/// </summary>
	public partial class DataRedundancy : WindowBaseForNode
	{
		public DataRedundancy()
		{
			InitializeComponent();
		}

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }
	}
}
