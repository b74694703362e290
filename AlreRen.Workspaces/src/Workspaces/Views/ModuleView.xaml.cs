using System.Windows;
using System.Windows.Controls;

namespace AlreRen.Workspaces.Views
{
    /// <summary>
    /// Interaction logic for ModuleView.xaml
    /// </summary>
    public partial class ModuleView : UserControl
    {
        /// <summary>
        /// The ActiveItem content control shows the conductor's currently active screen.
        /// </summary>
        public ModuleView()
        {
        }
    }
}
