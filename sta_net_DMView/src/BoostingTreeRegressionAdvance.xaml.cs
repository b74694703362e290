/*
 * BoostingTreeRegressionAdvance is a plain UserControl, not a WindowBaseForNode, and when
 * constructed it only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for BoostingTreeRegressionAdvance.xaml
    /// </summary>
    public partial class BoostingTreeRegressionAdvance : UserControl
    {
        public BoostingTreeRegressionAdvance()
        {
            InitializeComponent();
        }
    }
}
