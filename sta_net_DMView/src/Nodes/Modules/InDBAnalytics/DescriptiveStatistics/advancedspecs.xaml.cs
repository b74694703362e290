/*
 * Code-behind for a user control whose constructor only loads the XAML-defined layout; everything
 * else lives in the markup.
 */
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.InDBAnalytics.DescriptiveStatistics
{
    /// <summary>
    /// Interaction logic for AdvancedSpecs.xaml
    /// </summary>
    public partial class
  AdvancedSpecs : UserControl
    {
        public AdvancedSpecs()
        {
            InitializeComponent();
        }
    }
}
