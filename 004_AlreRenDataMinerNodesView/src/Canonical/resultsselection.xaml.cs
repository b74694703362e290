using System.Windows;
using System.Windows.Interop;
using CsvTools;
using System.Windows.Controls;
using sta_net_DMView.Account;
using AlreRen.DataMinerNodes.BackEnd.Repositories;
using AlreRen.DataMinerNodes.Include;
using AlreRen.DataMinerNodes.WpfControlLibrary;
using AlreRen.AlreRen_Solution_Resources.Properties;
using AlreRen.DataMinerNodes.Core.Classes.DataExchange;
using AlreRen.DataMinerNodes.WpfControlLibrary.Operations;
using  AlreRen.DataMinerNodes.WpfControlLibrary.Extensions;
using  AlreRen.DataMinerNodes.WpfControlLibrary.NodeView;
using  AlreRen.DataMinerNodes.WpfControlLibrary.ParameterBlocks;
using AlreRen.DataMinerNodes.WpfControlLibrary.ParameterBlocks;

using Window = System.Windows.Window;
using AlreRen.DataMiner.Connector.Extensions;

namespace AlreRen.DataMinerNodes.View.Canonical
{
    public partial class ResultsSelection : WindowBaseForNode
    {
        /// <summary>
        /// Window that selects which canonical analysis results to produce. Its named elements stay
        /// null until InitializeComponent has loaded the markup file.
        /// </summary>
        public ResultsSelection()
        {
            InitializeComponent();
        }
    }
}
