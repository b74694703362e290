//QuickSpecs Results Ttestinglemean
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Single
{
    /// <summary>
    /// Interaction logic for Quick_Results_T_Test_Single.xaml
    /// </summary>
    public partial class Quick_Results : UserControl
    {
        public Quick_Results()
        {
            InitializeComponent();
        }
    }
}
