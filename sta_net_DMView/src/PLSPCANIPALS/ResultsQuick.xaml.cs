/*
 * Code-behind for a UserControl with no logic of its own; the constructor only runs
 * InitializeComponent to build its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS
{
    /// <summary>
    /// Interaction logic for ResultsQuick_PLSPCANIPALS.xaml
    /// </summary>
    public partial class ResultsQuick : UserControl
    {

        public ResultsQuick()
        {
            InitializeComponent();
        }

    }
}
