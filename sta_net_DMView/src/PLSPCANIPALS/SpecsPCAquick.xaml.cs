/*
 * Code-behind for a UserControl with no logic of its own; the constructor only builds its XAML
 * content through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS
{
    /// <summary>
    /// Interaction logic for SpecsPCAQuick.xaml
    /// </summary>
    public partial class SpecsPCAQuick : UserControl
    {

        public SpecsPCAQuick()
        {
            InitializeComponent();
        }
    }
}
