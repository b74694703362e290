using CsvTools;
using sta_net_DMView.Account;
using AlreRen.DataMinerNodes.BackEnd.Repositories;
using AlreRen.DataMinerNodes.Include;
using AlreRen.DataMinerNodes.WpfControlLibrary;
using AlreRen.AlreRen_Solution_Resources.Properties;
using AlreRen.DataMinerNodes.Core.Classes.DataExchange;
using AlreRen.DataMinerNodes.WpfControlLibrary.ParameterBlocks;
using System.Windows.Controls;
using  AlreRen.DataMinerNodes.WpfControlLibrary.Operations;
using AlreRen.DataMinerNodes.WpfControlLibrary.Extensions;
using  AlreRen.DataMinerNodes.WpfControlLibrary.NodeView;
using  AlreRen.DataMinerNodes.WpfControlLibrary.ParameterBlocks;
using AlreRen.DataMinerNodes.WpfControlLibrary.Operations;
using AlreRen.DataMiner.Connector.Extensions;

namespace AlreRen.DataMinerNodes.View.Canonical
{
    public partial class CanonicalAnalysis : WindowBaseForNode
    {
        /// <summary>
        /// Settings window for canonical analysis. InitializeComponent loads the markup that
        /// defines all of its controls, so code that touches them belongs after this call.
        /// </summary>
        public CanonicalAnalysis()
        {
            InitializeComponent();
        }
    }
}
