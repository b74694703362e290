/*
 * User control for crosstabulation quick specs. Its constructor only loads the paired XAML markup
 * into the control.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.CrosstabulationTables
{
    public partial class Quick_Specs : System.Windows.Controls.UserControl
    {
        public Quick_Specs()
        {
            InitializeComponent();
        }
    }
}
