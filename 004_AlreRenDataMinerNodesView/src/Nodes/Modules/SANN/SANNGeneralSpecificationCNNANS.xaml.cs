using System.Windows.Controls;

using AlreRen.DataMinerNodes.ViewModel.Nodes.NeuralNets;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SANN
{
    /// <summary>
    /// Interaction logic for SANNGeneralSpecificationCNNANS.xaml
    /// </summary>
    public partial class SANNGeneralSpecificationCNNANS : UserControl
    {
        public SANNGeneralSpecificationCNNANS()
        {
            InitializeComponent();
        }
    }
}
