/*
 * Code-behind for a user control whose constructor only loads its XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.Workspaces.ViewModels;

namespace AlreRen.Workspaces.Modules
{
	/// <summary>
	/// Interaction logic for ExportToDatabaseControl.xaml
	/// </summary>
	public partial class ExportToDatabaseControl : System.Windows.Controls.UserControl
	{
		public ExportToDatabaseControl()
		{
			InitializeComponent();
		}
	}
}
