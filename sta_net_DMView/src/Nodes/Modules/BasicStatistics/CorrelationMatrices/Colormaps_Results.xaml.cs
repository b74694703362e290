/*
 * Code-behind for a WPF user control; its constructor calls InitializeComponent, which builds the
 * control's elements from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;


namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.CorrelationMatrices
{
    /// <summary>
    /// Module XAML with its code.
    /// </summary>
    public partial class Colormaps_Results : UserControl
    {
        public Colormaps_Results()
        {
            this.InitializeComponent();
        }
       

    }
}
