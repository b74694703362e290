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

namespace AlreRen.DataMinerNodes.View.CNTK
{
    public partial class CNTKClassification : WindowBaseForNode
    {
        /// <summary>
        /// Settings window for the classification node. The layout comes only from the markup file
        /// that InitializeComponent loads, so controls are added or renamed there, not in this
        /// constructor.
        /// </summary>
        public CNTKClassification()
        {
            InitializeComponent();
        }
    }
}
