using AlreRen.DataMinerNodes.WpfControlLibrary.Extensions;
using CsvTools;
using AlreRen.DataMinerNodes.BackEnd.Repositories;
using AlreRen.DataMinerNodes.Core.Classes.DataExchange;
using AlreRen.DataMinerNodes.Include;
using AlreRen.DataMinerNodes.WpfControlLibrary.NodeView;
using AlreRen.DataMinerNodes.WpfControlLibrary.Operations;
using AlreRen.DataMinerNodes.WpfControlLibrary.ParameterBlocks;
using System.Windows.Controls;
using sta_net_DMView.Account;
using AlreRen.DataMinerNodes.WpfControlLibrary;
using AlreRen.DataMinerNodes.WpfControlLibrary.Operations;
using AlreRen.DataMinerNodes.WpfControlLibrary.Extensions;
using AlreRen.AlreRen_Solution_Resources.Properties;
using AlreRen.DataMinerNodes.WpfControlLibrary.ParameterBlocks;
using AlreRen.DataMiner.Connector.Extensions;
using AlreRen.DataMinerNodes.WpfControlLibrary.Operations;




namespace AlreRen.DataMinerNodes.View.RandomSampling
{
    /// <summary>
    /// Interaction logic for SpecsStratifiedSampling.xaml
    /// </summary>
    public partial class SpecsStratifiedSampling : UserControl
    {
        /// <summary>
        /// Panel for the stratified sampling settings, hosted inside the random sampling window.
        /// Its controls exist only after InitializeComponent loads the markup, so any stratum setup
        /// belongs after that call.
        /// </summary>
        public SpecsStratifiedSampling()
        {
            InitializeComponent();
        }
    }
}
