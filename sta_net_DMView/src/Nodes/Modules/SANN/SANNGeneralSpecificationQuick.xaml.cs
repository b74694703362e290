/*
 * WPF user control whose visible content is defined wholly in the matching XAML file.
 */
using System.Windows.Controls;


namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SANN
{
    /// <summary>
    /// Interaction logic for SANNGeneralSpecificationQuick.xaml
    /// </summary>
    public partial class SANNGeneralSpecificationQuick : UserControl
    {
        public SANNGeneralSpecificationQuick()
        {
            // Builds the markup's element tree, so any added code must follow it.
            InitializeComponent();
        }
    }
}
