/*
 * Code-behind for a UserControl with no logic of its own; its layout comes entirely from XAML,
 * loaded by InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS
{
    /// <summary>
    /// Interaction logic for ResultsQuality.xaml
    /// </summary>
    public partial class ResultsQuality : UserControl
    {

        public ResultsQuality()
        {
            InitializeComponent();
        }
    }
}
