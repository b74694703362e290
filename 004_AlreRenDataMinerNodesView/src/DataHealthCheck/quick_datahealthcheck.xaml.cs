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

namespace AlreRen.DataMinerNodes.View.DataHealthCheck
{
    /// <summary>
    /// Interaction logic for Quick_DataHealthCheck.xaml
    /// </summary>
    public partial class Quick : UserControl
    {
        /// <summary>
        /// This Quick lives in the DataHealthCheck namespace, separate from the CNTK Quick. Its
        /// markup x:Class must use that full namespace, or the generated InitializeComponent will
        /// not match this class.
        /// </summary>
        public Quick()
        {
            InitializeComponent();
        }
    }
}
