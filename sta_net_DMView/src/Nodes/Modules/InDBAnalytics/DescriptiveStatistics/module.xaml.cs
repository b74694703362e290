/*
 * Code-behind for a window derived from WindowBaseForNode whose constructor only loads its XAML
 * layout and adds nothing else.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.View;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.InDBAnalytics.DescriptiveStatistics
{
    /// <summary>
    /// Interaktionslogik für Module.xaml
    /// </summary>
    public partial class
      Module : WindowBaseForNode
    {
        public Module()
        {
            InitializeComponent();
        }

    }
}
