using CsvTools;
using sta_net_DMView.Account;
using AlreRen.DataMinerNodes.BackEnd.Repositories;
using AlreRen.DataMinerNodes.Include;
using AlreRen.DataMinerNodes.WpfControlLibrary;
using AlreRen.AlreRen_Solution_Resources.Properties;
using AlreRen.DataMinerNodes.Core.Classes.DataExchange;
using AlreRen.DataMinerNodes.WpfControlLibrary.ParameterBlocks;
using System.Windows;
using System.Windows.Controls;

using  AlreRen.DataMinerNodes.WpfControlLibrary.Operations;
using AlreRen.DataMinerNodes.WpfControlLibrary.Extensions;
using  AlreRen.DataMinerNodes.WpfControlLibrary.NodeView;
using  AlreRen.DataMinerNodes.WpfControlLibrary.ParameterBlocks;
using AlreRen.DataMinerNodes.WpfControlLibrary.Operations;
using AlreRen.DataMiner.Connector.Extensions;


namespace AlreRen.DataMinerNodes.View.CNTK
{
    /// <summary>
    /// Interaction logic for Quick.xaml
    /// </summary>
    public partial class Quick : UserControl
    {
        /// <summary>
        /// This class shares the name Quick with the data health check panel, and only the
        /// namespace tells them apart. Markup or code that refers to either one must use the full
        /// namespace.
        /// </summary>
        public Quick()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty handler, so checking the box runs no code behind it.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }
    }

}
