/*
 * Code-behind for the Cox proportional hazard options view: the constructor only loads the
 * markup-defined layout through InitializeComponent.
 */
using System.Windows.Controls;
using System.Windows;

namespace AlreRen.DataMinerNodes.View.CoxProportionalHazard
{
    /// <summary>
    /// Interaction logic for CoxProportionalHazardOptions.xaml
    /// </summary>
    public partial class CoxProportionalHazardOptions  : UserControl
    {
        public CoxProportionalHazardOptions()
        {
            InitializeComponent();
        }
    }
}
