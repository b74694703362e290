//AdvancedSpecs Results Ttestinglemean
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Single
{
    /// <summary>
    /// Interaction logic for Advanced_Results_T_Test_Single.xaml
    /// </summary>
    public partial class Advanced_Results : UserControl
    {
        /// <summary>
        /// RadioButton1 and RadioButton2 form one exclusive group through their shared panel;
        /// groupBox3 is empty.
        /// </summary>
        public Advanced_Results()
        {
            InitializeComponent();
        }
    }
}
