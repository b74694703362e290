/*
 * WPF user control with no logic of its own; its content and layout come entirely from its paired
 * XAML markup.
 */
using System.Windows.Controls;


namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SANN
{
    /// <summary>
    /// Interaction logic for SANNGeneralSpecificationCNNANS.xaml
    /// </summary>
    public partial class SANNGeneralSpecificationCNNANS : UserControl
    {
        public SANNGeneralSpecificationCNNANS()
        {
            // Named XAML elements are null until this call returns.
            InitializeComponent();
        }
    }
}
