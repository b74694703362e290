/*
 * Window derived from WindowBaseForNode; its constructor builds the window's content from its XAML
 * markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;


namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.CorrelationMatrices
{
    public partial class Module : WindowBaseForNode
    {
        public Module()
        {
            this.InitializeComponent();
        }
    }
}
