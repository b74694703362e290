/*
 * Code-behind for the Cox proportional hazard quick view: the constructor only loads the
 * markup-defined control tree through InitializeComponent.
 */
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.CoxProportionalHazard
{
    /// <summary>
    /// Interaction logic for CoxProportionalHazardQuick.xaml
    /// </summary>
    public partial class CoxProportionalHazardQuick : UserControl
    {
        public CoxProportionalHazardQuick()
        {
            InitializeComponent();
        }
    }
}
