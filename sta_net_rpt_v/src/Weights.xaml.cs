/*
 * Code-behind for the Weights window; its constructor only loads the XAML-defined layout through
 * InitializeComponent and adds no logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Markup;

namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
    /// <summary>
    /// Interaction logic for Weights.xaml
    /// </summary>
    public partial class Weights : Window
    {
        public Weights()
        {
            InitializeComponent();
        }
    }
}
