/*
 * Code-behind for a UserControl with no logic of its own; the constructor only loads its XAML
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS
{
    /// <summary>
    /// Interaction logic for SpecsQuick1.xaml
    /// </summary>
    public partial class SpecsQuick1 : UserControl
    {

        public SpecsQuick1()
        {
            InitializeComponent();
        }
    }
}
