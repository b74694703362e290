/*
 * Code-behind for a user control with no logic of its own; its interface is defined entirely in
 * XAML.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Single
{
    /// <summary>
    /// Interaction logic for Quick_Specs_T_Test_Single.xaml
    /// </summary>
    public partial class Quick_Specs : UserControl
    {
        public Quick_Specs()
        {
            // Loads the markup and connects it to this class.
            InitializeComponent();
        }
    }
}
