using System.Windows;

namespace AlreRen.Workspaces.Modules
{
	/// <summary>
	/// Interaction logic for ModuleWindow.xaml
	/// </summary>
	public partial class ModuleWindow : Window
	{
		/// <summary>
		/// The window's markup holds only an empty grid.
		/// </summary>
		public ModuleWindow()
		{
			InitializeComponent();
		}
	}
}
