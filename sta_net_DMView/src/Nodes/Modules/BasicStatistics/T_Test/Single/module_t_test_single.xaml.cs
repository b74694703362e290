/*
 * Partial window class deriving from WindowBaseForNode; its constructor only loads the content
 * declared in XAML.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Single
{
    /// <summary>
    /// Interaction logic for Module_T_Test_Single.xaml
    /// </summary>
    public partial class Module : WindowBaseForNode
    {
        public Module()
        {
            // Named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
