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
    public partial class GeneralDeployment : WindowBaseForNode
    {
        /// <summary>
        /// Settings window for the general deployment node. InitializeComponent is the
        /// WPF-generated method that loads the compiled markup and assigns its named elements, so
        /// no field from the markup can be used before this call.
        /// </summary>
        public GeneralDeployment()
        {
            InitializeComponent();
        }
    }


}
