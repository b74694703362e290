/*
 * Code-behind for the export-to-database view; its constructor only builds the XAML-defined
 * content through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.Workspaces.Views
{
    /// <summary>
    /// Interaction logic for ExportToDatabaseView.xaml
    /// </summary>
    public partial class ExportToDatabaseView : UserControl
    {
        public ExportToDatabaseView()
        {
            InitializeComponent();
        }
    }
}
