/*
 * Code-behind for a UserControl with no logic of its own; its content is defined in XAML and
 * loaded by InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.PLSPCANIPALS
{
    /// <summary>
    /// Interaction logic for SpecsAdvanced2.xaml
    /// </summary>
    public partial class SpecsAdvanced2 : UserControl
    {

        public SpecsAdvanced2()
        {
            InitializeComponent();
        }
    }
}
