/*
 * Code-behind for a UserControl with no logic of its own; InitializeComponent in the constructor
 * builds everything from the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS
{
    /// <summary>
    /// Interaction logic for ResultsTMPLSPlots.xaml
    /// </summary>
    public partial class ResultsTMPLSPlots : UserControl
    {

        public ResultsTMPLSPlots()
        {
            InitializeComponent();
        }
    }
}
