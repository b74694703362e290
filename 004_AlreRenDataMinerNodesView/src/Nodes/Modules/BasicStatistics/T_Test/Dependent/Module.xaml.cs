using System.Windows;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.T_Test.Dependent;
using AlreRen.DataMinerNodes.Solution;
using AlreRen.Queries.Contracts;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.BasicStatistics.T_Test.Dependent;
using AlreRen.DataMinerNodes.Solution.Helpers;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.WpfControlLibrary;
using AlreRen.Queries.GraphModel;
using System.Windows.Forms;
using AlreRen.Util;
namespace AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.T_Test.Dependent
{
    /// <summary>
    /// Interaction logic for Module.xaml
    /// </summary>
    public partial class Module : WindowBaseForNode
    {
        /// <summary>
        /// Host window for the paired t-test; the XAML declares only an empty grid, so the panels
        /// are not declared in this XAML.
        /// </summary>
        public Module()
        {
            // Loads the XAML root as the window content; setting content before this call would be
            // overwritten.
            InitializeComponent();
        }
    }
}
