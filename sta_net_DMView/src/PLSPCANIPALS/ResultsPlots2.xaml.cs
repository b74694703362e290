/*
 * Code-behind for a UserControl with no logic of its own; the constructor only loads the XAML
 * layout through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS
{
    /// <summary>
    /// Interaction logic for ResultsPlots2.xaml
    /// </summary>
    public partial class ResultsPlots2 : UserControl
    {

        public ResultsPlots2()
        {
            InitializeComponent();
        }
    }
}
