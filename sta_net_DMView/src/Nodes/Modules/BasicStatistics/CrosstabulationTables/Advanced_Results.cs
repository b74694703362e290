/*
 * WPF user control for the crosstabulation tables module. Its only code is a constructor that
 * loads the control's paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.CrosstabulationTables
{
    /// <summary>
    /// Interaction logic for Advanced_Results.xaml
    /// </summary>
    public partial class Advanced_Results : UserControl
    {
        public Advanced_Results()
        {
            InitializeComponent();
        }
    }
}
