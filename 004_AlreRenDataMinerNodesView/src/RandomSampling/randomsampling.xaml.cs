using System.Windows;
using System.Windows.Controls;
using CsvTools;
using sta_net_DMView.Account;
using AlreRen.DataMinerNodes.BackEnd.Repositories;
using AlreRen.DataMinerNodes.Include;
using AlreRen.DataMinerNodes.WpfControlLibrary;
using AlreRen.DataMinerNodes.WpfControlLibrary.Operations;
using  AlreRen.DataMinerNodes.WpfControlLibrary.Extensions;
using AlreRen.AlreRen_Solution_Resources.Properties;
using AlreRen.DataMinerNodes.Core.Classes.DataExchange;
using  AlreRen.DataMinerNodes.WpfControlLibrary.NodeView;
using AlreRen.DataMinerNodes.WpfControlLibrary.ParameterBlocks;
using AlreRen.Internal.FileNameProvider;
using AlreRen.DataMinerNodes.Core.Interface;
using AlreRen.DataMinerNodes.WpfControlLibrary.ParameterBlocks;
using AlreRen.DataMiner.Connector.Extensions;
using AlreRen.DataMinerNodes.WpfControlLibrary.Operations;

namespace AlreRen.DataMinerNodes.View.RandomSampling
{
    /// <summary>
    /// Interaction logic for RandomSampling.xaml
    /// </summary>
    public partial class RandomSampling : WindowBaseForNode
    {
        /// <summary>
        /// Main random sampling settings window. It is a WindowBaseForNode, while the option and
        /// stratified panels are UserControls placed inside it. Its layout loads in
        /// InitializeComponent.
        /// </summary>
        public RandomSampling()
        {
            InitializeComponent();
        }
    }
}
