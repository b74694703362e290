/*
 * Window code-behind that adds no logic of its own. Its constructor only calls InitializeComponent
 * to build the content declared in its markup.
 */
using AMS_DataMiner.View.UIUtilities;
using AlreRen.DataMinerNodes.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Interaction logic for OrdinalDescriptiveStatistics.xaml
    /// </summary>
    public partial class OrdinalDescriptiveStatistics : WindowBaseForNode
    {
        public OrdinalDescriptiveStatistics()
        {
            InitializeComponent();
        }
    }
}
