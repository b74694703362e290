//OptionsResults Ttestinglemean
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Single
{
    /// <summary>
    /// Interaction logic for Options_Results_T_Test_Single.xaml
    /// </summary>
    public partial class Options_Results : UserControl
    {
        /// <summary>
        /// Only the two radio buttons are mutually exclusive; the check boxes toggle independently.
        /// </summary>
        public Options_Results()
        {
            InitializeComponent();
        }
    }
}
