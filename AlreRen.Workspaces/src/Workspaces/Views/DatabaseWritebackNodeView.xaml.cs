using System.Windows;
using System.Windows.Controls;

namespace AlreRen.Workspaces.Views
{
    /// <summary>
    /// Interaction logic for DatabaseWritebackNodeView.xaml
    /// </summary>
    public partial class DatabaseWritebackNodeView : UserControl
    {
        /// <summary>
        /// Named buttons such as ApplyChanges bind to view-model methods with matching names.
        /// </summary>
        public DatabaseWritebackNodeView()
        {
        }
    }
}
