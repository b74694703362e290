/*
 * Code-behind for a node window derived from WindowBaseForNode; its constructor only loads the
 * layout defined in XAML.
 */
using System.Windows;

namespace AlreRen.DataMinerNodes.View.Nodes.DataManagement.InDBDataManagement
{
    /// <summary>
    /// Interaction logic for InDBWriteToDatabase.xaml
    /// </summary>
    public partial class InDBWriteToDatabase : WindowBaseForNode
    {
        public InDBWriteToDatabase()
        {
            InitializeComponent();
        }
    }
}
