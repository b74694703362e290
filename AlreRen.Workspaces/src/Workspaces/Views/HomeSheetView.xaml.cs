using System.Windows;
using System.Windows.Controls;

namespace AlreRen.Workspaces.Views
{
    /// <summary>
    /// Interaction logic for HomeSheetView.xaml
    /// </summary>
    public partial class HomeSheetView : UserControl
    {
        /// <summary>
        /// By convention the DisplayName label shows the view model's DisplayName.
        /// </summary>
        public HomeSheetView()
        {
        }
    }
}
